namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Six placement positions; Left is zero, so it is the default.
    /// </summary>
    public enum Position
    {
          Left
        , Right
        , TopLeft
        , TopRight
        , BottomLeft
        , BottomRight
    }
}
