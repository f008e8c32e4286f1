/**
 * Generated file; do not edit!
 */

using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  /**
   * Interface Broker class for interfaces belonging to module printi.
   * This class can be inherited by clients wanting to construct and
   * modify the different implementations they are using. Useful in
   * an IoC container.
   */
  public class InterfaceBroker
  {
    // PrintDevice
    public virtual IProxy MakePrintDeviceProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new PrintDeviceProxy(id, ch, brokers);
    }
    public virtual IStub MakePrintDeviceStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrintDevice instance)
    {
      return new PrintDeviceStub(key, id, ch, brokers, instance);
    }
    public virtual IPrintDevice GetPrintDeviceInstance(IStub stub)
    {
      return (stub as PrintDeviceStub).Instance;
    }

    // PrintDeviceClient
    public virtual IProxy MakePrintDeviceClientProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new PrintDeviceClientProxy(id, ch, brokers);
    }
    public virtual IStub MakePrintDeviceClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrintDeviceClient instance)
    {
      return new PrintDeviceClientStub(key, id, ch, brokers, instance);
    }
    public virtual IPrintDeviceClient GetPrintDeviceClientInstance(IStub stub)
    {
      return (stub as PrintDeviceClientStub).Instance;
    }

    // PrinterSuspendClient
    public virtual IProxy MakePrinterSuspendClientProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new PrinterSuspendClientProxy(id, ch, brokers);
    }
    public virtual IStub MakePrinterSuspendClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrinterSuspendClient instance)
    {
      return new PrinterSuspendClientStub(key, id, ch, brokers, instance);
    }
    public virtual IPrinterSuspendClient GetPrinterSuspendClientInstance(IStub stub)
    {
      return (stub as PrinterSuspendClientStub).Instance;
    }

    // Printer
    public virtual IProxy MakePrinterProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new PrinterProxy(id, ch, brokers);
    }
    public virtual IStub MakePrinterStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrinter instance)
    {
      return new PrinterStub(key, id, ch, brokers, instance);
    }
    public virtual IPrinter GetPrinterInstance(IStub stub)
    {
      return (stub as PrinterStub).Instance;
    }

    // Set
    public virtual IProxy MakeSetProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new SetProxy(id, ch, brokers);
    }
    public virtual IStub MakeSetStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISet instance)
    {
      return new SetStub(key, id, ch, brokers, instance);
    }
    public virtual ISet GetSetInstance(IStub stub)
    {
      return (stub as SetStub).Instance;
    }

    // Sheet
    public virtual IProxy MakeSheetProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new SheetProxy(id, ch, brokers);
    }
    public virtual IStub MakeSheetStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISheet instance)
    {
      return new SheetStub(key, id, ch, brokers, instance);
    }
    public virtual ISheet GetSheetInstance(IStub stub)
    {
      return (stub as SheetStub).Instance;
    }

    // ProgressMonitor
    public virtual IProxy MakeProgressMonitorProxy(int id, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      return new ProgressMonitorProxy(id, ch, brokers);
    }
    public virtual IStub MakeProgressMonitorStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IProgressMonitor instance)
    {
      return new ProgressMonitorStub(key, id, ch, brokers, instance);
    }
    public virtual IProgressMonitor GetProgressMonitorInstance(IStub stub)
    {
      return (stub as ProgressMonitorStub).Instance;
    }
  }
}
