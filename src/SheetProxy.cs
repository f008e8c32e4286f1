// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   using System;
   using Ixvera.Proglibs.Ipc2;
   /// <summary>
   /// Stands in for a remote ISheet. Each call writes a 9-byte header (stub id, module byte,
   /// function id) and then its arguments, sends the message synchronously and frees the empty
   /// reply.
   /// </summary>
   internal class SheetProxy : ISheet, IProxy {
      /// <summary>
      /// Starts at 1 for the reference obtained when the proxy was created. Each
      /// IncreaseReferenceCount adds one, and the total is sent on release.
      /// </summary>
      private int mReferenceCount = 1;
      internal SheetProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers) {
         this.StubId = stubId;
         mConnectionHandler = connectionHandler;
         mBrokers = brokers;
         // Looks up the "printi" module byte once for use in every header.
         mModuleId = mConnectionHandler.GetModuleId("printi");
      }

      /// <summary>
      /// Releases the remote references during finalization if that was not already done. All
      /// exceptions are swallowed, because one escaping a finalizer would terminate the process.
      /// </summary>
      ~SheetProxy() {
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
         // Marked first so that a later finalizer run skips the release.
         mDisposed = true;
         if (mConnectionHandler.IsConnected) {
            // 13 bytes = 4 stub id + 1 module + 4 function id + 4 reference count.
            ByteStream toSend = mConnectionHandler.Allocate(13);
            IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SHEET__REMOVE_REF, mConnectionHandler);

            // Sends the accumulated count. For example, after two increases it sends 3, so the
            // stub drops all three references in one message.
            IntMarshaller.Encode(toSend.Writer, mReferenceCount, mConnectionHandler);
            ByteStream received = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(received);
         }
         // Runs whether or not a message was sent, so the handler no longer maps this stub id to
         // the proxy.
         mConnectionHandler.RemoveProxy(this.StubId);
      }

      public void IncreaseReferenceCount() {
         // The lock keeps concurrent increments from losing updates.
         lock (this) {
            mReferenceCount++;
         }
      }

      // ** Function: add_front_side

      public void AddFrontSide(
         PageAttributes attributes) {
         // The 9-byte header is followed by the encoded page attributes.
         System.Int32 replySize = 9;

         replySize += PageAttributesMarshaller.SizeOf(attributes);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SHEET_ADD_FRONT_SIDE, mConnectionHandler);

         PageAttributesMarshaller.Encode(toSend.Writer, attributes, mConnectionHandler, mBrokers);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         // Prevents collection, and therefore finalization and release, before the send above has
         // finished.
         GC.KeepAlive(this);
      }

      // ** Function: add_back_side

      public void AddBackSide(
         PageAttributes attributes) {
         System.Int32 replySize = 9;

         replySize += PageAttributesMarshaller.SizeOf(attributes);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SHEET_ADD_BACK_SIDE, mConnectionHandler);

         PageAttributesMarshaller.Encode(toSend.Writer, attributes, mConnectionHandler, mBrokers);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         GC.KeepAlive(this);
      }

      // ** Function: close

      public void Close(
         bool last) {
         System.Int32 replySize = 9;

         // The header size plus the size of the encoded boolean.
         replySize += BoolMarshaller.SizeOf(last);
         ByteStream toSend = mConnectionHandler.Allocate(replySize);

         IntMarshaller.Encode(toSend.Writer, this.StubId, mConnectionHandler);

         ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);

         IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SHEET_CLOSE, mConnectionHandler);

         BoolMarshaller.Encode(toSend.Writer, last, mConnectionHandler);
         ByteStream received = mConnectionHandler.Send(toSend, true);
         mConnectionHandler.Free(received);
         // Keeps the proxy alive through the call, as in the other methods.
         GC.KeepAlive(this);
      }

      #region Members
      private readonly ConnectionHandler mConnectionHandler;

      private readonly IInterfaceBrokers mBrokers;

      /// <summary>
      /// The module byte placed in each message header.
      /// </summary>
      private byte mModuleId;

      /// <summary>
      /// Set by ReleaseReferences and checked by the finalizer.
      /// </summary>
      private bool mDisposed;
      #endregion
   }
}
