namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Group table choices; StandardGroup is zero and so the default value.
    /// </summary>
    public enum VolumeToGroupTable
    {
          StandardGroup
        , LinearGroup
        , VolumeGroup
    }
}
