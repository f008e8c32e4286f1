// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Client-side ISet. Each call is one blocking message to the matching stub on the server.
   /// </summary>
   internal class SetProxy : ISet, IProxy {
      /// <summary>
      /// Counts how many times the same remote set was handed to this side; the whole count is
      /// returned at release.
      /// </summary>
      private int mReferenceCount = 1;
      internal SetProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers) {
         this.StubId = stubId;
         mConnectionHandler = connectionHandler;
         mBrokers = brokers;
         mModuleId = mConnectionHandler.GetModuleId("printi");
      }

      /// <summary>
      /// The finalizer returns the references if the owner never did. Exceptions are swallowed
      /// because a throw on the finalizer thread would end the process.
      /// </summary>
      ~SetProxy() {
         try {
            if (!mDisposed) {
               ReleaseReferences();
            }
         } catch (System.Exception) {
            // eat it
         }
      }

      public int StubId { get; }

      /// <summary>
      /// Sent as stub id (4), module (1), method (4) and count (4), 13 bytes in all. It is marked
      /// disposed first so the finalizer does not send a second release.
      /// </summary>
      public void ReleaseReferences() {
         mDisposed = true;
         // When the connection is gone only the local proxy entry is removed.
         if (mConnectionHandler.IsConnected) {
            ByteStream toSend = mConnectionHandler.Allocate(13);
            IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET__REMOVE_REF, mConnectionHandler);

            IntMarshaller.Encode(toSend.Writer, mReferenceCount, mConnectionHandler);
            // The reply carries no data and is freed at once.
            ByteStream received = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(received);
         }
         mConnectionHandler.RemoveProxy(this.StubId);
      }

      /// <summary>
      /// Locked because the finalizer thread may read the count at the same time.
      /// </summary>
      public void IncreaseReferenceCount() {
         lock (this) {
            mReferenceCount++;
         }
      }

      // ** Function: update_settings

      public void UpdateSettings(
         SetAttributes attribs) {
         System.Int32 replySize = 0;

         // Header of 9 bytes: stub id 4, module byte 1, method id 4.
         replySize = 9;

         replySize += SetAttributesMarshaller.SizeOf(attribs);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET_UPDATE_SETTINGS, mConnectionHandler);

         SetAttributesMarshaller.Encode(toSend.Writer, attribs, mConnectionHandler, mBrokers);
         // Blocks until the stub replies, so the engine has applied the settings on return.
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         // Keeps the proxy alive until the reply arrives so the finalizer cannot release the
         // remote reference mid-call.
         GC.KeepAlive(this);
      }

      // ** Function: clear_output

      public void ClearOutput(
         System.String out_port,
         IProgressMonitor monitor) {
         System.Int32 replySize = 0;

         replySize = 9;

         replySize += StringMarshaller.SizeOf(out_port);
         // The monitor costs four bytes, since only its stub id is sent.
         replySize += ProgressMonitorMarshaller.SizeOf(monitor);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET_CLEAR_OUTPUT, mConnectionHandler);

         StringMarshaller.Encode(toSend.Writer, out_port, mConnectionHandler);

         // This registers a client stub for the monitor so the engine can call back later.
         ProgressMonitorMarshaller.Encode(toSend.Writer, monitor, mConnectionHandler, mBrokers);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      // ** Function: open_sheet

      public ISheet OpenSheet(
         IProgressMonitor monitor,
         SheetAttributes attribs,
         MediaAttributes media) {
         System.Int32 replySize = 0;

         replySize = 9;
         replySize += ProgressMonitorMarshaller.SizeOf(monitor);

         replySize += SheetAttributesMarshaller.SizeOf(attribs);

         replySize += MediaAttributesMarshaller.SizeOf(media);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET_OPEN_SHEET, mConnectionHandler);

         ProgressMonitorMarshaller.Encode(toSend.Writer, monitor, mConnectionHandler, mBrokers);
         SheetAttributesMarshaller.Encode(toSend.Writer, attribs, mConnectionHandler, mBrokers);
         MediaAttributesMarshaller.Encode(toSend.Writer, media, mConnectionHandler, mBrokers);
         // The reply holds the new sheet's id, turned into a SheetProxy by Decode.
         ByteStream received = mConnectionHandler.Send(toSend, true);
         // The reply is freed even if decoding throws.
         try {
            ISheet returnValue = SheetMarshaller.Decode(received.Reader, mConnectionHandler, mBrokers);

            return returnValue;
         }
         finally {
            mConnectionHandler.Free(received);
         }
      }

      // ** Function: close

      public void Close(
         IProgressMonitor monitor,
         SetDelimiter delimiter,
         StackEject mode) {
         System.Int32 replySize = 0;

         // Header of 9 bytes, then monitor, delimiter and eject mode in the order SetStub reads
         // them.
         replySize = 9;
         replySize += ProgressMonitorMarshaller.SizeOf(monitor);

         replySize += SetDelimiterMarshaller.SizeOf(delimiter);

         replySize += StackEjectMarshaller.SizeOf(mode);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET_CLOSE, mConnectionHandler);

         ProgressMonitorMarshaller.Encode(toSend.Writer, monitor, mConnectionHandler, mBrokers);
         SetDelimiterMarshaller.Encode(toSend.Writer, delimiter, mConnectionHandler);
         StackEjectMarshaller.Encode(toSend.Writer, mode, mConnectionHandler);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      // ** Function: cancel

      public void Cancel(
         IProgressMonitor monitor,
         bool remove_all) {
         System.Int32 replySize = 0;

         replySize = 9;
         replySize += ProgressMonitorMarshaller.SizeOf(monitor);

         // The encoding order below must match the decode order in SetStub.
         replySize += BoolMarshaller.SizeOf(remove_all);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SET_CANCEL, mConnectionHandler);

         ProgressMonitorMarshaller.Encode(toSend.Writer, monitor, mConnectionHandler, mBrokers);
         BoolMarshaller.Encode(toSend.Writer, remove_all, mConnectionHandler);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      #region Members
      private readonly ConnectionHandler mConnectionHandler;

      private readonly IInterfaceBrokers mBrokers;

      private byte mModuleId;

      private bool mDisposed;
      #endregion
   }
}
