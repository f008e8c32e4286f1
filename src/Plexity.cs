namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Side choices Frontplex, Backplex, Duplex or None; None is zero.
    /// </summary>
    public enum Plexity
    {
          None
        , Frontplex
        , Backplex
        , Duplex
    }
}
