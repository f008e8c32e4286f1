/**
 * Generated file; do not edit!
 *
 * Marshallers for the PrintDeviceClient type.
 * Most marshallers can be implemented as class PrintDeviceClientMarshaller : Marshaller<PrintDeviceClient> but
 *   because Marshaller does not support interface types nor using a IInterfaceBroker this was reworked to a type with (mostly) static methods.
 */
using System.IO;

using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  public static class PrintDeviceClientMarshaller
  {
    public static int SizeOf(IPrintDeviceClient value)
    {
      return 4;
    }

    public static void Encode(BinaryWriter toSend, IPrintDeviceClient printDeviceClient, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      if ( ch.IsServer )
      {
        IProxy lobjOtherSideStub = printDeviceClient as IProxy;
        toSend.Write( lobjOtherSideStub.StubId );
      }
      else
      {
        IStub lStub = ch.GetOrCreateStub( printDeviceClient, typeof(IPrintDeviceClient), ( key, id, handler ) => brokers.PrintI.MakePrintDeviceClientStub( key, id, handler, brokers, printDeviceClient ) );
        toSend.Write( lStub.Id );
      }
    }

    public static IPrintDeviceClient Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IPrintDeviceClient lobjObject = null;

      int lStubId = data.ReadInt32();
      if ( ch.IsServer )
      {
        lobjObject = ch.GetOrCreateProxy( lStubId, ( stubId, handler ) => brokers.PrintI.MakePrintDeviceClientProxy( stubId, handler, brokers ) ) as IPrintDeviceClient;
      }
      else
      {
        IStub lStub = ch.GetStub(lStubId);

        lobjObject = brokers.PrintI.GetPrintDeviceClientInstance(lStub);
      }
      return lobjObject;
    }
  }
}
