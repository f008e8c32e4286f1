// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Dus;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Runs ISheet calls that arrive from a SheetProxy on the local Instance. Receive expects the
   /// stub id to have been read already, and then reads the module byte and the function id.
   /// </summary>
   internal class SheetStub : IStub {
      /// <summary>
      /// Starts at 1 for the reference handed out when the stub was created.
      /// </summary>
      private int mReferenceCount = 1;
      internal SheetStub(Object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISheet instance) {
         mModuleId = ch.GetModuleId("printi");
         this.Key = key;
         this.Id = id;
         mConnection = ch;
         mBrokers = brokers;
         this.Instance = instance;
      }

      internal ISheet Instance { get; }

      public int Id { get; }

      public Object Key { get; }
      
      public bool LogCall(int methodId) {
         return true;
      }

      public ByteStream Receive(ByteStream data, ConnectionHandler ch) {
         ByteStream reply = null;
         // The module byte is read and discarded to reach the function id.
         ByteMarshaller.Decode(data.Reader, ch);

         System.Int32 methodId = IntMarshaller.Decode(data.Reader, ch);
         FunctionID functionId = (FunctionID) methodId;
         switch(functionId) {

            // ** Stub method: __remove_ref ***
            case FunctionID.SHEET__REMOVE_REF:
            {
               // Number of references the releasing proxy is giving up.
               System.Int32 amount = IntMarshaller.Decode(data.Reader, ch);

               // The decrement goes through the connection, which is given this stub and the
               // ISheet type.
               DecreaseReferenceCountLocked(amount);
               reply = ch.Allocate(0);
               ch.Free(data);
            }
            break;

            // ** Stub method: add_front_side ***
            case FunctionID.SHEET_ADD_FRONT_SIDE:
            {
               PageAttributes attributes = PageAttributesMarshaller.Decode(data.Reader, ch, mBrokers);

               // The attributes are fully decoded, so the request buffer is freed before the call.
               ch.Free(data);
               Instance.AddFrontSide(attributes);

               // Void method: the empty reply only signals completion to the waiting proxy.
               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: add_back_side ***
            case FunctionID.SHEET_ADD_BACK_SIDE:
            {
               PageAttributes attributes = PageAttributesMarshaller.Decode(data.Reader, ch, mBrokers);

               ch.Free(data);
               Instance.AddBackSide(attributes);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: close ***
            case FunctionID.SHEET_CLOSE:
            {
               // A single boolean argument follows the function id.
               System.Boolean last = BoolMarshaller.Decode(data.Reader, ch);

               ch.Free(data);
               Instance.Close(last);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            default :
               // For any unrecognised function id, Dus.Fatal is called and the reply remains null.
               Dus.Fatal("Unsupported method: " + methodId, "DUS");
            break;
         }
         return reply;
      }

      public void IncreaseReferenceCount() {
         mReferenceCount++;
      }

      /// <summary>
      /// Subtracts and returns the new count; a negative result trips the assert. For example, a
      /// count of 2 with an amount of 3 gives -1.
      /// </summary>
      public int DecreaseReferenceCount(int amount) {
         mReferenceCount -= amount;
         Dus.Assert(mReferenceCount >= 0, "Negative reference count");
         return mReferenceCount;
      }

      private void DecreaseReferenceCountLocked(int amount) {
         // Passes this stub and the ISheet type on to the connection handler.
         mConnection.DecreaseStubReferenceCount(this, amount, typeof(ISheet));
      }

      private readonly byte mModuleId;

      private readonly ConnectionHandler mConnection;

      private readonly IInterfaceBrokers mBrokers;
   }
}
