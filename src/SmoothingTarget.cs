namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Smoothing choices; Smooth is zero, so None, value 2, is not the default.
    /// </summary>
    public enum SmoothingTarget
    {
          Smooth
        , Strong
        , None
    }
}
