/*
 * Builds the in-process connection the tests run against: a StandInDevice registered as server and
 * one client proxy to it, each side with its own broker. Loopback wires them in order (register
 * the server, connect, register the Recorder as client), and Dispose tears down in reverse.
 * Recorder logs every callback so tests can read what crossed the connection. RecordingBroker
 * keeps every proxy and stub it builds so a test can reach server-side objects directly. Parallel
 * runs are off, so one Loopback's server is unregistered before the next one registers.
 */
using System;
using System.Collections.Generic;
using Ixvera.IFace.PrintI;
using Ixvera.Proglibs.Ipc2;
using StandIns;
using Xunit;

// Every test serves on the same port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrintI.Tests
{
  /// <summary>A stand-in device served on this machine and one client connected to it.</summary>
  public sealed class Loopback : IDisposable
  {
    /// <summary>
    /// Either broker may be null, in which case a plain InterfaceBroker is used; pass a
    /// RecordingBroker for the side whose proxies and stubs a test needs to reach.
    /// </summary>
    public Loopback(InterfaceBroker serverBroker = null, InterfaceBroker clientBroker = null)
    {
      PrintDeviceConnector.RegisterServerUsingBrokers(Device, new Brokers(serverBroker ?? new InterfaceBroker()));
      try
      {
        Proxy = PrintDeviceConnector.ConnectUsingBrokers(new Brokers(clientBroker ?? new InterfaceBroker()));
      }
      catch
      {
        // The constructor never returns when connect throws, so no Dispose will run; unregistering
        // here keeps the server from staying registered and lets the next Loopback register before
        // the exception propagates.
        PrintDeviceConnector.UnregisterServer();
        throw;
      }
      // Registering the Recorder returns the IPrinter that tests open sets on, and client
      // callbacks then land in Client.
      Printer = Proxy.RegisterClient(Client);
    }

    public StandInDevice Device { get; } = new StandInDevice();
    public IPrintDevice Proxy { get; }
    public Recorder Client { get; } = new Recorder();
    public IPrinter Printer { get; }

    public void Dispose()
    {
      // The client side is disconnected before the server registration is removed, the reverse of
      // construction.
      PrintDeviceConnector.Disconnect(Proxy);
      PrintDeviceConnector.UnregisterServer();
    }
  }

  /// <summary>
  /// Wraps one broker as the IInterfaceBrokers the connector takes; each Loopback side gets its own
  /// instance.
  /// </summary>
  public class Brokers : IInterfaceBrokers
  {
    public Brokers(InterfaceBroker broker) { PrintI = broker; }
    public InterfaceBroker PrintI { get; }
  }

  /// <summary>Records every callback by name, with its argument.</summary>
  public class Recorder : IPrintDeviceClient, IPrinterSuspendClient, IProgressMonitor
  {
    /// <summary>
    /// Calls and Args are parallel lists: Args[i] is the argument of Calls[i], or null for
    /// callbacks without one, so Args[^1] is the last callback's argument.
    /// </summary>
    public List<string> Calls { get; } = new List<string>();
    public List<object> Args { get; } = new List<object>();

    private void Add(string call, object arg = null)
    {
      // Both lists change under one lock so concurrent callbacks cannot misalign them.
      lock (Calls)
      {
        Calls.Add(call);
        Args.Add(arg);
      }
    }

    public void Connected() { Add(nameof(Connected)); }
    public void Disconnected() { Add(nameof(Disconnected)); }
    public void Obstructed() { Add(nameof(Obstructed)); }
    public void ObstructionResolved() { Add(nameof(ObstructionResolved)); }
    public void ProcessingSuspended() { Add(nameof(ProcessingSuspended)); }
    public void ProcessingStarted() { Add(nameof(ProcessingStarted)); }
    public void RevokeRequired() { Add(nameof(RevokeRequired)); }
    public void RuntimeContradictionListChanged(List<RuntimeContradiction> list) { Add(nameof(RuntimeContradictionListChanged), list); }
    public void ReconditionActionListChanged(List<ReconditionAction> list) { Add(nameof(ReconditionActionListChanged), list); }
    public void Completed(CompleteResult result) { Add(nameof(Completed), result); }
    public void Failed(FailedResult result) { Add(nameof(Failed), result); }
    public void Ejected(CompleteResult result) { Add(nameof(Ejected), result); }
  }

  /// <summary>Keeps every proxy and stub it makes.</summary>
  public class RecordingBroker : InterfaceBroker
  {
    /// <summary>
    /// Every object built by the overrides below, in creation order.
    /// </summary>
    public List<object> Made { get; } = new List<object>();

    private T Keep<T>(T made)
    {
      lock (Made)
      {
        Made.Add(made);
      }
      return made;
    }

    /// <summary>
    /// Each override builds through the base broker unchanged and only records the result.
    /// </summary>
    public override IProxy MakePrintDeviceProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakePrintDeviceProxy(id, ch, b)); }
    public override IStub MakePrintDeviceStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, IPrintDevice i) { return Keep(base.MakePrintDeviceStub(key, id, ch, b, i)); }
    public override IProxy MakePrintDeviceClientProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakePrintDeviceClientProxy(id, ch, b)); }
    public override IStub MakePrintDeviceClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, IPrintDeviceClient i) { return Keep(base.MakePrintDeviceClientStub(key, id, ch, b, i)); }
    public override IProxy MakePrinterSuspendClientProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakePrinterSuspendClientProxy(id, ch, b)); }
    public override IStub MakePrinterSuspendClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, IPrinterSuspendClient i) { return Keep(base.MakePrinterSuspendClientStub(key, id, ch, b, i)); }
    public override IProxy MakePrinterProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakePrinterProxy(id, ch, b)); }
    public override IStub MakePrinterStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, IPrinter i) { return Keep(base.MakePrinterStub(key, id, ch, b, i)); }
    public override IProxy MakeSetProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakeSetProxy(id, ch, b)); }
    public override IStub MakeSetStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, ISet i) { return Keep(base.MakeSetStub(key, id, ch, b, i)); }
    public override IProxy MakeSheetProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakeSheetProxy(id, ch, b)); }
    public override IStub MakeSheetStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, ISheet i) { return Keep(base.MakeSheetStub(key, id, ch, b, i)); }
    public override IProxy MakeProgressMonitorProxy(int id, ConnectionHandler ch, IInterfaceBrokers b) { return Keep(base.MakeProgressMonitorProxy(id, ch, b)); }
    public override IStub MakeProgressMonitorStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers b, IProgressMonitor i) { return Keep(base.MakeProgressMonitorStub(key, id, ch, b, i)); }
  }
}
