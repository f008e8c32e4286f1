namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Tab choices None, Inclusive or Exclusive; None is the zero default.
    /// </summary>
    public enum TabType
    {
          None
        , Inclusive
        , Exclusive
    }
}
