namespace Ixvera.IFace.PrintI
{
    using System.Collections.Generic;
    
    using Ixvera.Proglibs.Ipc2;       
    using Ixvera.Proglibs.Dus;


    /// <summary>
    /// Receives suspend-client notifications and passes the decoded lists to the local instance.
    /// </summary>
    internal class PrinterSuspendClientStub : IStub
    {
        internal IPrinterSuspendClient Instance { get; private set; }
        public int Id { get; private set; }
        public object Key { get; private set; }
        private readonly byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        private int mReferenceCount = 1; // Stub variable  
        
        /// <summary>
        /// The creation function of PrinterSuspendClientStub
        /// </summary>
        /// <param name="key">Unique key for this stub</param>
        /// <param name="id">Unique id for this stub, unique in this connection</param>
        /// <param name="ch">The ConnectionHandler handling this connection</param>
        /// <param name="instance">Instance implementing the methods used by the stub</param>
        internal PrinterSuspendClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrinterSuspendClient instance)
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
            ByteStream reply = null; // If null, no reply is sent
        		// The module byte is read only to advance the reader to the function id.
        		ByteMarshaller.Decode(data.Reader, ch); // Unused module id already checked by broker
           	int funcId = IntMarshaller.Decode(data.Reader, ch);

		        FunctionID processFunc = (FunctionID) funcId;

            switch (processFunc) {
            // Lowers the count by the amount the proxy accumulated, under the connection lock.
            case FunctionID.PRINTERSUSPENDCLIENT__REMOVE_REF: {

                int amount = IntMarshaller.Decode(data.Reader, ch);

                // Remove reference
                DecreaseReferenceCountLocked(amount);

                reply = ch.Allocate(0);
                ch.Free(data);
            } break;

            case FunctionID.PRINTERSUSPENDCLIENT_RUNTIME_CONTRADICTION_LIST_CHANGED: {

                // Read parameter runtimeContradictions
                List<RuntimeContradiction> runtimeContradictions = RuntimeContradictionListMarshaller.Decode(data.Reader, ch, mBrokers);

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.RuntimeContradictionListChanged(runtimeContradictions);

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;

            case FunctionID.PRINTERSUSPENDCLIENT_RECONDITION_ACTION_LIST_CHANGED: {

                // Read parameter reconditionActions
                List<ReconditionAction> reconditionActions = ReconditionActionListMarshaller.Decode(data.Reader, ch, mBrokers);

                // Unnecessary
                ch.Free(data);
                
                // Function call
                Instance.ReconditionActionListChanged(reconditionActions);

                // Return data
                int returnBufSize = 0;
                
                reply = ch.Allocate(returnBufSize);
            } break;
            default: {
                // An id outside this interface's set is treated as a fatal protocol mismatch.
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
            // The lock is taken inside the connection handler, which then calls
            // DecreaseReferenceCount.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IPrinterSuspendClient)); // Locked inside
        }
        #endregion
    }
}
