/*
 * Server-side endpoint that receives ISettings requests for one registered instance, decodes the
 * arguments, calls the instance and builds the reply. Receive dispatches on the function id. Each
 * branch frees the request as soon as its arguments are read, then sizes the reply with the
 * result's marshaller before encoding into it. SetSetting and remove-ref get zero-length replies.
 * Remove-ref messages pass their amount to the connection's DecreaseStubReferenceCount rather than
 * changing the count here.
 */
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class SettingsStub : IStub
    {
        private readonly byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;

        /// <summary>
        /// Starts at 1 for the reference handed out when the stub was created; it must never drop
        /// below zero.
        /// </summary>
        private int mReferenceCount = 1;

        internal SettingsStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISettings instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        internal ISettings Instance { get; }

        public int Id { get; }

        public object Key { get; }

        public bool LogCall(int methodId)
        {

            // Every method id is logged; none is excluded.
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream lDataOut = null;
            // Reading starts at the module id byte, which is read only to advance past it.
            ByteMarshaller.Decode(data.Reader, ch); // moduleId
            int methodId = IntMarshaller.Decode(data.Reader, ch);
            FunctionID lFunctionId = (FunctionID)(methodId);
            switch (lFunctionId)
            {
                case FunctionID.SETTINGS__REMOVE_REF:
                    {
                        // Amount the proxy accumulated: a proxy that was handed out three times
                        // sends 3.
                        int lChange = IntMarshaller.Decode(data.Reader, ch);
                        DecreaseReferenceCountLocked(lChange);
                        lDataOut = ch.Allocate(0);
                        ch.Free(data);
                        break;
                    }
                case FunctionID.SETTINGS_GET_SETTING:
                    {
                        System.Collections.Generic.List<string> keys = SettingKeysMarshaller.Decode(data.Reader, ch, mBrokers);
                        // The request buffer is released before the instance is called, so it is
                        // not held during the call.
                        ch.Free(data); // Finished unmarshalling
                        System.Collections.Generic.List<Ixvera.IFace.Systemconfig.SettingItem> returnValue = Instance.GetSetting(
                            keys
                        );

                        int sizeOfResponse = 0;
                        // The reply holds only the encoded result; no header is added here.
                        sizeOfResponse += Ixvera.IFace.Systemconfig.SettingItemsMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        SettingItemsMarshaller.Encode(lDataOut.Writer, returnValue, ch, mBrokers);
                        break;
                    }
                case FunctionID.SETTINGS_SET_SETTING:
                    {
                        System.Collections.Generic.List<Ixvera.IFace.Systemconfig.SettingItem> items = SettingItemsMarshaller.Decode(data.Reader, ch, mBrokers);
                        ch.Free(data); // Finished unmarshalling
                        Instance.SetSetting(
                            items
                        );

                        int sizeOfResponse = 0;
                        lDataOut = ch.Allocate(sizeOfResponse);
                        break;
                    }
                case FunctionID.SETTINGS_GET_POSSIBLE_VALUES:
                    {
                        string key = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data); // Finished unmarshalling
                        Ixvera.IFace.Systemconfig.PossibleValues returnValue = Instance.GetPossibleValues(
                            key
                        );

                        int sizeOfResponse = 0;
                        sizeOfResponse += Ixvera.IFace.Systemconfig.PossibleValuesMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        PossibleValuesMarshaller.Encode(lDataOut.Writer, returnValue, ch, mBrokers);
                        break;
                    }
                default:
                    ch.Free(data);
                    // An unknown function id is treated as fatal once the request buffer is freed.
                    Dus.Fatal("Unsupported method: " + methodId);
                    break;
            }
            return lDataOut;
        }

        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        // returns the count incase the reference count reaches 0 and therefore will removed
        public int DecreaseReferenceCount(int amount)
        {
            // With count 3, an amount of 3 leaves 0, which the caller can use to remove the stub;
            // an amount of 4 would trip the assertion.
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            // Routed through the connection instead of calling DecreaseReferenceCount directly,
            // passing the interface type along with the amount.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(ISettings));
        }
    } // SettingsStub
}
