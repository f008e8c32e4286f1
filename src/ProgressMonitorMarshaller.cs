// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System.IO;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Sends IProgressMonitor references as a single Int32 id, and ch.IsServer sets the direction.
   /// The server side always holds proxies for these monitors, while the non-server side keeps the
   /// real objects behind stubs. Encode and Decode are mirror images of each other, so an id
   /// written by one side resolves on the other.
   /// </summary>
   public static class ProgressMonitorMarshaller {
      public static int SizeOf(
         IProgressMonitor value) {
         // Only the 4-byte id goes on the wire, so the size never depends on the monitor itself.
         return sizeof(System.Int32);
      }
      public static void Encode(
         BinaryWriter toSend,
         IProgressMonitor progressMonitor,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         if (ch.IsServer) {
            // On the server the monitor must be a proxy; any other object makes the `as` cast
            // yield null and the next line throws.
            IProxy proxy_progressMonitor = progressMonitor as IProxy;
            toSend.Write(proxy_progressMonitor.StubId);
         } else {
            // Looks up the stub by the monitor object and registers it under IProgressMonitor; the
            // delegate builds the stub through the broker when the handler requests a new one.
            IStub progressMonitor_stub = ch.GetOrCreateStub(
            progressMonitor,
            typeof(IProgressMonitor),
            delegate(object key, int id, ConnectionHandler handler) {
               return brokers.PrintI.MakeProgressMonitorStub(key, id, handler, brokers, progressMonitor);
            });
            toSend.Write(progressMonitor_stub.Id);
         }
      }
      public static IProgressMonitor Decode(
         BinaryReader data,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         IProgressMonitor progressMonitor = null;
         // The id is read before the branch because both sides need it.
         System.Int32 progressMonitorId = data.ReadInt32();
         if (ch.IsServer) {
            progressMonitor = ch.GetOrCreateProxy(
            progressMonitorId,
            delegate(int stubId, ConnectionHandler handler) {
               return brokers.PrintI.MakeProgressMonitorProxy(stubId, handler, brokers);
            }
            ) as IProgressMonitor;
         } else {
            // Non-server side: the id names one of its own stubs, and the broker maps that stub
            // back to the real monitor instance.
            IStub progressMonitor_stub = ch.GetStub(
            progressMonitorId);
            progressMonitor = brokers.PrintI.GetProgressMonitorInstance(progressMonitor_stub);
         }
         return progressMonitor;
      }
   }
}
