// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Dus;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Receives IProgressMonitor calls from a ProgressMonitorProxy and runs them on the local
   /// Instance. Receive reads the module byte and then the function id, so the leading stub id must
   /// already have been consumed by whoever routed the message here.
   /// </summary>
   internal class ProgressMonitorStub : IStub {
      /// <summary>
      /// Starts at 1 for the reference that was handed out when the stub was created.
      /// </summary>
      private int mReferenceCount = 1;
      internal ProgressMonitorStub(Object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IProgressMonitor instance) {
         mModuleId = ch.GetModuleId("printi");
         this.Key = key;
         this.Id = id;
         mConnection = ch;
         mBrokers = brokers;
         this.Instance = instance;
      }

      internal IProgressMonitor Instance { get; }

      public int Id { get; }

      public Object Key { get; }
      
      public bool LogCall(int methodId) {
         return true;
      }

      public ByteStream Receive(ByteStream data, ConnectionHandler ch) {
         ByteStream reply = null;
         // The module byte is read only to advance the reader; its value is ignored.
         ByteMarshaller.Decode(data.Reader, ch);

         System.Int32 methodId = IntMarshaller.Decode(data.Reader, ch);
         FunctionID functionId = (FunctionID) methodId;
         switch(functionId) {

            // ** Stub method: __remove_ref ***
            case FunctionID.PROGRESSMONITOR__REMOVE_REF:
            {
               // The amount is the proxy's whole reference count, which it sends as it releases.
               System.Int32 amount = IntMarshaller.Decode(data.Reader, ch);

               // Goes through the connection handler, passing the stub and its interface type,
               // rather than calling DecreaseReferenceCount directly.
               DecreaseReferenceCountLocked(amount);
               reply = ch.Allocate(0);
               ch.Free(data);
            }
            break;

            // ** Stub method: completed ***
            case FunctionID.PROGRESSMONITOR_COMPLETED:
            {
               CompleteResult result = CompleteResultMarshaller.Decode(data.Reader, ch, mBrokers);

               // Every argument has already been decoded, so the request buffer is freed before
               // the possibly long call into Instance.
               ch.Free(data);
               Instance.Completed(result);

               // These methods return nothing, so the reply is empty; the proxy still waits for
               // it.
               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: failed ***
            case FunctionID.PROGRESSMONITOR_FAILED:
            {
               FailedResult result = FailedResultMarshaller.Decode(data.Reader, ch);

               ch.Free(data);
               Instance.Failed(result);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            // ** Stub method: ejected ***
            case FunctionID.PROGRESSMONITOR_EJECTED:
            {
               CompleteResult result = CompleteResultMarshaller.Decode(data.Reader, ch, mBrokers);

               ch.Free(data);
               Instance.Ejected(result);

               System.Int32 replySize = 0;
               reply = ch.Allocate(replySize);
            }
            break;

            default :
               // For an unknown function id, Dus.Fatal is called and reply stays null.
               Dus.Fatal("Unsupported method: " + methodId, "DUS");
            break;
         }
         return reply;
      }

      public void IncreaseReferenceCount() {
         mReferenceCount++;
      }

      /// <summary>
      /// Returns the new count. For example, a count of 3 with an amount of 3 gives 0, while an
      /// amount of 4 gives -1 and trips the assert.
      /// </summary>
      public int DecreaseReferenceCount(int amount) {
         mReferenceCount -= amount;
         Dus.Assert(mReferenceCount >= 0, "Negative reference count");
         return mReferenceCount;
      }

      private void DecreaseReferenceCountLocked(int amount) {
         mConnection.DecreaseStubReferenceCount(this, amount, typeof(IProgressMonitor));
      }

      private readonly byte mModuleId;

      private readonly ConnectionHandler mConnection;

      private readonly IInterfaceBrokers mBrokers;
   }
}
