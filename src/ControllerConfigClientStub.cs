/*
 * Turns incoming messages into calls on a local IControllerConfigClient. Receive skips the module
 * id, switches on the function id, decodes any argument, frees the request and only then calls
 * Instance. It returns a zero-length stream as the reply. REMOVE_REF messages lower this stub's
 * reference count through the connection instead; the count starts at 1 to match the proxy's.
 */
using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Client side: receives the server's calls for a local IControllerConfigClient and dispatches
    /// them by function id. Each handled call gets an empty reply.
    /// </summary>
    internal class ControllerConfigClientStub : IStub
    {
        private readonly Byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        private Int32 mReferenceCount = 1;

        internal ControllerConfigClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IControllerConfigClient instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }
        internal IControllerConfigClient Instance { get; }
        public int Id { get; }
        public object Key { get; }

        public bool LogCall(int methodId)
        {
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            // The module id byte is read only to move past it; the function id follows it.
            ByteMarshaller.Decode(data.Reader, ch);
            int messageIdRaw = IntMarshaller.Decode(data.Reader, ch);
            switch ((FunctionID)messageIdRaw)
            {
                case FunctionID.CONTROLLERCONFIGCLIENT__REMOVE_REF:
                    {
                        // The amount is the proxy's whole count, for example 3 after two
                        // increases, and it is taken off in one step.
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        mConnection.DecreaseStubReferenceCount(this, amount, typeof(IControllerConfigClient));
                    }
                    break;
                case FunctionID.CONTROLLERCONFIGCLIENT_CONTROLLER_CONFIGURATION_CHANGED:
                    ch.Free(data);
                    Instance.ControllerConfigurationChanged();
                    break;
                case FunctionID.CONTROLLERCONFIGCLIENT_UPGRADING_ALLOWED_CHANGED:
                    ch.Free(data);
                    Instance.UpgradingAllowedChanged();
                    break;
                case FunctionID.CONTROLLERCONFIGCLIENT_M_AND_L_MODE_CHANGED:
                    {
                        // The argument is read before data is freed, and the callback runs after
                        // the request buffer is released.
                        bool inMode = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.MAndLModeChanged(inMode);
                    }
                    break;
                default:
                    ch.Free(data);
                    // An unknown function id is reported through Dus.Fatal after the buffer is
                    // freed. If that call returns, the empty reply below is still returned.
                    Dus.Fatal("Unsupported method: " + messageIdRaw);
                    break;
            }
            return ch.Allocate(0);
        }

        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        /// <summary>
        /// Returns what is left, so a caller can tell when the count reaches 0. For example, a
        /// count of 3 lowered by 3 gives 0.
        /// </summary>
        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }
    }
}
