/*
 * Runs calls that arrive over an Ipc2 connection on a local ICreateContainerContextFilesClient
 * object. Receive reads a function id from each message and decodes that call's arguments. It then
 * frees the request buffer, calls Instance and returns an empty reply stream. A remove-ref message
 * instead hands its count to the connection handler. The stub keeps a reference count that starts
 * at 1, rises by one with IncreaseReferenceCount and falls by the given amount in
 * DecreaseReferenceCount.
 */
using System;
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class CreateContainerContextFilesClientStub : IStub
    { 
        // Stub.
        private readonly Byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        private Int32 mReferenceCount = 1;  // Assume that the first object should be 1.
        /// <summary>
        /// Key and Id come from whoever creates the stub; Instance is the local object that every
        /// decoded call is forwarded to.
        /// </summary>
        internal CreateContainerContextFilesClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ICreateContainerContextFilesClient instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }
        internal ICreateContainerContextFilesClient Instance { get; }
        public int Id { get; }
        public object Key { get; }

        public bool LogCall(int methodId)
        {
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream toReturn = null;
            // When data reaches Receive, the reader starts at the module byte. That byte is read
            // only to step past it, and the Int32 function id follows.
            ByteMarshaller.Decode(data.Reader, ch);
            int messageIdRaw = IntMarshaller.Decode(data.Reader, ch);
            FunctionID messageId = (FunctionID)messageIdRaw;
            switch (messageId)
            {
                case FunctionID.CREATECONTAINERCONTEXTFILESCLIENT__REMOVE_REF:
                    {
                        // The amount can be more than 1, because a proxy that releases its
                        // references sends its whole accumulated count in one message.
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        DecreaseReferenceCountLocked(amount);
                        toReturn = ch.Allocate(0);  // Sending back message size 0 -> no return data
                        ch.Free(data);
                    }
                    break;
                case FunctionID.CREATECONTAINERCONTEXTFILESCLIENT_CONTAINER_CONTEXT_FILES_CREATED:
                    {
                        List<String> paths = StringListMarshaller.Decode(data.Reader, ch, mBrokers);

                        // The request buffer is freed once the arguments are decoded and before
                        // the local callback runs, so it is not held during the call.
                        ch.Free(data);
                        Instance.ContainerContextFilesCreated(paths);

                        int sizeOfReturnMessage = 0;
                        // The reply has size 0, because these notifications return nothing to the
                        // sender.
                        toReturn = ch.Allocate(sizeOfReturnMessage);
                    }
                    break;
                case FunctionID.CREATECONTAINERCONTEXTFILESCLIENT_CONTAINER_CONTEXT_FILES_FAILED:
                    {
                        LicenseSummaryFileCreationResult failReason = LicenseSummaryFileCreationResultMarshaller.Decode(data.Reader, ch);

                        ch.Free(data);
                        Instance.ContainerContextFilesFailed(failReason);

                        int sizeOfReturnMessage = 0;
                        toReturn = ch.Allocate(sizeOfReturnMessage);
                    }
                    break;
                default:
                    ch.Free(data);
                    // An unknown function id is fatal; toReturn is still null on this path because
                    // no reply was allocated.
                    Dus.Fatal("Unsupported method: " + messageIdRaw);
                    break;
            }
            return toReturn;
        }

        // reference counting
        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            // The assert fires when more references are released than were added, for example a
            // count of 1 decreased by 2 gives -1. The remaining count is returned to the caller.
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            // The decrement is routed through the connection handler with this stub and its
            // interface type, and does not change mReferenceCount here.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(ICreateContainerContextFilesClient));
        }
    }
}
