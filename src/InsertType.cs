namespace Ixvera.IFace.PrintI
{   
    /// <summary>
    /// Insert handling choices; None is zero, so it is the default.
    /// </summary>
    public enum InsertType
    {
          None
        , Bypass
        , Process

    }
}
