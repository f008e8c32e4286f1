namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Input kinds Print, Copy and Mixed; Print is the zero default.
    /// </summary>
    public enum InputType
    {
          Print
        , Copy
        , Mixed
    }   
}
