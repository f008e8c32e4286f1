namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Multi folding choices; None is zero and so the default value.
    /// </summary>
    public enum MultiFolding
    {
          None
        , MultiHalfFold
        , MultiTriFoldIn
    }
}
