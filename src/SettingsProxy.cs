using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Systemconfig
{
    internal class SettingsProxy : ISettings, IProxy
    {
        private bool mDisposed;
        private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;
        private readonly IInterfaceBrokers mBrokers;
        private byte mModuleId;

        public int StubId { get; }

        /// <summary>
        /// Number of references this proxy stands for; starts at 1 and is reported in full when
        /// released.
        /// </summary>
        private int mReferenceCount = 1;

        internal SettingsProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        /// <summary>
        /// Gives the remote stub back its references when the proxy is collected without an
        /// explicit ReleaseReferences call.
        /// </summary>
        ~SettingsProxy()
        {
            try
            {
                if (!mDisposed)
                {
                    ReleaseReferences();
                }
            }
            catch (Exception)
            {
                // Used to avoid unhandled exceptions in the finalizer.
            }
        }

        public void ReleaseReferences()
        {
            mDisposed = true;
            if (mConnectionHandler.IsConnected)
            {
                // 9-byte header plus 4 bytes for the int count; with a count of 3 the stub
                // subtracts 3 in one step.
                ByteStream byteStream = mConnectionHandler.Allocate(9 + 4);
                IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
                ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(byteStream.Writer, (int)(FunctionID.SETTINGS__REMOVE_REF), mConnectionHandler);
                IntMarshaller.Encode(byteStream.Writer, mReferenceCount, mConnectionHandler);
                byteStream = mConnectionHandler.Send(byteStream, true);
                mConnectionHandler.Free(byteStream);
            }

            mConnectionHandler.RemoveProxy(StubId);
        }

        public void IncreaseReferenceCount()
        {
            // The lock keeps increments from concurrent callers from racing each other.
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public System.Collections.Generic.List<Ixvera.IFace.Systemconfig.SettingItem> GetSetting(System.Collections.Generic.List<string> keys)
        {
            // calculate sizes
            int sizeOfParameters = 9;
            // Size is the fixed header plus SettingKeysMarshaller's size for the key list; the
            // same marshaller writes the keys below.
            sizeOfParameters += Ixvera.IFace.Systemconfig.SettingKeysMarshaller.SizeOf(keys);

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.SETTINGS_GET_SETTING), mConnectionHandler);
            SettingKeysMarshaller.Encode(lDataOut.Writer, keys, mConnectionHandler, mBrokers);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            // A null reply means the connection dropped. This call has a result to decode, so that
            // case is reported through Dus.Assert before decoding.
            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'Settings.GetSetting' has a return value or out params!");

            // The stub encodes only the result list into its reply, so decoding starts at the
            // beginning of the reader.
            System.Collections.Generic.List<Ixvera.IFace.Systemconfig.SettingItem> local_return = SettingItemsMarshaller.Decode(lDataIn.Reader, mConnectionHandler, mBrokers);
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);

            return local_return;
        }

        public void SetSetting(System.Collections.Generic.List<Ixvera.IFace.Systemconfig.SettingItem> items)
        {
            // calculate sizes
            int sizeOfParameters = 9;
            sizeOfParameters += Ixvera.IFace.Systemconfig.SettingItemsMarshaller.SizeOf(items);

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.SETTINGS_SET_SETTING), mConnectionHandler);
            SettingItemsMarshaller.Encode(lDataOut.Writer, items, mConnectionHandler, mBrokers);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);


            // SetSetting returns nothing, so the reply is freed without being read.
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);
        }

        public Ixvera.IFace.Systemconfig.PossibleValues GetPossibleValues(string key)
        {
            // calculate sizes
            int sizeOfParameters = 9;
            sizeOfParameters += StringMarshaller.SizeOf(key);

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.SETTINGS_GET_POSSIBLE_VALUES), mConnectionHandler);
            StringMarshaller.Encode(lDataOut.Writer, key, mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'Settings.GetPossibleValues' has a return value or out params!");

            // Decoded before the reply buffer is freed on the next line.
            Ixvera.IFace.Systemconfig.PossibleValues local_return = PossibleValuesMarshaller.Decode(lDataIn.Reader, mConnectionHandler, mBrokers);
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);

            return local_return;
        }
    } // SettingsProxy
} // namespace Ixvera.IFace.Systemconfig
