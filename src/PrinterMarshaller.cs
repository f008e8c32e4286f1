namespace Ixvera.IFace.PrintI
{
    using System.IO;
    
    using Ixvera.Proglibs.Ipc2;


    /// <summary> Marshaller for IPrinter interface. </summary>
    public static class PrinterMarshaller
    {
        /// <summary>Get size of IPrinter on marshalled format</summary>
        /// <param name="value">Value to look at</param>
        /// <returns>Size of IPrinter value in marshalled format</returns>
        public static int SizeOf(IPrinter value) { return 
                4; // Stub id
        }

        /// <summary> Encodes the printer </summary>
        /// <param name="toSend">The destination stream</param>
        /// <param name="printer">The printer to transfer</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="brokers">Class holding all broker instances this connection is a part of</param>
        public static void Encode(BinaryWriter toSend, IPrinter printer, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The roles are mirrored from the suspend client: printers live on the server. The
            // client sends back the stub id of a proxy it holds, and the server registers its
            // printer as a stub.
            if (!ch.IsServer) {

                IProxy proxy = printer as IProxy;
                toSend.Write(proxy.StubId);
            } else {

                // The same printer object reuses its existing stub, so repeated sends keep one id.
                IStub stub = ch.GetOrCreateStub(printer, typeof(IPrinter), (key, id, handler) =>
                    brokers.PrintI.MakePrinterStub(key, id, handler, brokers, printer));
                toSend.Write(stub.Id);
            }
        }

        /// <summary> Decodes a printer </summary>
        /// <param name="data">Data of a IPrinter value</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="brokers">Class holding all broker instances this connection is a part of</param>
        /// <returns>Return the printer</returns>
        public static IPrinter Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IPrinter printer = null;
            int stubId = data.ReadInt32();
            // The client creates or reuses a proxy for the id. The server resolves the id to its
            // own printer instance.
            if (!ch.IsServer) {

                printer = ch.GetOrCreateProxy(stubId, (stubId1, handler) =>
                    brokers.PrintI.MakePrinterProxy(stubId1, handler, brokers)) as IPrinter;
            } else {

                // The id must name a stub created earlier on this connection.
                IStub stub = ch.GetStub(stubId);
                printer = brokers.PrintI.GetPrinterInstance(stub);
            }

            return printer;
        }

     }
}
