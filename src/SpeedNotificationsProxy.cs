/*
 * Stands in for a remote ISpeedNotifications object. SpeedsUpdated writes a header followed by the
 * simplex and then the duplex speed, sends the message and frees the empty reply. A local
 * reference count starts at 1 and is released in full by one remove-ref message from
 * ReleaseReferences. ReleaseReferences runs directly or from the finalizer if it was never called,
 * and it removes the proxy from the connection handler.
 */
using System;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class SpeedNotificationsProxy : ISpeedNotifications, IProxy
    {
        // Proxy
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler;
        public int StubId { get; }
        readonly IInterfaceBrokers mBrokers;
        private Byte mModuleId;

        internal SpeedNotificationsProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId                  = stubId;
            mConnectionHandler      = connectionHandler;
            mBrokers                = brokers;
            mModuleId               = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~SpeedNotificationsProxy()
        {
            // All exceptions are caught, because one that escapes a finalizer would end the
            // process.
            try
            {
                if (!mDisposed)
                    ReleaseReferences();
            }
            catch(Exception)
            {
                //Do not throw an exception in the destructor
            }
        }

        public void ReleaseReferences()
        {
            // This is set first, so the finalizer does not repeat the release even if sending
            // fails.
            mDisposed = true;
            
            // When disconnected, the message is skipped but the proxy is still removed.
            if(mConnectionHandler.IsConnected)
            {
                // 3 * 4 + 1 = 13 bytes: three Int32 fields plus the one-byte module id.
                ByteStream msg = mConnectionHandler.Allocate((3 * 4 + 1));                   // total size = Message Type + Message Id + Module ID + Reference Count
                IntMarshaller.Encode(msg.Writer, StubId, mConnectionHandler);                 // Message Type
                ByteMarshaller.Encode(msg.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(msg.Writer, (int) FunctionID.SPEEDNOTIFICATIONS__REMOVE_REF, mConnectionHandler);   // Message Id
                // The total count is sent once. For example, after three IncreaseReferenceCount
                // calls the stub side drops 4 references.
                IntMarshaller.Encode(msg.Writer, mReferenceCount, mConnectionHandler);        // Count

                ByteStream ack = mConnectionHandler.Send(msg, true);
                mConnectionHandler.Free(ack);
            }

            mConnectionHandler.RemoveProxy(StubId);
        }

        private Int32 mReferenceCount = 1;
        public void IncreaseReferenceCount()
        {
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public void SpeedsUpdated(Int32 updatedSimplexSpeed, Int32 updatedDuplexSpeed)
        {
            // The header is 4 + 1 + 4 = 9 bytes (stub id, module byte, function id), and both
            // speeds are added after it.
            int sizeOfHeader = 4;
            int sizeOfMessage = 4 + 1 + sizeOfHeader;
            
            sizeOfMessage += IntMarshaller.SizeOf(updatedSimplexSpeed);
            sizeOfMessage += IntMarshaller.SizeOf(updatedDuplexSpeed);
            ByteStream toSend = mConnectionHandler.Allocate(sizeOfMessage);

            IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.SPEEDNOTIFICATIONS_SPEEDS_UPDATED, mConnectionHandler);
            // Simplex is written before duplex; the stub decodes them in that order.
            IntMarshaller.Encode(toSend.Writer, updatedSimplexSpeed, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, updatedDuplexSpeed, mConnectionHandler);
            ByteStream ack = mConnectionHandler.Send(toSend, true);
            // The empty reply is freed at once.
            mConnectionHandler.Free(ack);
            // This keeps the proxy reachable until the send finishes, so its finalizer cannot
            // release it mid-call.
            GC.KeepAlive(this);
        }
    }
}
