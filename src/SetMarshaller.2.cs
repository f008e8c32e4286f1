// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using System.IO;
   using Ixvera.Proglibs.Dus;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Moves an ISet as a 32-bit id. Sets live on the server, so the client sends back a proxy's
   /// stub id and the server creates or reuses a stub.
   /// </summary>
   public static class SetMarshaller {
      public static int SizeOf(
         ISet value) {
         return sizeof(System.Int32);
      }
      public static void Encode(
         BinaryWriter toSend,
         ISet set,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         // A client may only pass a set it received from the server. A non-proxy casts to null and
         // the write throws.
         if (!ch.IsServer) {
            IProxy proxy_set = set as IProxy;
            toSend.Write(proxy_set.StubId);
         } else {
            // The stub is keyed by the set object, so sending the same set twice reuses one id.
            IStub set_stub = ch.GetOrCreateStub(
            set,
            typeof(ISet),
            delegate(object key, int id, ConnectionHandler handler) {
               return brokers.PrintI.MakeSetStub(key, id, handler, brokers, set);
            });
            toSend.Write(set_stub.Id);
         }
      }
      public static ISet Decode(
         BinaryReader data,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         ISet set = null;
         System.Int32 setId = data.ReadInt32();
         // The client turns the server's id into a proxy, one per id.
         if (!ch.IsServer) {
            set = ch.GetOrCreateProxy(
            setId,
            delegate(int stubId, ConnectionHandler handler) {
               return brokers.PrintI.MakeSetProxy(stubId, handler, brokers);
            }
            ) as ISet;
         } else {
            // The server resolves the id to the stub it registered and returns the real set.
            IStub set_stub = ch.GetStub(
            setId);
            set = brokers.PrintI.GetSetInstance(set_stub);
         }
         return set;
      }
   }
}
