/**
 * Generated file; do not edit!
 *
 * Stub that can be used by implementations to create an IPC transparant server product.
 */

using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  internal class PrintDeviceStub : IStub
  {
    private readonly byte                  mModuleId;
    internal IPrintDevice       Instance { get; }
    public int                  Id { get; }
    public object               Key { get; }
    private readonly ConnectionHandler     mConnection;
    private readonly IInterfaceBrokers     mBrokers;
    private int                            mReferenceCount = 1;
    /**
    * Represents the server version, this version should be the same
    * between server and clients. Otherwise a client could try to make
    * an IPC-call to a 'new' function that doesn't exist in the 'old'
    * server. Thow a fatal when function is called.
    */
    private const string SERVER_VERSION    = "4.0.0";

    internal PrintDeviceStub( object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrintDevice instance )
    {
      mModuleId = ch.GetModuleId("printi");
      Key = key;
      Id = id;
      mConnection = ch;
      mBrokers = brokers;
      Instance = instance;
    }

    public bool LogCall(int methodId)
    {
      return true;
    }

    public ByteStream Receive(ByteStream data, ConnectionHandler ch)
    {
      ByteStream lResult = null;

      ByteMarshaller.Decode( data.Reader, ch );
      int lFunctionId = IntMarshaller.Decode( data.Reader, ch );
      switch ((FunctionID)lFunctionId)
      {
        case FunctionID.PRINTDEVICE__CONNECT:
          {
            int dataToSendSize = 0;
            dataToSendSize += PrintDeviceMarshaller.SizeOf(Instance);
            dataToSendSize += StringMarshaller.SizeOf(SERVER_VERSION);
            lResult = ch.Allocate(dataToSendSize);
            ch.Free(data);
            PrintDeviceMarshaller.Encode(lResult.Writer, Instance, ch, mBrokers);
            StringMarshaller.Encode(lResult.Writer, SERVER_VERSION, ch);
          }
          break;

        case FunctionID.PRINTDEVICE__REMOVE_REF:
          {
            int amount = IntMarshaller.Decode( data.Reader, ch);
            DecreaseReferenceCountLocked(amount); // Locked when decreasing amount

            lResult = ch.Allocate(0);
            ch.Free(data);
          }
          break;

        case FunctionID.PRINTDEVICE_REGISTER_CLIENT:
          {
            IPrintDeviceClient client = PrintDeviceClientMarshaller.Decode(data.Reader, ch, mBrokers);
            ch.Free(data);

            IPrinter funcReturnValue = Instance.RegisterClient(client);

            int replySize = 0;
            replySize += PrinterMarshaller.SizeOf(funcReturnValue);
            lResult = ch.Allocate(replySize);
            PrinterMarshaller.Encode(lResult.Writer, funcReturnValue, ch, mBrokers);
          }
          break;
        case FunctionID.PRINTDEVICE_UNREGISTER_CLIENT:
          {
            IPrintDeviceClient client = PrintDeviceClientMarshaller.Decode(data.Reader, ch, mBrokers);
            ch.Free(data);

            Instance.UnregisterClient(client);

            int replySize = 0;
            lResult = ch.Allocate(replySize);
          }
          break;
        case FunctionID.PRINTDEVICE_REGISTER_SUSPEND_CLIENT:
          {
            IPrinterSuspendClient client = PrinterSuspendClientMarshaller.Decode(data.Reader, ch, mBrokers);
            ch.Free(data);

            Instance.RegisterSuspendClient(client);

            int replySize = 0;
            lResult = ch.Allocate(replySize);
          }
          break;
        case FunctionID.PRINTDEVICE_UNREGISTER_SUSPEND_CLIENT:
          {
            IPrinterSuspendClient client = PrinterSuspendClientMarshaller.Decode(data.Reader, ch, mBrokers);
            ch.Free(data);

            Instance.UnregisterSuspendClient(client);

            int replySize = 0;
            lResult = ch.Allocate(replySize);
          }
          break;
        case FunctionID.PRINTDEVICE_RESET_RECONDITION_ACTION:
          {
            ReconditionActionType action = ReconditionActionTypeMarshaller.Decode(data.Reader, ch);
            ch.Free(data);

            Instance.ResetReconditionAction(action);

            int replySize = 0;
            lResult = ch.Allocate(replySize);
          }
          break;

        default:
          Dus.Fatal("Unsupported method: " + lFunctionId);
          break;
      }

      return lResult;
    }

    public void IncreaseReferenceCount()
    {
      mReferenceCount++;
    }

    public int DecreaseReferenceCount(int amount)
    {
      mReferenceCount -= amount;
      Dus.Assert(mReferenceCount >= 0, "Negative reference count");
      return mReferenceCount;
    }

    private void DecreaseReferenceCountLocked(int amount)
    {
      mConnection.DecreaseStubReferenceCount(this, amount, typeof(IPrintDevice) );
    }
  }
}
