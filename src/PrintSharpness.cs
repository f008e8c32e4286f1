namespace Ixvera.IFace.PrintI
{   
    /// <summary>
    /// Seven sharpness steps from Smooth3 to Sharp3; Normal sits at value 3.
    /// </summary>
    public enum PrintSharpness
    {
          Smooth3
        , Smooth2
        , Smooth
        , Normal
        , Sharp
        , Sharp2
        , Sharp3
    }
}
