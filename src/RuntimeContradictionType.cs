/*
 * Kinds of runtime contradiction, covering supplies, trays, output, waste containers and finishing
 * conditions. No member has an explicit value, so order alone fixes each number.
 */
namespace Ixvera.IFace.PrintI
{
    public enum RuntimeContradictionType
    {   
          /// <summary>
          /// TrayEmpty is 0 and the default; the 24 members run without gaps up to SecondFuserError
          /// at 23, so a new kind goes at the end to keep existing values.
          /// </summary>
          TrayEmpty
        , OutOfConsumable
        , ExternalFeederOffline
        , TrayMediaNotAvailable
        , MediaNotAvailable
        , OutputFull
        , FinisherOffline
        , WasteContainerFull
        , WasteContainerNotPresent
        , StackerFrontDoorOpen
        , OfflineFinishingBusy
        , PerfectbinderGlueClogged
        , ReplaceCuttingMat
        , KomMaintenanceRequired
        , StackerTrayNotPresent
        , PuncherDieSetNotPresent
        , ShadingAdjustmentMediaNotAvailable
        , PerfectbindingImpossible
        , SaddleStitchingImpossible
        , FinishingCurlJam
        , FinishingTooThickToBind
        , FinishingOutOfTrimRange
        , FinishingOutOfSetHeight
        , SecondFuserError
    }
}
