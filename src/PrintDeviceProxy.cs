/**
 * Generated file; do not edit!
 *
 * Implementation of the PrintDevice interface.
 * This class will automatically forward any function call to the correct server object.
 */
using System;

using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  internal class PrintDeviceProxy : IPrintDevice, IProxy
  {
    private bool                            mDisposed;
    private ConnectionHandler               mConnectionHandler;
    private readonly IInterfaceBrokers      mBrokers;
    private int                             mReferenceCount = 1;
    private byte                            mModuleId;

    public int StubId { get; }

    internal PrintDeviceProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
    {
      StubId = stubId;
      mConnectionHandler = connectionHandler;
      mBrokers = brokers;
      mModuleId = mConnectionHandler.GetModuleId("printi");
    }

    ~PrintDeviceProxy()
    {
      try
      {
        if (!mDisposed)
        {
          ReleaseReferences();
        }
      }
      catch (Exception)
      { }
    }

    public void ReleaseReferences()
    {
      mDisposed = true;
      if ( mConnectionHandler.IsConnected )
      {
        ByteStream toSend = mConnectionHandler.Allocate( 4 + 1 + 4 + 4 );
        IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
        ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
        IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE__REMOVE_REF, mConnectionHandler );
        IntMarshaller.Encode( toSend.Writer, mReferenceCount, mConnectionHandler );

        ByteStream lData = mConnectionHandler.Send( toSend, true );
        mConnectionHandler.Free( lData );
      }
      mConnectionHandler.RemoveProxy( StubId );
    }

    public void IncreaseReferenceCount()
    {
      lock ( this )
      {
        mReferenceCount++;
      }
    }

    public ConnectionHandler GetConnectionHandler()
    {
      return mConnectionHandler;
    }

    public IPrinter RegisterClient(
      IPrintDeviceClient client)
    {
      int lDataSize = 4 + 1 + 4;
      lDataSize += PrintDeviceClientMarshaller.SizeOf( client );
      ByteStream toSend = mConnectionHandler.Allocate(lDataSize);
      IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
      ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
      IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE_REGISTER_CLIENT, mConnectionHandler );
      PrintDeviceClientMarshaller.Encode(toSend.Writer, client, mConnectionHandler, mBrokers);

      ByteStream dataReceived = mConnectionHandler.Send(toSend, true);

      Dus.Assert( dataReceived != null, "The connection was lost unexpectedly during method call but 'PrintDevice.RegisterClient' has a return value or out params!" );
      IPrinter funcReturnValueThis = PrinterMarshaller.Decode( dataReceived.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(dataReceived);

      GC.KeepAlive(client);
      GC.KeepAlive(this); // Ensures that the object isn't garbage collected too early.

      return funcReturnValueThis;
    }

    public void UnregisterClient(
      IPrintDeviceClient client)
    {
      int lDataSize = 4 + 1 + 4;
      lDataSize += PrintDeviceClientMarshaller.SizeOf( client );
      ByteStream toSend = mConnectionHandler.Allocate(lDataSize);
      IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
      ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
      IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE_UNREGISTER_CLIENT, mConnectionHandler );
      PrintDeviceClientMarshaller.Encode(toSend.Writer, client, mConnectionHandler, mBrokers);

      ByteStream dataReceived = mConnectionHandler.Send(toSend, true);
      mConnectionHandler.Free(dataReceived);

      GC.KeepAlive(client);
      GC.KeepAlive(this); // Ensures that the object isn't garbage collected too early.
      return;
    }

    public void RegisterSuspendClient(
      IPrinterSuspendClient client)
    {
      int lDataSize = 4 + 1 + 4;
      lDataSize += PrinterSuspendClientMarshaller.SizeOf( client );
      ByteStream toSend = mConnectionHandler.Allocate(lDataSize);
      IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
      ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
      IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE_REGISTER_SUSPEND_CLIENT, mConnectionHandler );
      PrinterSuspendClientMarshaller.Encode(toSend.Writer, client, mConnectionHandler, mBrokers);

      ByteStream dataReceived = mConnectionHandler.Send(toSend, true);
      mConnectionHandler.Free(dataReceived);

      GC.KeepAlive(client);
      GC.KeepAlive(this); // Ensures that the object isn't garbage collected too early.
      return;
    }

    public void UnregisterSuspendClient(
      IPrinterSuspendClient client)
    {
      int lDataSize = 4 + 1 + 4;
      lDataSize += PrinterSuspendClientMarshaller.SizeOf( client );
      ByteStream toSend = mConnectionHandler.Allocate(lDataSize);
      IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
      ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
      IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE_UNREGISTER_SUSPEND_CLIENT, mConnectionHandler );
      PrinterSuspendClientMarshaller.Encode(toSend.Writer, client, mConnectionHandler, mBrokers);

      ByteStream dataReceived = mConnectionHandler.Send(toSend, true);
      mConnectionHandler.Free(dataReceived);

      GC.KeepAlive(client);
      GC.KeepAlive(this); // Ensures that the object isn't garbage collected too early.
      return;
    }

    public void ResetReconditionAction(
      ReconditionActionType action)
    {
      int lDataSize = 4 + 1 + 4;
      lDataSize += ReconditionActionTypeMarshaller.SizeOf( action );
      ByteStream toSend = mConnectionHandler.Allocate(lDataSize);
      IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
      ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
      IntMarshaller.Encode( toSend.Writer, (int)FunctionID.PRINTDEVICE_RESET_RECONDITION_ACTION, mConnectionHandler );
      ReconditionActionTypeMarshaller.Encode(toSend.Writer, action, mConnectionHandler);

      ByteStream dataReceived = mConnectionHandler.Send(toSend, true);
      mConnectionHandler.Free(dataReceived);

      GC.KeepAlive(this); // Ensures that the object isn't garbage collected too early.
      return;
    }
  }
}
