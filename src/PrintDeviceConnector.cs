/**
 * Interface Broker connector class for PrintDevice.
 *
 * Generated file; do not edit!
 *
 * Change the body of this class to reflect your special connection strategy.
 * If no special strategy is needed, only modify the Connect and CONNECT_NAME
 * field below.
 */
using System.Collections.Generic;

using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.PrintI
{
  public class PrintDeviceConnector : Connector
  {
    public static void RegisterServer(
        IPrintDevice instance)
    {
      RegisterServerUsingBrokers(
        instance, false, new InterfaceBrokers() );
    }

    public static void RegisterServer(
        IPrintDevice instance
      , bool allowRemote)
    {
      RegisterServerUsingBrokers(
        instance, allowRemote, new InterfaceBrokers() );
    }

    public static void RegisterServerUsingBrokers(
        IPrintDevice instance
      , IInterfaceBrokers brokers)
    {
      RegisterServerUsingBrokers(
        instance, false, brokers );
    }

    public static void RegisterServerUsingBrokers(
        IPrintDevice instance
      , bool allowRemote
      , IInterfaceBrokers brokers)
    {
      sInstance.SetProtocolChksum(
        "BD2C419DADE8D826E1A347CE67FAEF20" );
      List<string> lImportedModules = new List<string>();
      lImportedModules.Add( "printi" );
      lImportedModules.Add( "enginesettings" );
      lImportedModules.Add( "devicecontrol" );
      lImportedModules.Add( "renderobjects" );
      sInstance.RegisterServerImpl(
        CONNECT_NAME, allowRemote, typeof(IPrintDevice), instance,
          ( key, id, ch ) =>
            brokers.PrintI.MakePrintDeviceStub(
              key, id, ch, brokers, instance ),
          lImportedModules );
    }

    public static void UnregisterServer()
    {
      sInstance.UnregisterServerImpl();
    }

    public static IPrintDevice Connect()
    {
      return ConnectUsingBrokers( null, new InterfaceBrokers() );
    }

    public static IPrintDevice Connect(string host)
    {
      return ConnectUsingBrokers( host, new InterfaceBrokers() );
    }

    public static IPrintDevice ConnectUsingBrokers(
        IInterfaceBrokers brokers)
    {
      return ConnectUsingBrokers( null, brokers );
    }

    public static IPrintDevice ConnectUsingBrokers(string host, IInterfaceBrokers brokers)
    {
      List<string> lImportedModules = new List<string>();
      lImportedModules.Add( "printi" );
      lImportedModules.Add( "enginesettings" );
      lImportedModules.Add( "devicecontrol" );
      lImportedModules.Add( "renderobjects" );
      ConnectionHandler lPrimusCH = sInstance.ConnectImpl(
          CONNECT_NAME, host, lImportedModules );

      ByteStream toSendConnect = lPrimusCH.Allocate( 4 + 1 + 4 );
      IntMarshaller.Encode( toSendConnect.Writer, 0, lPrimusCH );
      ByteMarshaller.Encode( toSendConnect.Writer, 0, lPrimusCH );
      IntMarshaller.Encode( toSendConnect.Writer, (int)FunctionID.PRINTDEVICE__CONNECT, lPrimusCH );
      ByteStream lReceivedBytes = lPrimusCH.Send(
        toSendConnect, true);

      IPrintDevice toReturn = PrintDeviceMarshaller.Decode(
        lReceivedBytes.Reader, lPrimusCH, brokers );
      string lImplVersion = StringMarshaller.Decode( lReceivedBytes.Reader, lPrimusCH );
      lPrimusCH.Free( lReceivedBytes );

      Dus.Assert( lImplVersion == CLIENT_VERSION,
        "Server version differs from client version (" + lImplVersion + " != " + CLIENT_VERSION + ")" );

      return toReturn;
    }

    public static void Disconnect(IPrintDevice connectorProxy)
    {
      sInstance.DisconnectImpl(
        (connectorProxy as PrintDeviceProxy).GetConnectionHandler() );
    }

    private static PrintDeviceConnector sInstance = new PrintDeviceConnector();

    private const string CONNECT_NAME      = "PRINTI";

    /**
    * Represents the interface version, this version should be the same
    * between server and clients. Otherwise a client could try to make
    * an IPC-call to a 'new' function that doesn't exist in the 'old'
    * server. Throw a assert when these versions don't match.
    */
    private const string CLIENT_VERSION    = "4.0.0";
  }
}
