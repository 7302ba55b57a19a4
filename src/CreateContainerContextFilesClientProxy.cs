/*
 * Forwards ICreateContainerContextFilesClient calls over a ConnectionHandler to a remote stub and
 * tracks how many references it stands for. Each call writes the stub id, module id and function
 * id, then its argument, sends the buffer and frees the reply; neither call reads anything back.
 * ReleaseReferences, called explicitly or by the finalizer, tells the stub to drop the accumulated
 * count and unregisters the proxy from the connection.
 */
using System;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Systemconfig
{
    internal class CreateContainerContextFilesClientProxy : ICreateContainerContextFilesClient, IProxy
    {
        private bool mDisposed;
        private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Byte looked up once for the "systemconfig" module and written into every outgoing
        /// header.
        /// </summary>
        private byte mModuleId;

        public int StubId { get; }

        /// <summary>
        /// Starts at 1 for the reference that created the proxy, and each IncreaseReferenceCount
        /// adds one. The whole count is sent in the remove-ref message: created and then increased
        /// twice sends 3.
        /// </summary>
        private int mReferenceCount = 1;

        internal CreateContainerContextFilesClientProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~CreateContainerContextFilesClientProxy()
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
            // Set first so that a finalizer running later sees the proxy as released and does not
            // send a second remove-ref.
            mDisposed = true;
            if (mConnectionHandler.IsConnected)
            {
                // 9-byte header (int stub id, byte module id, int function id) plus one int for
                // the reference count.
                ByteStream byteStream = mConnectionHandler.Allocate(9 + 4);
                IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
                ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(byteStream.Writer, (int)(FunctionID.CREATECONTAINERCONTEXTFILESCLIENT__REMOVE_REF), mConnectionHandler);
                IntMarshaller.Encode(byteStream.Writer, mReferenceCount, mConnectionHandler);
                byteStream = mConnectionHandler.Send(byteStream, true);
                mConnectionHandler.Free(byteStream);
            }

            // Runs even when disconnected, so the connection no longer maps this stub id to the
            // proxy.
            mConnectionHandler.RemoveProxy(StubId);
        }

        public void IncreaseReferenceCount()
        {
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public void ContainerContextFilesCreated(System.Collections.Generic.List<string> unqualifiedFileNames)
        {
            // calculate sizes
            int sizeOfParameters = 9;
            // Fixed 9-byte header plus the encoded size of the list, so the buffer fits the
            // message exactly.
            sizeOfParameters += StringListMarshaller.SizeOf(unqualifiedFileNames);

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.CREATECONTAINERCONTEXTFILESCLIENT_CONTAINER_CONTEXT_FILES_CREATED), mConnectionHandler);
            StringListMarshaller.Encode(lDataOut.Writer, unqualifiedFileNames, mConnectionHandler, mBrokers);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);

            mConnectionHandler.Free(lDataIn);
            // Keeps this proxy reachable until the call finishes, so the finalizer cannot release
            // the remote reference while the call is in flight.
            GC.KeepAlive(this);

        }

        public void ContainerContextFilesFailed(Ixvera.IFace.Systemconfig.LicenseSummaryFileCreationResult failureReason)
        {
            // calculate sizes
            int sizeOfParameters = 9;
            // Same layout as above, with the encoded failure reason in place of the file name
            // list.
            sizeOfParameters += Ixvera.IFace.Systemconfig.LicenseSummaryFileCreationResultMarshaller.SizeOf(failureReason);

            // length prefix + StubId + ModuleId + MethodId
            ByteStream lDataOut = mConnectionHandler.Allocate(sizeOfParameters);
            IntMarshaller.Encode(lDataOut.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(lDataOut.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(lDataOut.Writer, (int)(FunctionID.CREATECONTAINERCONTEXTFILESCLIENT_CONTAINER_CONTEXT_FILES_FAILED), mConnectionHandler);
            LicenseSummaryFileCreationResultMarshaller.Encode(lDataOut.Writer, failureReason, mConnectionHandler);
            ByteStream lDataIn = mConnectionHandler.Send(lDataOut, true);


            mConnectionHandler.Free(lDataIn);
            GC.KeepAlive(this);
        }
    } // CreateContainerContextFilesClientProxy
} // namespace Ixvera.IFace.Systemconfig
