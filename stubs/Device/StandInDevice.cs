// Stand-in for the print engine (the device), which is not rebuilt: a plain IPrintDevice, IPrinter,
// ISet and ISheet that answer as the interfaces describe, computing every answer from what they
// were given. No queueing, timing or engine model.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixvera.IFace.PrintI;

namespace StandIns
{
  public class StandInDevice : IPrintDevice, IPrinter
  {
    private readonly List<IPrintDeviceClient> mClients = new List<IPrintDeviceClient>();
    private readonly List<IPrinterSuspendClient> mSuspendClients = new List<IPrinterSuspendClient>();
    private List<RuntimeContradiction> mContradictions = new List<RuntimeContradiction>();
    private List<ReconditionAction> mActions = new List<ReconditionAction>();

    /// <summary>Raised by RevokeAll and by Pause with cleanupQueue: sets opened before then fail.</summary>
    internal int QueueGeneration { get; private set; }

    /// <summary>The calls that are only recorded, by name, in order.</summary>
    public List<string> Requests { get; } = new List<string>();
    public List<StandInSet> Sets { get; } = new List<StandInSet>();

    public IPrinter RegisterClient(IPrintDeviceClient client)
    {
      mClients.Add(client);
      client.Connected();
      return this;
    }

    public void UnregisterClient(IPrintDeviceClient client) { mClients.Remove(client); }

    /// <summary>Calls every registered client, e.g. Notify(c => c.Obstructed()).</summary>
    public void Notify(Action<IPrintDeviceClient> call) { mClients.ToList().ForEach(call); }

    public void RegisterSuspendClient(IPrinterSuspendClient client)
    {
      mSuspendClients.Add(client);
      client.RuntimeContradictionListChanged(mContradictions);
      client.ReconditionActionListChanged(mActions);
    }

    private void NotifySuspendClients(Action<IPrinterSuspendClient> call) { mSuspendClients.ToList().ForEach(call); }

    public void UnregisterSuspendClient(IPrinterSuspendClient client) { mSuspendClients.Remove(client); }

    /// <summary>Replaces both lists and sends them, in full, to every suspend client.</summary>
    public void SetSuspendLists(List<RuntimeContradiction> contradictions, List<ReconditionAction> actions)
    {
      mContradictions = contradictions;
      mActions = actions;
      NotifySuspendClients(c => c.RuntimeContradictionListChanged(mContradictions));
      NotifySuspendClients(c => c.ReconditionActionListChanged(mActions));
    }

    public void ResetReconditionAction(ReconditionActionType action)
    {
      mActions.Remove(mActions.Find(a => a.ReconditionAction_ == action));
      NotifySuspendClients(c => c.ReconditionActionListChanged(mActions));
    }

    public ISet OpenSet(IProgressMonitor monitor, SetAttributes attributes)
    {
      var set = new StandInSet(this, attributes);
      Sets.Add(set);
      return set;
    }

    public void RevokeAll(IProgressMonitor monitor)
    {
      QueueGeneration++;
      monitor.Completed(new CompleteResult());
    }

    public void CancelLastSet(IProgressMonitor monitor, bool jobDeleted) { monitor.Completed(new CompleteResult()); }
    public void CancelAll(IProgressMonitor monitor) { monitor.Completed(new CompleteResult()); }
    public void ClearOutput(string location, IProgressMonitor monitor) { monitor.Completed(new CompleteResult()); }

    public void Pause(IProgressMonitor monitor, bool cleanupQueue, PauseReason reason)
    {
      QueueGeneration += cleanupQueue ? 1 : 0;
      Notify(c => c.ProcessingSuspended());
      monitor.Completed(new CompleteResult());
    }

    public void Resume(IProgressMonitor monitor, PauseReason reason)
    {
      Notify(c => c.ProcessingStarted());
      monitor.Completed(new CompleteResult());
    }

    public void HoldOnCopySetRequested() { Requests.Add(nameof(HoldOnCopySetRequested)); }
    public void ForceCloseEngineJobRequested() { Requests.Add(nameof(ForceCloseEngineJobRequested)); }
    public void ConfirmConnected() { Requests.Add(nameof(ConfirmConnected)); }
    public void ConfirmDisconnected() { Requests.Add(nameof(ConfirmDisconnected)); }
  }

  public class StandInSet : ISet
  {
    private readonly StandInDevice mDevice;
    private readonly int mQueueGeneration;

    internal StandInSet(StandInDevice device, SetAttributes attributes)
    {
      mDevice = device;
      mQueueGeneration = device.QueueGeneration;
      Attributes = attributes;
    }

    public SetAttributes Attributes { get; private set; }
    public List<StandInSheet> Sheets { get; } = new List<StandInSheet>();

    public void UpdateSettings(SetAttributes attributes) { Attributes = attributes; }
    public void ClearOutput(string location, IProgressMonitor monitor) { monitor.Completed(new CompleteResult()); }

    public ISheet OpenSheet(IProgressMonitor monitor, SheetAttributes attributes, MediaAttributes media)
    {
      var sheet = new StandInSheet(attributes, media);
      Sheets.Add(sheet);
      return sheet;
    }

    /// <summary>
    /// Completes with the black ink used: one unit for each front and each back side of the closed
    /// sheets. A set holding an insert sheet is Ejected first.
    /// </summary>
    public void Close(IProgressMonitor monitor, SetDelimiter delimiter, StackEject ejectStack)
    {
      if (mQueueGeneration != mDevice.QueueGeneration)
      {
        monitor.Failed(FailedResult.NotSeparated);
        return;
      }
      var printed = Sheets.Where(s => s.Closed).ToList();
      var result = new CompleteResult { Consumables = new List<ConsumableEntry> {
        Ink(ConsumableType.FrontSideInkBlack, printed.Count(s => s.Front != null)),
        Ink(ConsumableType.BackSideInkBlack, printed.Count(s => s.Back != null)) } };
      if (Sheets.Any(s => s.Media.Insert != InsertType.None))
      {
        monitor.Ejected(result);
      }
      monitor.Completed(result);
    }

    public void Cancel(IProgressMonitor monitor, bool jobDeleted) { monitor.Completed(new CompleteResult()); }

    private static ConsumableEntry Ink(ConsumableType type, int sides)
    {
      return new ConsumableEntry { Type = type, Amount = new Integer64 { Lower = sides } };
    }
  }

  public class StandInSheet : ISheet
  {
    internal StandInSheet(SheetAttributes attributes, MediaAttributes media)
    {
      Attributes = attributes;
      Media = media;
    }

    public SheetAttributes Attributes { get; }
    public MediaAttributes Media { get; }
    public PageAttributes Front { get; private set; }
    public PageAttributes Back { get; private set; }
    public bool Closed { get; private set; }
    public bool Last { get; private set; }

    public void AddFrontSide(PageAttributes attributes) { Front = attributes; }
    public void AddBackSide(PageAttributes attributes) { Back = attributes; }

    public void Close(bool last)
    {
      Closed = true;
      Last = last;
    }
  }
}
