namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Sheet kinds; Normal is zero, the others name steps of a white sheet cycle.
    /// </summary>
    public enum Specialsheet
    {
          Normal
        , WhiteSheetStartCycle
        , WhiteSheetNextInCycle
        , WhiteSheetEndCycle
    }
}
