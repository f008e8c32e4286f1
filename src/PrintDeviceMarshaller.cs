/**
 * Generated file; do not edit!
 *
 * Marshallers for the PrintDevice type.
 * Most marshallers can be implemented as class PrintDeviceMarshaller : Marshaller<PrintDevice> but
 * because Marshaller does not support interface types nor using a IInterfaceBroker this was
 * reworked to a type with (mostly) static methods.
 */
using System.IO;

using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  public static class PrintDeviceMarshaller
  {
    public static int SizeOf(IPrintDevice value)
    {
      return 4;
    }

    public static void Encode(BinaryWriter toSend, IPrintDevice printDevice, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      if ( !ch.IsServer )
      {
        IProxy lobjOtherSideStub = printDevice as IProxy;
        toSend.Write( lobjOtherSideStub.StubId );
      }
      else
      {
        IStub lStub = ch.GetOrCreateStub( printDevice, typeof(IPrintDevice),
                                                           ( key, id, handler ) => brokers.PrintI.MakePrintDeviceStub( key, id, handler, brokers, printDevice ) );
        toSend.Write( lStub.Id );
      }
    }

    public static IPrintDevice Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IPrintDevice lobjObject = null;

      int lStubId = data.ReadInt32();
      if ( !ch.IsServer )
      {
        lobjObject = ch.GetOrCreateProxy( lStubId, ( stubId, handler ) => brokers.PrintI.MakePrintDeviceProxy( stubId, handler, brokers ) ) as IPrintDevice;
      }
      else
      {
        IStub lStub = ch.GetStub(lStubId);

        lobjObject = brokers.PrintI.GetPrintDeviceInstance(lStub);
      }
      return lobjObject;
    }
  }
}
