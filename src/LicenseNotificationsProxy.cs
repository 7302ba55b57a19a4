/*
 * Stands in for a remote ILicenseNotifications object. LicensesUpdated encodes its list into a
 * message addressed by StubId and the module id, sends it and frees the empty reply. References
 * are counted locally, starting at 1, and are all released in one remove-ref message by
 * ReleaseReferences. ReleaseReferences is called directly or, if it never was, from the finalizer,
 * and it ends by removing the proxy from the connection handler.
 */
using System;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class LicenseNotificationsProxy : ILicenseNotifications, IProxy
    {
        // Proxy
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler;
        public int StubId { get; }
        readonly IInterfaceBrokers mBrokers;
        private Byte mModuleId;

        internal LicenseNotificationsProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId                  = stubId;
            mConnectionHandler      = connectionHandler;
            mBrokers                = brokers;
            mModuleId               = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~LicenseNotificationsProxy()
        {
            // Exceptions are swallowed because an exception that escapes a finalizer ends the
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
            // This is set first, so the finalizer does not send a second release even if the send
            // below throws.
            mDisposed = true;
            
            // With no connection there is no one to notify, but the proxy is still removed from
            // the handler.
            if(mConnectionHandler.IsConnected)
            {
                // The size is 3 * 4 + 1 = 13 bytes: three Int32 fields (stub id, function id,
                // count) and the one-byte module id.
                ByteStream msg = mConnectionHandler.Allocate((3 * 4 + 1));                   // total size = Message Type + Message Id + Module ID + Reference Count
                IntMarshaller.Encode(msg.Writer, StubId, mConnectionHandler);                 // Message Type
                ByteMarshaller.Encode(msg.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(msg.Writer, (int) FunctionID.LICENSENOTIFICATIONS__REMOVE_REF, mConnectionHandler);   // Message Id
                // The whole local count is sent. For example, after two IncreaseReferenceCount
                // calls it is 3, and the stub side drops all three at once.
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

        public void LicensesUpdated (System.Collections.Generic.List<LicenseInfo> updatedLicenses)
        {
            // The header is stub id (4), module byte (1) and function id (4), which makes 9 bytes
            // before the list's encoded size is added.
            int sizeOfHeader = 4;
            int sizeOfMessage = 4 + 1 + sizeOfHeader;
            
            sizeOfMessage += LicenseOverviewMarshaller.SizeOf(updatedLicenses);
            ByteStream toSend = mConnectionHandler.Allocate(sizeOfMessage);

            IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.LICENSENOTIFICATIONS_LICENSES_UPDATED, mConnectionHandler);
            LicenseOverviewMarshaller.Encode(toSend.Writer, updatedLicenses, mConnectionHandler, mBrokers);
            // The reply carries no data, so it is freed at once.
            ByteStream ack = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(ack);
            // This keeps the proxy reachable until the send returns, so the finalizer cannot run
            // ReleaseReferences while the call is still using StubId.
            GC.KeepAlive(this);
        }
    }
}
