namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Action kinds given to IPrintDevice.ResetReconditionAction; ReplaceJammedSheets is value
    /// zero.
    /// </summary>
    public enum ReconditionActionType
    {
          ReplaceJammedSheets
        , ResolveSizeDetectionMismatch
        , SwitchOnAccessory
        , RemoveSheets
    }
}
