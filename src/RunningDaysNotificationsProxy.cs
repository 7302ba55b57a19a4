/*
 * Stands in for a remote IRunningDaysNotifications object. RunningDaysUpdated writes the header
 * and one Int32 argument, sends the message and frees the empty reply. A local reference count
 * starts at 1 and is sent in full in one remove-ref message by ReleaseReferences.
 * ReleaseReferences runs directly or, if it never ran, from the finalizer, and it always ends by
 * removing the proxy from the connection handler.
 */
using System;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class RunningDaysNotificationsProxy : IRunningDaysNotifications, IProxy
    {
        // Proxy
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler;
        public int StubId { get; }
        readonly IInterfaceBrokers mBrokers;
        private Byte mModuleId;

        internal RunningDaysNotificationsProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId                  = stubId;
            mConnectionHandler      = connectionHandler;
            mBrokers                = brokers;
            mModuleId               = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~RunningDaysNotificationsProxy()
        {
            // An exception that escapes a finalizer ends the process, so all exceptions are caught
            // here.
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
            // This is marked before sending, so a later finalizer run does not release a second
            // time.
            mDisposed = true;
            
            // When disconnected nothing is sent, but RemoveProxy still runs.
            if(mConnectionHandler.IsConnected)
            {
                // 3 * 4 + 1 = 13 bytes: stub id, function id and count as Int32, plus the module
                // byte.
                ByteStream msg = mConnectionHandler.Allocate((3 * 4 + 1));                   // total size = Message Type + Message Id + Module ID + Reference Count
                IntMarshaller.Encode(msg.Writer, StubId, mConnectionHandler);                 // Message Type
                ByteMarshaller.Encode(msg.Writer, mModuleId, mConnectionHandler);
                IntMarshaller.Encode(msg.Writer, (int) FunctionID.RUNNINGDAYSNOTIFICATIONS__REMOVE_REF, mConnectionHandler);   // Message Id
                // The full count goes in one message, for example 2 after one
                // IncreaseReferenceCount call.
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

        public void RunningDaysUpdated(Int32 runningDays)
        {
            // The header is 4 (stub id) + 1 (module byte) + 4 (function id) = 9 bytes, and the
            // argument's encoded size is added to that.
            int sizeOfHeader = 4;
            int sizeOfMessage = 4 + 1 + sizeOfHeader;
            
            sizeOfMessage += IntMarshaller.SizeOf(runningDays);
            ByteStream toSend = mConnectionHandler.Allocate(sizeOfMessage);

            IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, (int) FunctionID.RUNNINGDAYSNOTIFICATIONS_RUNNING_DAYS_UPDATED, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, runningDays, mConnectionHandler);
            // The reply carries no data and is freed at once.
            ByteStream ack = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(ack);
            // This keeps the proxy alive until Send returns, so the finalizer cannot release it in
            // the middle of the call.
            GC.KeepAlive(this);
        }
    }
}
