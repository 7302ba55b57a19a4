/*
 * Client-side proxy for IWasteBin whose four calls take no arguments, so each request is just the
 * 9-byte header of stub id, module id and function id. Each call sends the header, asserts that a
 * reply arrived, decodes one result from it and frees it. The results are two strings, a WasteType
 * and an IModule reference. Releasing works as in the other proxies: the local reference count is
 * sent in one remove-ref message and the proxy is unregistered.
 */
using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Systemconfig
{
    internal class WasteBinProxy : IWasteBin, IProxy
    {
        private bool mDisposed;
        /// <summary>
        /// Connection through which every request, the remove-ref message and the unregistration
        /// go.
        /// </summary>
        private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;
        private readonly IInterfaceBrokers mBrokers;
        private byte mModuleId;

        public int StubId { get; }

        /// <summary>
        /// Grows under a lock in IncreaseReferenceCount and is sent whole in the remove-ref
        /// message.
        /// </summary>
        private int mReferenceCount = 1;

        internal WasteBinProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        /// <summary>
        /// Covers proxies dropped without ReleaseReferences, so the remote count still reaches the
        /// stub while the connection is up.
        /// </summary>
        ~WasteBinProxy()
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
            // When disconnected no message is sent, but the proxy is still removed from the
            // connection below.
            if (mConnectionHandler.IsConnected)
            {
                // 4 + 1 + 4 header bytes plus a 4-byte count, 13 bytes in all.
                ByteStream byteStream = mConnectionHandler.Allocate(9 + 4);
                IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
                ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(byteStream.Writer, (int)(FunctionID.WASTEBIN__REMOVE_REF), mConnectionHandler);
                // Sends the count, not 1, so a proxy increased twice returns 3 references in one
                // message.
                IntMarshaller.Encode(byteStream.Writer, mReferenceCount, mConnectionHandler);
                byteStream = mConnectionHandler.Send(byteStream, true);
                mConnectionHandler.Free(byteStream);
            }

            mConnectionHandler.RemoveProxy(StubId);
        }

        public void IncreaseReferenceCount()
        {
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public string GetName()
        {
            // calculate sizes
            int sizeOfParameters = 9;

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            // No parameters follow, so the 9 allocated bytes hold exactly these three fields.
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.WASTEBIN_GET_NAME), mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            // Without a reply there is no string to decode; the assertion reports the lost
            // connection.
            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'WasteBin.GetName' has a return value or out params!");

            string local_return = StringMarshaller.Decode(lDataIn.Reader, mConnectionHandler);
            mConnectionHandler.Free(lDataIn);
            // Ensures the finalizer cannot run ReleaseReferences before the call has completed.
            GC.KeepAlive(this);

            return local_return;
        }

        public string GetMri()
        {
            // calculate sizes
            int sizeOfParameters = 9;

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.WASTEBIN_GET_MRI), mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'WasteBin.GetMri' has a return value or out params!");

            // Same single-string reply layout as GetName.
            string local_return = StringMarshaller.Decode(lDataIn.Reader, mConnectionHandler);
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);

            return local_return;
        }

        public WasteType GetWasteType()
        {
            // calculate sizes
            int sizeOfParameters = 9;

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.WASTEBIN_GET_WASTE_TYPE), mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'WasteBin.GetWasteType' has a return value or out params!");

            // Decoded with only the reader and the connection; no brokers are passed.
            WasteType local_return = WasteTypeMarshaller.Decode(lDataIn.Reader, mConnectionHandler);
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);

            return local_return;
        }

        public IModule GetModule()
        {
            // calculate sizes
            int sizeOfParameters = 9;

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.WASTEBIN_GET_MODULE), mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            Dus.Assert(
                lDataIn != null,
                "The connection was lost unexpectedly during method call but " +
                 "'WasteBin.GetModule' has a return value or out params!");

            // The result is an interface, so unlike the string and enum results the brokers are
            // passed to its marshaller.
            IModule local_return = ModuleMarshaller.Decode(lDataIn.Reader, mConnectionHandler, mBrokers);
            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);

            return local_return;
        }
    } // WasteBinProxy
} // namespace Ixvera.IFace.Systemconfig
