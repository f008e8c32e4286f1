/*
 * Outcome codes given to IProgressMonitor.Failed when the device stops processing a set.
 */
namespace Ixvera.IFace.PrintI
{
    public enum  FailedResult
    {
          Unspecified
        , ConnectionLost
        , NotSeparated
        , Separated
        , FusedOnce
        , FuserTwice
        , HandedToOutputDevice
        , SeparationStatusUnclear
    }
}
