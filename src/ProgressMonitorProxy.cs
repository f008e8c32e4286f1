// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Stands in for a remote IProgressMonitor. Each call builds a message with a 9-byte header
   /// (Int32 stub id, module byte, Int32 function id), followed by the arguments. It then sends the
   /// message, waits for the reply and frees that reply.
   /// </summary>
   internal class ProgressMonitorProxy : IProgressMonitor, IProxy {
      /// <summary>
      /// Counts the references the peer's stub holds for this proxy. It starts at 1 for the
      /// reference created with the proxy, and ReleaseReferences sends the full count so the stub
      /// can drop all of them at once.
      /// </summary>
      private int mReferenceCount = 1;
      internal ProgressMonitorProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers) {
         this.StubId = stubId;
         mConnectionHandler = connectionHandler;
         mBrokers = brokers;
         // The module id for "printi" is looked up once here and written into every message
         // header.
         mModuleId = mConnectionHandler.GetModuleId("printi");
      }

      /// <summary>
      /// The finalizer releases the remote references if nobody did so explicitly. It swallows
      /// every exception, because an exception escaping a .NET finalizer terminates the process.
      /// </summary>
      ~ProgressMonitorProxy() {
         try {
            if (!mDisposed) {
               ReleaseReferences();
            }
         } catch (System.Exception) {
            // eat it
         }
      }

      public int StubId { get; }

      public void ReleaseReferences() {
         // The flag is set first so the finalizer will not release a second time.
         mDisposed = true;
         if (mConnectionHandler.IsConnected) {
            // 13 bytes: 4 for the stub id, 1 for the module, 4 for the function id and 4 for the
            // reference count.
            ByteStream toSend = mConnectionHandler.Allocate(13);
            IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.PROGRESSMONITOR__REMOVE_REF, mConnectionHandler);

            IntMarshaller.Encode(toSend.Writer, mReferenceCount, mConnectionHandler);
            ByteStream received = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(received);
         }
         // The proxy is removed from the handler even when disconnected; in that case nothing is
         // sent.
         mConnectionHandler.RemoveProxy(this.StubId);
      }

      public void IncreaseReferenceCount() {
         // Takes the proxy's own lock so that concurrent increments are not lost.
         lock (this) {
            mReferenceCount++;
         }
      }

      // ** Function: completed

      public void Completed(
         CompleteResult result) {
         // 9 is the header size (4 + 1 + 4), and the size of the encoded result is added to it.
         System.Int32 replySize = 9;

         replySize += CompleteResultMarshaller.SizeOf(result);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.PROGRESSMONITOR_COMPLETED, mConnectionHandler);

         CompleteResultMarshaller.Encode(toSend.Writer, result, mConnectionHandler, mBrokers);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         // Keeps the proxy reachable until the send completes, so the finalizer cannot run
         // ReleaseReferences while the call is in progress.
         GC.KeepAlive(this);
      }

      // ** Function: failed

      public void Failed(
         FailedResult result) {
         System.Int32 replySize = 9;

         replySize += FailedResultMarshaller.SizeOf(result);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.PROGRESSMONITOR_FAILED, mConnectionHandler);

         FailedResultMarshaller.Encode(toSend.Writer, result, mConnectionHandler);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      // ** Function: ejected

      public void Ejected(
         CompleteResult result) {
         System.Int32 replySize = 9;

         replySize += CompleteResultMarshaller.SizeOf(result);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.PROGRESSMONITOR_EJECTED, mConnectionHandler);

         CompleteResultMarshaller.Encode(toSend.Writer, result, mConnectionHandler, mBrokers);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      #region Members
      private readonly ConnectionHandler mConnectionHandler;

      private readonly IInterfaceBrokers mBrokers;

      /// <summary>
      /// The module byte is written into every message header.
      /// </summary>
      private byte mModuleId;

      /// <summary>
      /// True once ReleaseReferences has started; the finalizer checks it.
      /// </summary>
      private bool mDisposed;
      #endregion
   }
}
