namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Punch choices; None is zero and Fixed is the last, value 4.
    /// </summary>
    public enum Punch
    {
          None
        , TwoHoles
        , ThreeHoles
        , FourHoles
        , Fixed
    }
}
