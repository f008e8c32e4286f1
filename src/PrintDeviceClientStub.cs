namespace Ixvera.IFace.PrintI
{
    using Ixvera.Proglibs.Ipc2;       
    using Ixvera.Proglibs.Dus;


    /// <summary>
    /// Server-side receiver that decodes calls from a PrintDeviceClientProxy and forwards them to
    /// the local IPrintDeviceClient instance.
    /// </summary>
    internal class PrintDeviceClientStub : IStub
    {
        internal IPrintDeviceClient Instance { get; private set; }
        public int Id { get; private set; }
        public object Key { get; private set; }
        private readonly byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Counts the proxy references held remotely. The stub can be dropped once the count
        /// reaches zero.
        /// </summary>
        private int mReferenceCount = 1; // Stub variable  
        
        /// <summary>
        /// The creation function of PrintDeviceClientStub
        /// </summary>
        /// <param name="key">Unique key for this stub</param>
        /// <param name="id">Unique id for this stub, unique in this connection</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="instance">Instance implementing the methods used by the stub</param>
        internal PrintDeviceClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrintDeviceClient instance)
        {
            mModuleId = ch.GetModuleId("printi");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;

        }
    
        public bool LogCall(int methodId)
        {
            return true;
        } 
    
        /// <summary> Handles incoming call for this stub</summary>
        /// <param name="data">Stub method request </param>
        /// <param name="ch">Connection handler for this connection </param>
        /// <returns>Reply data, or null if no reply should be sent</returns>
        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            // Every supported case allocates an empty reply, so the blocking caller is always
            // released.
            ByteStream reply = null; // If null, no reply is sent
        		// The module byte has to be read to move the reader past it, even though its value
        		// is unused.
        		ByteMarshaller.Decode(data.Reader, ch); // Unused module id already checked by broker
           	int funcId = IntMarshaller.Decode(data.Reader, ch);

		        FunctionID processFunc = (FunctionID) funcId;

            switch (processFunc) {
            // Handles the remove-reference message sent by the proxy's ReleaseReferences. The
            // amount is the proxy's accumulated count.
            case FunctionID.PRINTDEVICECLIENT__REMOVE_REF: {

                int amount = IntMarshaller.Decode(data.Reader, ch);

                // Remove reference
                DecreaseReferenceCountLocked(amount);

                reply = ch.Allocate(0);
                // Freed after the amount has been read, because the decode reads from this buffer.
                ch.Free(data);
            } break;

            case FunctionID.PRINTDEVICECLIENT_CONNECTED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.Connected();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_DISCONNECTED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.Disconnected();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_OBSTRUCTED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.Obstructed();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_OBSTRUCTION_RESOLVED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.ObstructionResolved();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_PROCESSING_SUSPENDED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.ProcessingSuspended();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_PROCESSING_STARTED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.ProcessingStarted();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTDEVICECLIENT_REVOKE_REQUIRED: {

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.RevokeRequired();

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;
            default: {
                // An unknown id means the two sides disagree on function ids. Processing is halted
                // rather than left with an unread payload.
                Dus.Fatal("Unsupported method: " + funcId);
            }
            break;
            }

            return reply;
        }

        #region Reference count handling methods

        /// <summary> Increase ref count.</summary>
        public void IncreaseReferenceCount() {
            mReferenceCount++;
        }

        /// <summary>
        /// Decreases ref count.
        /// Should only be done when locked in IConnectionsHandler!
        /// </summary>
        public int DecreaseReferenceCount(int amount) {
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }


        private void DecreaseReferenceCountLocked(int amount) {
            // Goes through the connection handler, which takes the lock and calls
            // DecreaseReferenceCount.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IPrintDeviceClient)); // Locked inside
        }
        #endregion
    }
}
