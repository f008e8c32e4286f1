/*
 * Sends print-device client notifications over an IPC connection to the stub identified by StubId.
 * Each notification method writes a 9-byte request (4-byte stub id, 1-byte module id, 4-byte
 * function id), sends it, and frees the reply without reading it. The module id is looked up once
 * in the constructor and reused for every request. A local reference count starts at 1 and is
 * raised by IncreaseReferenceCount. ReleaseReferences sends that count in one remove-reference
 * request and unregisters the proxy from the connection handler. The finalizer calls
 * ReleaseReferences only if it has not already run.
 */
namespace Ixvera.IFace.PrintI
{
    using  System;
    
    using Ixvera.Proglibs.Ipc2;



    internal class PrintDeviceClientProxy : IPrintDeviceClient, IProxy
    {
        /// <summary> Identifies the corresponding stub. </summary>
        public int StubId { get; private set;}
        /// <summary>
        /// Set at the start of ReleaseReferences, so a finalizer that runs after an explicit
        /// release does nothing.
        /// </summary>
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
        internal PrintDeviceClientProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            // Stored once so every request carries the same module byte right after the stub id.
            mModuleId = mConnectionHandler.GetModuleId("printi");
        }

        /// <summary>
        /// Runs on the finalizer thread when the proxy was never released explicitly, so the stub's
        /// count is still decreased for a forgotten proxy.
        /// </summary>
        ~PrintDeviceClientProxy()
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
        /// Starts at 1 for this proxy's own reference and is sent whole on release. For example,
        /// after two IncreaseReferenceCount calls the value is 3, and the stub decreases its count
        /// by 3 in one step.
        /// </summary>
        private int mReferenceCount = 1;

        /// <summary>
        /// Releases reference to corresponding server stub.
        /// </summary>
        public void ReleaseReferences()
        {
            // Set before anything is sent, so a Send that throws still marks the proxy released
            // and the finalizer will not retry.
            mDisposed = true;
            // With no connection, no request is sent, but the proxy is still removed from the
            // handler below.
            if (mConnectionHandler.IsConnected) {
                // 4 + 1 + 4 + 4 = 13 bytes. The field order here must match what the stub's
                // remove-reference case decodes: module, function id, then amount.
                ByteStream bytestream = mConnectionHandler.Allocate(4 + 1 + 4 + 4); // StubId + Module + FunctionId + reference count
                IntMarshaller.Encode(bytestream.Writer, StubId, mConnectionHandler);
                ByteMarshaller.Encode(bytestream.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(bytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT__REMOVE_REF, mConnectionHandler);
                IntMarshaller.Encode(bytestream.Writer, mReferenceCount, mConnectionHandler);
                ByteStream replyData = mConnectionHandler.Send(bytestream, true);
                mConnectionHandler.Free(replyData);
            }
            // Runs whether or not the request was sent, so a later lookup of StubId on this
            // connection no longer finds this proxy.
            mConnectionHandler.RemoveProxy(StubId);
        }

        /// <summary>
        /// Increases reference count
        /// Should only be called when there are is multiple proxies associated with 
        /// a stub.
        /// </summary>
        public void IncreaseReferenceCount()
        {
            // Locking on the instance keeps concurrent increments from losing a count.
            lock(this) {
                mReferenceCount++;
            }
        }
        #endregion
        #region Method 'Connected' 
        public void Connected()
        {
            // No parameters, so the request ends after the function id: 4 + 1 + 4 = 9 bytes. The
            // stub's matching case reads nothing more before it calls the instance.
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_CONNECTED, mConnectionHandler);
            // The stub answers with a zero-length reply, so the reply is only freed and never
            // decoded.
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'Disconnected' 
        /// <summary>
        /// Same 9-byte layout as Connected, with only the function id changed.
        /// </summary>
        public void Disconnected()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_DISCONNECTED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'Obstructed' 
        /// <summary>
        /// Same 9-byte layout, with the obstructed function id.
        /// </summary>
        public void Obstructed()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_OBSTRUCTED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'ObstructionResolved' 
        /// <summary>
        /// Same 9-byte layout, with the obstruction-resolved function id.
        /// </summary>
        public void ObstructionResolved()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_OBSTRUCTION_RESOLVED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'ProcessingSuspended' 
        /// <summary>
        /// Same 9-byte layout, with the processing-suspended function id.
        /// </summary>
        public void ProcessingSuspended()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_PROCESSING_SUSPENDED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'ProcessingStarted' 
        /// <summary>
        /// Same 9-byte layout, with the processing-started function id.
        /// </summary>
        public void ProcessingStarted()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_PROCESSING_STARTED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

        #region Method 'RevokeRequired' 
        /// <summary>
        /// Same 9-byte layout, with the revoke-required function id. An id the stub does not handle
        /// reaches its default case, which calls Dus.Fatal.
        /// </summary>
        public void RevokeRequired()
        {
            int funcBufSize = 4 + 1 + 4;

            ByteStream funcbytestream = mConnectionHandler.Allocate(funcBufSize);
            IntMarshaller.Encode(funcbytestream.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(funcbytestream.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(funcbytestream.Writer, (int)FunctionID.PRINTDEVICECLIENT_REVOKE_REQUIRED, mConnectionHandler);
            ByteStream funcreplyData = mConnectionHandler.Send(funcbytestream, true);
            mConnectionHandler.Free(funcreplyData);
            // Make sure that we stay alive...
            GC.KeepAlive(this);
        }
        #endregion

    }
}
