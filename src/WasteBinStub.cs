/*
 * Server-side endpoint for one IWasteBin instance. Receive reads the function id, calls the
 * matching getter and writes its single result as the whole reply. None of the four getters takes
 * arguments, so each branch frees the request at once, calls the instance, sizes the reply with
 * the result's marshaller and encodes into it. Remove-ref messages instead carry an amount that is
 * handed to the connection's DecreaseStubReferenceCount, and their reply is empty.
 */
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class WasteBinStub : IStub
    {
        private readonly byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;

        /// <summary>
        /// Number of references the remote side holds; starts at 1 and is checked against going
        /// negative.
        /// </summary>
        private int mReferenceCount = 1;

        internal WasteBinStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IWasteBin instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        internal IWasteBin Instance { get; }

        public int Id { get; }

        public object Key { get; }

        public bool LogCall(int methodId)
        {

            // Returns true whatever the methodId.
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream lDataOut = null;
            // The module id is read only to move the reader on to the function id.
            ByteMarshaller.Decode(data.Reader, ch); // moduleId
            int methodId = IntMarshaller.Decode(data.Reader, ch);
            FunctionID lFunctionId = (FunctionID)(methodId);
            switch (lFunctionId)
            {
                case FunctionID.WASTEBIN__REMOVE_REF:
                    {
                        int lChange = IntMarshaller.Decode(data.Reader, ch);
                        // The decrease goes through the connection with the IWasteBin type rather
                        // than straight to DecreaseReferenceCount.
                        DecreaseReferenceCountLocked(lChange);
                        // The reply is allocated empty; the proxy frees it without reading it.
                        lDataOut = ch.Allocate(0);
                        ch.Free(data);
                        break;
                    }
                case FunctionID.WASTEBIN_GET_NAME:
                    {
                        // There is nothing to unmarshal, so the request is released before the
                        // instance is called.
                        ch.Free(data); // Finished unmarshalling
                        string returnValue = Instance.GetName(
                        );

                        int sizeOfResponse = 0;
                        // Buffer sized to exactly the encoded string.
                        sizeOfResponse += StringMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        StringMarshaller.Encode(lDataOut.Writer, returnValue, ch);
                        break;
                    }
                case FunctionID.WASTEBIN_GET_MRI:
                    {
                        ch.Free(data); // Finished unmarshalling
                        string returnValue = Instance.GetMri(
                        );

                        int sizeOfResponse = 0;
                        sizeOfResponse += StringMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        StringMarshaller.Encode(lDataOut.Writer, returnValue, ch);
                        break;
                    }
                case FunctionID.WASTEBIN_GET_WASTE_TYPE:
                    {
                        ch.Free(data); // Finished unmarshalling
                        WasteType returnValue = Instance.GetWasteType(
                        );

                        int sizeOfResponse = 0;
                        // Sized by the enum's marshaller, then filled by its Encode.
                        sizeOfResponse += WasteTypeMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        WasteTypeMarshaller.Encode(lDataOut.Writer, returnValue, ch);
                        break;
                    }
                case FunctionID.WASTEBIN_GET_MODULE:
                    {
                        ch.Free(data); // Finished unmarshalling
                        IModule returnValue = Instance.GetModule(
                        );

                        int sizeOfResponse = 0;
                        sizeOfResponse += ModuleMarshaller.SizeOf(returnValue);
                        lDataOut = ch.Allocate(sizeOfResponse);

                        // Brokers are passed because the result is an interface reference rather
                        // than a plain value.
                        ModuleMarshaller.Encode(lDataOut.Writer, returnValue, ch, mBrokers);
                        break;
                    }
                default:
                    ch.Free(data);
                    // Unknown ids end in Dus.Fatal; if that call returns, lDataOut stays null.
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
            // With count 2, a remove-ref of 2 gives 0 and returns 0; the return value reports what
            // remains.
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IWasteBin));
        }
    } // WasteBinStub
}
