namespace Ixvera.IFace.PrintI
{
    // Delimiter:				deliverset					copyset							job
    // ------------------------| ----------------------- | ------------------------------- | -------------------------
    // StackCompleted			| eject stack				            | do not eject stack				    | eject stack
    // IfMinFillLevel			  | eject stack if reached  | eject stack if reached        | eject stack if reached
    // IfRequested    		    | eject stack if reached  | do not eject stack            | eject stack
    // NotCompleted         | eject stack if reached  | eject stack if reached        | do not eject stack

    public enum StackEject
    {
          /// <summary>
          /// The row of the table is chosen together with the SetDelimiter column; for example
          /// IfRequested at the end of a copyset does not eject.
          /// </summary>
          StackCompleted
        , IfMinFillLevel
        , IfRequested
        , NotCompleted
    }
}
