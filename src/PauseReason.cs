namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Reason given to IPrinter.Pause and Resume; HoldOnSheet is the zero default.
    /// </summary>
    public enum PauseReason
    {
          HoldOnSheet
        , TransactionPrinting        
        , ErrorRecovery
        , QaMediaChanged
    }
}
