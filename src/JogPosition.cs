namespace Ixvera.IFace.PrintI
{   
    /// <summary>
    /// Two jog positions, Front and Back; Front is the zero default.
    /// </summary>
    public enum JogPosition
    {
          Front
        , Back
    }
}
