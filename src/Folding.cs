namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Fold style choices; None is the first member, value zero, and so the default.
    /// </summary>
    public enum Folding
    {
          None
        , HalfFold
        , TriFoldIn
        , TriFoldOut
        , GateFold
        , DoubleParallel
        , ZFold
        , ZFoldLargeSheetsOnly        
    }
}
