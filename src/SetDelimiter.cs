namespace Ixvera.IFace.PrintI
{   
    /// <summary>
    /// Delimiter given to ISet.Close; the StackEject table shows how each delimiter affects
    /// ejection.
    /// </summary>
    public enum SetDelimiter
    {
          EndOfDeliverset
        , EndOfCopyset
        , EndOfJob
    }
}
