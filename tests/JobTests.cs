/*
 * Exercises PrintI end to end against StandInDevice. Each test serves a device, connects to it,
 * calls through the proxies, then checks what the device recorded and which callbacks a Recorder
 * got, in order. Most tests build a Loopback, which gives them the served Device, the device
 * Proxy, a Printer and a Client, and disposes it at the end. ServeADevice,
 * ConnectToADeviceAndDisconnect and ConnectRefusesAServerOfAnotherVersion register and unregister
 * the server themselves, always in finally. The nested OldServerBroker and OldDeviceStub serve a
 * device that answers the connect message with an older version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Ixvera.IFace.PrintI;
using Ixvera.Proglibs.Ipc2;
using StandIns;
using Xunit;

namespace PrintI.Tests
{
  public class JobTests
  {
    [Fact]
    public void ServeADevice()
    {
      var device = new StandInDevice();
      var client = new Recorder();
      PrintDeviceConnector.RegisterServer(device);
      IPrintDevice proxy;
      try
      {
        proxy = PrintDeviceConnector.Connect();
        // HoldOnCopySetRequested goes through the printer proxy that RegisterClient returned, and
        // the device records it only by name.
        proxy.RegisterClient(client).HoldOnCopySetRequested();
      }
      finally
      {
        // Unregistering in finally stops the listener even when Connect fails, so later tests can
        // serve again.
        PrintDeviceConnector.UnregisterServer();
      }
      Assert.Equal(new[] { "Connected" }, client.Calls);
      Assert.Equal(new[] { "HoldOnCopySetRequested" }, device.Requests);
      // Unregistering closes the open connections and stops listening.
      Assert.Throws<InvalidOperationException>(() => proxy.RegisterClient(client));
      // Nothing listens any more, so opening a connection fails at the socket.
      Assert.ThrowsAny<SocketException>(() => PrintDeviceConnector.Connect());
    }

    [Fact]
    public void ConnectToADeviceAndDisconnect()
    {
      var device = new StandInDevice();
      var client = new Recorder();
      PrintDeviceConnector.RegisterServer(device, true);
      try
      {
        IPrintDevice proxy = PrintDeviceConnector.Connect("localhost");
        IPrinter printer = proxy.RegisterClient(client);
        PrintDeviceConnector.Disconnect(proxy);
        // Calls after Disconnect return at once: a call with no result is dropped, one with a
        // result is refused.
        printer.CancelAll(client);
        Assert.Throws<InvalidOperationException>(() => proxy.RegisterClient(client));
        Assert.Equal(new[] { "Connected" }, client.Calls);
      }
      finally
      {
        PrintDeviceConnector.UnregisterServer();
      }
    }

    [Fact]
    public void ConnectRefusesAServerOfAnotherVersion()
    {
      // The brokers make OldDeviceStub the device stub of each accepted connection, so the connect
      // message is answered with version 3.9.0.
      PrintDeviceConnector.RegisterServerUsingBrokers(new StandInDevice(), new Brokers(new OldServerBroker()));
      try
      {
        var error = Assert.Throws<InvalidOperationException>(() => PrintDeviceConnector.Connect());
        // The message shows the server's version first, then the client's.
        Assert.Contains("3.9.0 != 4.0.0", error.Message);
      }
      finally
      {
        PrintDeviceConnector.UnregisterServer();
      }
    }

    [Fact]
    public void DeviceClientsHearTheDevice()
    {
      using var link = new Loopback();
      link.Device.Notify(c => c.Obstructed());
      link.Device.Notify(c => c.ObstructionResolved());
      link.Device.Notify(c => c.RevokeRequired());
      // link.Client is also the monitor here, so Pause adds ProcessingSuspended and then Completed
      // to the same list, and Resume adds ProcessingStarted and then Completed.
      link.Printer.Pause(link.Client, false, PauseReason.HoldOnSheet);
      link.Printer.Resume(link.Client, PauseReason.HoldOnSheet);
      link.Device.Notify(c => c.Disconnected());
      link.Proxy.UnregisterClient(link.Client);
      // This notice comes after UnregisterClient and is not heard: the expected list ends at
      // Disconnected.
      link.Device.Notify(c => c.Obstructed());
      Assert.Equal(new[] { "Connected", "Obstructed", "ObstructionResolved", "RevokeRequired", "ProcessingSuspended", "Completed",
        "ProcessingStarted", "Completed", "Disconnected" }, link.Client.Calls);
    }

    [Fact]
    public void SuspendClientsGetFullLists()
    {
      using var link = new Loopback();
      var suspendClient = new Recorder();
      var jam = new ReconditionAction { ReconditionAction_ = ReconditionActionType.ReplaceJammedSheets };
      var remove = new ReconditionAction { ReconditionAction_ = ReconditionActionType.RemoveSheets };
      var trayEmpty = new RuntimeContradiction { RuntimeContradiction_ = RuntimeContradictionType.TrayEmpty, TrayId = 2 };
      link.Device.SetSuspendLists(new List<RuntimeContradiction> { trayEmpty }, new List<ReconditionAction> { jam });
      // Registering sends the current lists in full, which become Args[0] (trayEmpty) and Args[1]
      // (jam).
      link.Proxy.RegisterSuspendClient(suspendClient);
      // The empty contradiction list is still sent, as Args[2].
      link.Device.SetSuspendLists(new List<RuntimeContradiction>(), new List<ReconditionAction> { jam, remove, jam });
      // Only the first matching action is removed: jam, remove, jam becomes remove, jam.
      link.Proxy.ResetReconditionAction(ReconditionActionType.ReplaceJammedSheets);
      link.Proxy.UnregisterSuspendClient(suspendClient);
      // The client is unregistered, so this change adds no call and the count stays at five.
      link.Device.SetSuspendLists(new List<RuntimeContradiction> { trayEmpty }, new List<ReconditionAction>());

      Assert.Equal(new[] { "RuntimeContradictionListChanged", "ReconditionActionListChanged", "RuntimeContradictionListChanged",
        "ReconditionActionListChanged", "ReconditionActionListChanged" }, suspendClient.Calls);
      Assert.Equal(new[] { trayEmpty }, (List<RuntimeContradiction>)suspendClient.Args[0]);
      Assert.Equal(new[] { jam }, (List<ReconditionAction>)suspendClient.Args[1]);
      Assert.Empty((List<RuntimeContradiction>)suspendClient.Args[2]);
      Assert.Equal(new[] { jam, remove, jam }, (List<ReconditionAction>)suspendClient.Args[3]);
      Assert.Equal(new[] { remove, jam }, (List<ReconditionAction>)suspendClient.Args[4]);
    }

    [Fact]
    public void PrinterControlAnswersTheMonitor()
    {
      using var link = new Loopback();
      var monitor = new Recorder();
      // The six calls that take a monitor each complete it once. The four request calls take none
      // and only appear in device.Requests.
      link.Printer.RevokeAll(monitor);
      link.Printer.CancelLastSet(monitor, true);
      link.Printer.CancelAll(monitor);
      link.Printer.ClearOutput("stacker", monitor);
      link.Printer.Pause(monitor, true, PauseReason.ErrorRecovery);
      link.Printer.Resume(monitor, PauseReason.ErrorRecovery);
      link.Printer.HoldOnCopySetRequested();
      link.Printer.ForceCloseEngineJobRequested();
      link.Printer.ConfirmConnected();
      link.Printer.ConfirmDisconnected();
      Assert.Equal(Enumerable.Repeat("Completed", 6), monitor.Calls);
      Assert.Equal(new[] { "HoldOnCopySetRequested", "ForceCloseEngineJobRequested", "ConfirmConnected", "ConfirmDisconnected" },
        link.Device.Requests);
    }

    [Fact]
    public void PrintASet()
    {
      using var link = new Loopback();
      var monitor = new Recorder();
      ISet set = link.Printer.OpenSet(monitor, new SetAttributes { JobId = 1 });
      // UpdateSettings replaces the attributes, so the device ends with JobId 2, not 1.
      set.UpdateSettings(new SetAttributes { JobId = 2 });
      // ClearOutput completes the monitor at once; this is the first Completed.
      set.ClearOutput("stacker", monitor);
      ISheet duplex = set.OpenSheet(monitor, new SheetAttributes(), new MediaAttributes());
      duplex.AddFrontSide(new PageAttributes { BitmapId = 1 });
      duplex.AddBackSide(new PageAttributes { BitmapId = 2 });
      duplex.Close(false);
      // The Bypass insert makes the set close with Ejected before Completed.
      ISheet insert = set.OpenSheet(monitor, new SheetAttributes(), new MediaAttributes { Insert = InsertType.Bypass });
      insert.AddFrontSide(new PageAttributes { BitmapId = 3 });
      insert.Close(true);
      set.Close(monitor, SetDelimiter.EndOfJob, StackEject.StackCompleted);

      StandInSet printed = link.Device.Sets.Single();
      Assert.Equal(2, printed.Attributes.JobId);
      Assert.Equal(new[] { 1, 3 }, printed.Sheets.Select(s => s.Front.BitmapId));
      Assert.True(printed.Sheets[1].Last);
      Assert.Equal(new[] { "Completed", "Ejected", "Completed" }, monitor.Calls);
      // Args[0] is from ClearOutput, Args[1] from Ejected, Args[2] from the closing Completed.
      var result = (CompleteResult)monitor.Args[2];
      // Both sheets have a front side but only the duplex sheet has a back side, so the amounts
      // are 2 and 1.
      Assert.Equal(new[] { 2, 1 }, result.Consumables.Select(c => c.Amount.Lower));

      ISet cancelled = link.Printer.OpenSet(monitor, new SetAttributes());
      cancelled.Cancel(monitor, false);
      Assert.Equal("Completed", monitor.Calls.Last());
    }

    [Fact]
    public void SetsQueuedBeforeARevokeOrACleanupPauseFail()
    {
      using var link = new Loopback();
      var monitor = new Recorder();
      // Sets fail if the device's queue generation changed after they were opened. revoked opens
      // at 0, RevokeAll raises it to 1, dropped opens at 1, the cleanup Pause raises it to 2, kept
      // opens at 2, and the plain Pause leaves it at 2.
      ISet revoked = link.Printer.OpenSet(monitor, new SetAttributes());
      link.Printer.RevokeAll(monitor);
      ISet dropped = link.Printer.OpenSet(monitor, new SetAttributes());
      link.Printer.Pause(monitor, true, PauseReason.ErrorRecovery);
      ISet kept = link.Printer.OpenSet(monitor, new SetAttributes());
      link.Printer.Pause(monitor, false, PauseReason.HoldOnSheet);
      link.Printer.Resume(monitor, PauseReason.HoldOnSheet);
      // Only Calls is cleared while Args keeps growing, so the Failed result is read from the end
      // below.
      monitor.Calls.Clear();
      foreach (ISet set in new[] { revoked, dropped, kept })
      {
        set.Close(monitor, SetDelimiter.EndOfDeliverset, StackEject.NotCompleted);
      }
      Assert.Equal(new[] { "Failed", "Failed", "Completed" }, monitor.Calls);
      // Index ^3 is the first of the three close results, the one for revoked.
      Assert.Equal(FailedResult.NotSeparated, monitor.Args[^3]);
    }

    [Fact]
    public void ReleasedProxyDropsItsStub()
    {
      using var link = new Loopback();
      // Registering the same client again on the same connection returns the proxy already held.
      IPrinter again = link.Proxy.RegisterClient(link.Client);
      Assert.Same(link.Printer, again);
      var proxy = (IProxy)again;
      // After ReleaseReferences, the next registration gives a different proxy with a different
      // stub id.
      proxy.ReleaseReferences();
      var fresh = (IProxy)link.Proxy.RegisterClient(link.Client);
      Assert.NotSame(proxy, fresh);
      Assert.NotEqual(proxy.StubId, fresh.StubId);
      fresh.ReleaseReferences();

      // Only the stub id of this proxy is kept, so nothing here holds the proxy. The collection
      // and the finalizers can then release it before the next registration.
      int dropped = DropAPrinterProxy(link.Proxy, link.Client);
      GC.Collect();
      GC.WaitForPendingFinalizers();
      var next = (IProxy)link.Proxy.RegisterClient(link.Client);
      Assert.NotEqual(dropped, next.StubId);
      ((IPrinter)next).ConfirmConnected();
      Assert.Equal(new[] { "ConfirmConnected" }, link.Device.Requests);
    }

    /// <summary>
    /// NoInlining keeps the proxy inside this method's own frame, so it cannot be reached once the
    /// method returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int DropAPrinterProxy(IPrintDevice device, IPrintDeviceClient client)
    {
      return ((IProxy)device.RegisterClient(client)).StubId;
    }

    [Fact]
    public void BrokersMakeEveryProxyAndStub()
    {
      var server = new RecordingBroker();
      var client = new RecordingBroker();
      // Each side records every proxy and stub its broker makes. The link is disposed before the
      // lists are checked.
      using (var link = new Loopback(server, client))
      {
        link.Proxy.RegisterSuspendClient(link.Client);
        ISet set = link.Printer.OpenSet(link.Client, new SetAttributes());
        set.OpenSheet(link.Client, new SheetAttributes(), new MediaAttributes()).Close(true);
      }
      // Each object passed across gets a stub on its own side and a proxy on the other, so the two
      // lists mirror each other name for name.
      Assert.Equal(new[] { "PrintDeviceStub", "PrintDeviceClientProxy", "PrinterStub", "PrinterSuspendClientProxy",
        "ProgressMonitorProxy", "SetStub", "SheetStub" }, server.Made.Select(m => m.GetType().Name));
      Assert.Equal(new[] { "PrintDeviceProxy", "PrintDeviceClientStub", "PrinterProxy", "PrinterSuspendClientStub",
        "ProgressMonitorStub", "SetProxy", "SheetProxy" }, client.Made.Select(m => m.GetType().Name));
    }

    [Fact]
    public void RequiredFieldLeftNullIsRefusedBeforeSending()
    {
      using var link = new Loopback();
      ISet set = link.Printer.OpenSet(link.Client, new SetAttributes());
      var error = Assert.Throws<InvalidOperationException>(
        () => set.OpenSheet(link.Client, new SheetAttributes { MediaPrintMode = null }, new MediaAttributes()));
      Assert.Contains("'item.MediaPrintMode'", error.Message);
      set.OpenSheet(link.Client, new SheetAttributes(), new MediaAttributes());
      Assert.Single(link.Device.Sets.Single().Sheets);
    }

    /// <summary>Serves a device stub that answers the connect message with another version.</summary>
    private class OldServerBroker : InterfaceBroker
    {
      /// <summary>
      /// Only the device stub is replaced, by one that answers with another version.
      /// </summary>
      public override IStub MakePrintDeviceStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrintDevice instance)
      {
        return new OldDeviceStub(key, id);
      }
    }

    private class OldDeviceStub : IStub
    {
      public OldDeviceStub(object key, int id)
      {
        Key = key;
        Id = id;
      }

      public int Id { get; }
      public object Key { get; }

      /// <summary>
      /// Whatever the request, the reply holds this stub's id and then the version string 3.9.0.
      /// </summary>
      public ByteStream Receive(ByteStream data, ConnectionHandler ch)
      {
        ByteStream reply = ch.Allocate(0);
        IntMarshaller.Encode(reply.Writer, Id, ch);
        StringMarshaller.Encode(reply.Writer, "3.9.0", ch);
        return reply;
      }

      public bool LogCall(int methodId) { return true; }
      public void IncreaseReferenceCount() { }
      public int DecreaseReferenceCount(int amount) { return 0; }
    }
  }
}
