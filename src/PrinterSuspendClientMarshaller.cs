namespace Ixvera.IFace.PrintI
{
    using System.IO;
    
    using Ixvera.Proglibs.Ipc2;


    /// <summary> Marshaller for IPrinterSuspendClient interface. </summary>
    public static class PrinterSuspendClientMarshaller
    {
        /// <summary>Get size of IPrinterSuspendClient on marshalled format</summary>
        /// <param name="value">Value to look at</param>
        /// <returns>Size of IPrinterSuspendClient value in marshalled format</returns>
        public static int SizeOf(IPrinterSuspendClient value) { return 
                4; // Stub id
        }

        /// <summary> Encodes the printerSuspendClient </summary>
        /// <param name="toSend">The destination stream</param>
        /// <param name="printerSuspendClient">The printerSuspendClient to transfer</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="brokers">Class holding all broker instances this connection is a part of</param>
        public static void Encode(BinaryWriter toSend, IPrinterSuspendClient printerSuspendClient, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The server side holds only proxies for suspend clients, so it sends back the
            // original stub id. A non-proxy value would make proxy null here.
            if (ch.IsServer) {

                IProxy proxy = printerSuspendClient as IProxy;
                toSend.Write(proxy.StubId);
            } else {

                // The client side registers its local object as a stub, reusing the existing stub
                // for the same object.
                IStub stub = ch.GetOrCreateStub(printerSuspendClient, typeof(IPrinterSuspendClient), (key, id, handler) =>
                    brokers.PrintI.MakePrinterSuspendClientStub(key, id, handler, brokers, printerSuspendClient));
                toSend.Write(stub.Id);
            }
        }

        /// <summary> Decodes a printerSuspendClient </summary>
        /// <param name="data">Data of a IPrinterSuspendClient value</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="brokers">Class holding all broker instances this connection is a part of</param>
        /// <returns>Return the printerSuspendClient</returns>
        public static IPrinterSuspendClient Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IPrinterSuspendClient printerSuspendClient = null;
            int stubId = data.ReadInt32();
            // The server side turns the id into a proxy, creating one the first time it sees that
            // id.
            if (ch.IsServer) {

                printerSuspendClient = ch.GetOrCreateProxy(stubId, (stubId1, handler) =>
                    brokers.PrintI.MakePrinterSuspendClientProxy(stubId1, handler, brokers)) as IPrinterSuspendClient;
            } else {

                // The client side receives ids of its own stubs and maps them back to the local
                // instance.
                IStub stub = ch.GetStub(stubId);
                printerSuspendClient = brokers.PrintI.GetPrinterSuspendClientInstance(stub);
            }

            return printerSuspendClient;
        }

     }
}
