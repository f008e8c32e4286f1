using System;
using System.Collections.Generic;

namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Entry point on the device side; a client gets an IPrinter only by registering.
    /// </summary>
    public interface IPrintDevice
    {       
        /// <summary>
        /// Clients use this method to attach to the PrintDevice
        /// </summary>
        IPrinter RegisterClient(IPrintDeviceClient client);
        /// <summary>
        /// Clients use this method to detach from the PrintDevice
        /// </summary>
        void UnregisterClient(IPrintDeviceClient client);
        /// <summary>
        /// Suspend clients are kept apart from normal clients and get contradiction and recondition
        /// list updates.
        /// </summary>
        void RegisterSuspendClient(IPrinterSuspendClient client);
        void UnregisterSuspendClient(IPrinterSuspendClient client);
        /// <summary>
        /// Clears one pending recondition action of the given type.
        /// </summary>
        void ResetReconditionAction(ReconditionActionType action);
    }

    /// <summary>
    /// Callbacks from the device about connection, obstruction and processing state.
    /// </summary>
    public interface IPrintDeviceClient
    {
        void Connected();
        void Disconnected();
        void Obstructed();
        void ObstructionResolved();
        void ProcessingSuspended();
        void ProcessingStarted();
        /// <summary>
        /// Asks the client to withdraw its queued work, for example through IPrinter.RevokeAll.
        /// </summary>
        void RevokeRequired();
    }

    /// <summary>
    /// Job-side control handle; every long-running call takes a monitor that receives the result.
    /// </summary>
    public interface IPrinter
    {
        ISet OpenSet(IProgressMonitor monitor, SetAttributes attributes);
        void RevokeAll(IProgressMonitor monitor);
        /// <summary>
        /// jobDeleted tells the device whether the owning job is gone as well as the set.
        /// </summary>
        void CancelLastSet(IProgressMonitor monitor, bool jobDeleted);
        void CancelAll(IProgressMonitor monitor);
        void ClearOutput(String location, IProgressMonitor monitor);
        /// <summary>
        /// cleanupQueue decides whether queued work is dropped while paused.
        /// </summary>
        void Pause(IProgressMonitor monitor, bool cleanupQueue, PauseReason reason);
        /// <summary>
        /// Resume takes a reason too, so it should match the reason given to Pause.
        /// </summary>
        void Resume(IProgressMonitor monitor, PauseReason reason);
                
        void HoldOnCopySetRequested();
        void ForceCloseEngineJobRequested();
        void ConfirmConnected();
        void ConfirmDisconnected();
    }

    /// <summary>
    /// Each call passes the full current list, not a change to it.
    /// </summary>
    public interface IPrinterSuspendClient
    {
        void RuntimeContradictionListChanged(List<RuntimeContradiction> runtimeContradictions);
        void ReconditionActionListChanged(List<ReconditionAction> reconditionActions);
    }

    /// <summary>
    /// Result sink for sets and printer actions; one monitor is given per call.
    /// </summary>
    public interface IProgressMonitor
    {     
        /// <summary> 
        ///  Sent by the device as a response to ISet::Close() and ISet::Cancel() at such time the device has fully finished the relevant action
        /// </summary>
        void Completed(CompleteResult result);
        /// <summary> 
        ///  Sent by the device as a response to ISet::Close() at such time it decides to stop (further) processing of the set
        /// </summary>
        void Failed(FailedResult result);       
        /// <summary>
        /// only used for job that contains insert
        /// </summary>
        void Ejected(CompleteResult result);               
    }
    /// <summary>
    /// A set groups sheets; sheets are opened inside it and the set is then closed with a
    /// delimiter.
    /// </summary>
    public interface ISet
    {
        void UpdateSettings(SetAttributes attributes);
        void ClearOutput(String location, IProgressMonitor monitor);
        ISheet OpenSheet(IProgressMonitor monitor, SheetAttributes attributes, MediaAttributes media);
        /// <summary>
        /// The delimiter and ejectStack together choose whether the stack is ejected; the table in
        /// StackEject.cs gives the combinations.
        /// </summary>
        void Close(IProgressMonitor monitor, SetDelimiter delimiter, StackEject ejectStack);
        void Cancel(IProgressMonitor monitor, bool jobDeleted);
    }
    /// <summary>
    /// A sheet takes at most one front and one back side and is then closed.
    /// </summary>
    public interface ISheet
    {
        void AddFrontSide(PageAttributes attributes);
        void AddBackSide(PageAttributes attributes);
        /// <summary>
        /// last marks the final sheet of the set.
        /// </summary>
        void Close(bool last);
    }
}
