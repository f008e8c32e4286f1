// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Dus;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Receives ISet calls from the connection and runs them on the local Instance. Each case
   /// decodes its arguments in the same order the sender encoded them, frees the request, calls
   /// Instance and returns a reply. Only open_sheet sends data back.
   /// </summary>
   internal class SetStub : IStub {
      private int mReferenceCount = 1;
      internal SetStub(Object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISet instance) {
         mModuleId = ch.GetModuleId("printi");
         this.Key = key;
         this.Id = id;
         mConnection = ch;
         mBrokers = brokers;
         this.Instance = instance;
      }

      internal ISet Instance { get; }

      public int Id { get; }

      public Object Key { get; }
      
      public bool LogCall(int methodId) {
         return true;
      }

      public ByteStream Receive(ByteStream data, ConnectionHandler ch) {
         ByteStream reply = null;
         // Skips the module byte; the stub id was already consumed before Receive was called.
         ByteMarshaller.Decode(data.Reader, ch);

         System.Int32 methodId = IntMarshaller.Decode(data.Reader, ch);
         FunctionID functionId = (FunctionID) methodId;
         switch(functionId) {

            // ** Stub method: __remove_ref ***
            case FunctionID.SET__REMOVE_REF:
            {
               // The amount is the reference count sent by the releasing proxy.
               System.Int32 amount = IntMarshaller.Decode(data.Reader, ch);

               // The reply for a release is empty, but it is still allocated so the sender's wait
               // completes.
               DecreaseReferenceCountLocked(amount);
               reply = ch.Allocate(0);
               ch.Free(data);
            }
            break;

            // ** Stub method: update_settings ***
            case FunctionID.SET_UPDATE_SETTINGS:
            {
               // This decoder takes the brokers, unlike the string and enum-like decoders below.
               SetAttributes attribs = SetAttributesMarshaller.Decode(data.Reader, ch, mBrokers);

               ch.Free(data);
               Instance.UpdateSettings(attribs);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: clear_output ***
            case FunctionID.SET_CLEAR_OUTPUT:
            {
               System.String location = StringMarshaller.Decode(data.Reader, ch);

               // The monitor arrives as an id. On the server it resolves to a proxy that calls
               // back to the peer, and elsewhere it resolves to the local instance behind a stub.
               IProgressMonitor monitor = ProgressMonitorMarshaller.Decode(data.Reader, ch, mBrokers);

               // All arguments have been read at this point, so the request buffer can be released
               // before Instance runs.
               ch.Free(data);
               Instance.ClearOutput(location, monitor);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: open_sheet ***
            case FunctionID.SET_OPEN_SHEET:
            {
               // Wire order is monitor, then sheet attributes, then media. Decoding in any other
               // order would misread the stream.
               IProgressMonitor monitor = ProgressMonitorMarshaller.Decode(data.Reader, ch, mBrokers);

               SheetAttributes attribs = SheetAttributesMarshaller.Decode(data.Reader, ch, mBrokers);

               MediaAttributes media = MediaAttributesMarshaller.Decode(data.Reader, ch, mBrokers);

               ch.Free(data);
               // The returned sheet is sent back to the caller as a reference id, not as data.
               ISheet sheetResult = Instance.OpenSheet(monitor, attribs, media);

               System.Int32 replySize = 0;
               // The reply is sized before allocation: 0 + 4 bytes for the sheet id.
               replySize += SheetMarshaller.SizeOf(sheetResult);
               reply = ch.Allocate(replySize);

               // On the server, SheetMarshaller creates or reuses a stub for the returned sheet
               // and writes its id, so the caller receives a proxy.
               SheetMarshaller.Encode(reply.Writer, sheetResult, ch, mBrokers);
            }
            break;

            // ** Stub method: close ***
            case FunctionID.SET_CLOSE:
            {
               IProgressMonitor monitor = ProgressMonitorMarshaller.Decode(data.Reader, ch, mBrokers);

               // Wire order for close is monitor, then delimiter, then eject mode.
               SetDelimiter delimiter = SetDelimiterMarshaller.Decode(data.Reader, ch);

               StackEject mode = StackEjectMarshaller.Decode(data.Reader, ch);

               ch.Free(data);
               Instance.Close(monitor, delimiter, mode);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: cancel ***
            case FunctionID.SET_CANCEL:
            {
               IProgressMonitor monitor = ProgressMonitorMarshaller.Decode(data.Reader, ch, mBrokers);

               // The boolean follows the monitor in the request.
               System.Boolean jobDeleted = BoolMarshaller.Decode(data.Reader, ch);

               ch.Free(data);
               Instance.Cancel(monitor, jobDeleted);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            default :
               // For an unknown function id, Dus.Fatal is called and null is returned as the
               // reply.
               Dus.Fatal("Unsupported method: " + methodId, "DUS");
            break;
         }
         return reply;
      }

      public void IncreaseReferenceCount() {
         mReferenceCount++;
      }

      /// <summary>
      /// Returns the remaining count after subtracting; going below zero fails the assert.
      /// </summary>
      public int DecreaseReferenceCount(int amount) {
         mReferenceCount -= amount;
         Dus.Assert(mReferenceCount >= 0, "Negative reference count");
         return mReferenceCount;
      }

      private void DecreaseReferenceCountLocked(int amount) {
         // Hands the stub and the ISet type to the connection, which performs the decrement.
         mConnection.DecreaseStubReferenceCount(this, amount, typeof(ISet));
      }

      private readonly byte mModuleId;

      private readonly ConnectionHandler mConnection;

      private readonly IInterfaceBrokers mBrokers;
   }
}
