// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System.IO;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Sends ISheet references as Int32 ids, with the IsServer roles reversed from
   /// ProgressMonitorMarshaller: the server keeps real sheets behind stubs, and the non-server side
   /// holds proxies.
   /// </summary>
   public static class SheetMarshaller {
      public static int SizeOf(
         ISheet value) {
         // Always 4 bytes, because only the id is sent.
         return sizeof(System.Int32);
      }
      public static void Encode(
         BinaryWriter toSend,
         ISheet sheet,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         if (!ch.IsServer) {
            // Non-server side: the sheet must be a proxy; anything else becomes null and the next
            // line throws.
            IProxy proxy_sheet = sheet as IProxy;
            toSend.Write(proxy_sheet.StubId);
         } else {
            // Server side: finds or creates the stub keyed by the sheet object, building it
            // through the broker when needed, and sends the stub id.
            IStub sheet_stub = ch.GetOrCreateStub(
            sheet,
            typeof(ISheet),
            delegate(object key, int id, ConnectionHandler handler) {
               return brokers.PrintI.MakeSheetStub(key, id, handler, brokers, sheet);
            });
            toSend.Write(sheet_stub.Id);
         }
      }
      public static ISheet Decode(
         BinaryReader data,
         ConnectionHandler ch,
         IInterfaceBrokers brokers) {
         ISheet sheet = null;
         // The id is read before branching, since both roles need it.
         System.Int32 sheetId = data.ReadInt32();
         if (!ch.IsServer) {
            // Non-server side: finds the existing proxy for this id or has the broker make one.
            sheet = ch.GetOrCreateProxy(
            sheetId,
            delegate(int stubId, ConnectionHandler handler) {
               return brokers.PrintI.MakeSheetProxy(stubId, handler, brokers);
            }
            ) as ISheet;
         } else {
            IStub sheet_stub = ch.GetStub(
            sheetId);
            // Server side: maps the id to its stub and the stub to the real sheet.
            sheet = brokers.PrintI.GetSheetInstance(sheet_stub);
         }
         return sheet;
      }
   }
}
