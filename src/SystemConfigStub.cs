/*
 * Server-side dispatcher for one ISystemConfig implementation: it decodes the module byte and
 * function id of each request, calls the matching method on Instance, and encodes the result into
 * a new stream. It answers CONNECT with its own reference and version string, and REMOVE_REF by
 * passing the count to the connection handler, which keeps the stub's reference counting.
 */
namespace Ixvera.IFace.Systemconfig
{
    // Server side implementation
    internal class SystemConfigStub : Ixvera.Proglibs.Ipc2.IStub
    {
        private readonly byte mModuleId;
        private readonly Ixvera.Proglibs.Ipc2.ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        internal SystemConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ISystemConfig instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        internal ISystemConfig Instance { get; }
        public int Id { get; }
        public object Key { get; }
        private const string SERVER_VERSION = "70.0.0";
        public bool LogCall(int methodId)
        {
            return true;
        }

        /// <summary>
        /// Handles the decoded method invocation from the proxy side
        /// </summary>
        public Ixvera.Proglibs.Ipc2.ByteStream Receive(Ixvera.Proglibs.Ipc2.ByteStream data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch)
        {
            Ixvera.Proglibs.Ipc2.ByteStream result = null;
            // The module byte is read only to move the reader past it; its value is not used.
            Ixvera.Proglibs.Ipc2.ByteMarshaller.Decode(data.Reader, ch);
            int function = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data.Reader, ch);
            var functionEnum = (FunctionID)function;
            switch(functionEnum)
            {
                case FunctionID.SYSTEMCONFIG__CONNECT:
                {
                    int resultSize = 0;
                    // The size is reserved for the reference and the version string before
                    // writing; the client reads them back in this order.
                    resultSize += SystemConfigMarshaller.SizeOf(Instance);
                    resultSize += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(SERVER_VERSION);
                    result = ch.Allocate(resultSize);
                    // The request stream is freed only after all of its arguments have been read;
                    // in the cases below the name is decoded first for the same reason.
                    ch.Free(data);
                    SystemConfigMarshaller.Encode(result.Writer, Instance, ch, mBrokers);
                    Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(result.Writer, SERVER_VERSION, ch);
                }
                break;
                case FunctionID.SYSTEMCONFIG__REMOVE_REF:
                {
                    var amount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data.Reader, ch);
                    DecreaseReferenceCountLocked(amount);
                    // An empty reply acknowledges the request, so the proxy's Send gets a reply
                    // back.
                    result = ch.Allocate(0);
                    ch.Free(data);
                }
                break;
                case FunctionID.SYSTEMCONFIG_GET_SETTINGS_SERVER:
                {
var name = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data.Reader, ch);
// The request buffer is released before the implementation runs, so it is not held during a
// possibly long call.
ch.Free(data);
var returnValue = Instance.GetSettingsServer(name);
int resultSize = 0;
resultSize += SettingsMarshaller.SizeOf(returnValue);
result = ch.Allocate(resultSize);
SettingsMarshaller.Encode(result.Writer, returnValue, ch, mBrokers);
                }
                break;
                case FunctionID.SYSTEMCONFIG_REGISTER_CLIENT:
                {
var name = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data.Reader, ch);
ch.Free(data);
var returnValue = Instance.RegisterClient(name);
int resultSize = 0;
resultSize += ServerSessionMarshaller.SizeOf(returnValue);
result = ch.Allocate(resultSize);
ServerSessionMarshaller.Encode(result.Writer, returnValue, ch, mBrokers);
                }
                break;
                default:
                    ch.Free(data);
                    // The result stays null for an unknown function id.
                    Ixvera.Proglibs.Dus.Dus.Fatal(string.Format("Unsupported method: {0}", function));
                    break;
            }
            return result;
        }

        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            // For example, a count of 3 minus 3 gives 0, while minus 4 gives -1 and trips this
            // assertion.
            Ixvera.Proglibs.Dus.Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            // The decrement goes through the connection handler, which receives this stub, the
            // amount and the interface type.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(ISystemConfig));
        }

        /// <summary>
        /// Starts at 1 for the reference taken when the stub was created.
        /// </summary>
        private int mReferenceCount = 1;
    }
}
