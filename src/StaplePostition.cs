namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Staple positions; None is zero and Center is value 4.
    /// </summary>
    public enum StaplePostition
    {
          None
        , Front
        , Back
        , Both          
        , Center
    }
}
