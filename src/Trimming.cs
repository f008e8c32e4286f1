namespace Ixvera.IFace.PrintI
{   
    /// <summary>
    /// Trim choices; None is zero, OneWay one, ThreeWay two.
    /// </summary>
    public enum Trimming
    {
          None
        , OneWay
        , ThreeWay        
    }
}
