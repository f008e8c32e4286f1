namespace Ixvera.IFace.PrintI
{
    using  System;
    using  System.Collections.Generic;    
    
    using Ixvera.Proglibs.Ipc2;



    /// <summary>
    /// Proxy for a suspend client. It forwards list-change notifications to a stub in the other
    /// process.
    /// </summary>
    internal class PrinterSuspendClientProxy : IPrinterSuspendClient, IProxy
    {
        /// <summary> Identifies the corresponding stub. </summary>
        public int StubId { get; private set;}
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler = null;
        private readonly IInterfaceBrokers mBrokers;
        private byte mModuleId;

        /// <summary>
        /// Constructor for proxy
        /// </summary>
        /// <param name="stubId">The id of the stub on the server </param>
        /// <param name="connectionHandler">Connection handler</param>
        /// <param name="brokers">Class holding all broker instances this connection is a part of</param>
        internal PrinterSuspendClientProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId("printi");
        }

        /// <summary>
        /// The finalizer sends the release if it was not already sent, and ignores failures from a
        /// peer that has quit.
        /// </summary>
        ~PrinterSuspendClientProxy()
        {
            try {
                if (!this.mDisposed) {
                    ReleaseReferences();
                }
            } catch (Exception) {
                // Nothing we can do now, the call might fail due to the other 
                // side app already quit
            }
        }
        #region Releasing of references to classes on server
        /// <summary>
        /// Starts at 1 for the creating reference and is sent in full on release.
        /// </summary>
        private int mReferenceCount = 1;

        /// <summary>
        /// Releases reference to corresponding server stub.
        /// </summary>
        public void ReleaseReferences()
        {
            // Marked as disposed first, so the finalizer never repeats the release.
            mDisposed = true;
            if (mConnectionHandler.IsConnected) {
                // Function id 15 is this interface's remove-reference id, which is different from
                // the device client's 7.
                ByteStream bytestream = mConnectionHandler.Allocate(4 + 1 + 4 + 4); // StubId + Module + FunctionId + reference count
                IntMarshaller.Encode(bytestream.Writer, StubId, mConnectionHandler);
                ByteMarshaller.Encode(bytestream.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(bytestream.Writer, (int)FunctionID.PRINTERSUSPENDCLIENT__REMOVE_REF, mConnectionHandler);
                IntMarshaller.Encode(bytestream.Writer, mReferenceCount, mConnectionHandler);
                ByteStream replyData = mConnectionHandler.Send(bytestream, true);
                mConnectionHandler.Free(replyData);
            }
            mConnectionHandler.RemoveProxy(StubId);
        }

        /// <summary>
        /// Increases reference count
        /// Should only be called when there are is multiple proxies associated with 
        /// a stub.
        /// </summary>
        public void IncreaseReferenceCount()
        {
            // The lock keeps concurrent increments from being lost before the count is sent.
            lock(this) {
                mReferenceCount++;
            }
        }
        #endregion
        #region Method 'RuntimeContradictionListChanged' 
        /// <summary>
        /// Function id 16 must match RUNTIME_CONTRADICTION_LIST_CHANGED on the stub side.
        /// </summary>
        public void RuntimeContradictionListChanged(List<RuntimeContradiction> runtimeContradictions)
        {
            // Initialize funcBufSize with portion that is always present
            int funcBufSize = 4 + 1 + 4;

            // Calculate size for parameter runtimeContradictions
            funcBufSize += RuntimeContradictionListMarshaller.SizeOf(runtimeContradictions);

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTERSUSPENDCLIENT_RUNTIME_CONTRADICTION_LIST_CHANGED, mConnectionHandler);
            // The list is written after the header, in the order the stub decodes it.
            RuntimeContradictionListMarshaller.Encode(funcbytestream.Writer, runtimeContradictions, mConnectionHandler, mBrokers);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'ReconditionActionListChanged' 
        /// <summary>
        /// Function id 17 must match RECONDITION_ACTION_LIST_CHANGED on the stub side.
        /// </summary>
        public void ReconditionActionListChanged(List<ReconditionAction> reconditionActions)
        {
            // Initialize funcBufSize with portion that is always present
            int funcBufSize = 4 + 1 + 4;

            // Calculate size for parameter reconditionActions
            funcBufSize += ReconditionActionListMarshaller.SizeOf(reconditionActions);

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTERSUSPENDCLIENT_RECONDITION_ACTION_LIST_CHANGED, mConnectionHandler);
            ReconditionActionListMarshaller.Encode(funcbytestream.Writer, reconditionActions, mConnectionHandler, mBrokers);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

    }
}
