/*
 * Forwards IControllerConfigClient callbacks from the server to the client object behind a stub
 * id, one blocking message per call through the private Send. The reference count starts at 1 and
 * grows with each IncreaseReferenceCount. ReleaseReferences hands the whole count back in one
 * REMOVE_REF message, and the finalizer calls it if nothing else did.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Server side of a client's IControllerConfigClient: each call is sent to the client's stub named
    /// by StubId and waits for its empty reply.
    /// </summary>
    internal class ControllerConfigClientProxy : IControllerConfigClient, IProxy
    {
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler;
        public int StubId { get; }
        readonly IInterfaceBrokers mBrokers;
        private Byte mModuleId;

        internal ControllerConfigClientProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            // The module id is looked up once here and written into the header of every message.
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~ControllerConfigClientProxy()
        {
            try
            {
                if (!mDisposed)
                    ReleaseReferences();
            }
            catch (Exception)
            {
                //Do not throw an exception in the destructor
            }
        }

        /// <summary>
        /// Sends the whole reference count in one REMOVE_REF message.
        /// </summary>
        public void ReleaseReferences()
        {
            // Set before sending, so that a later finalizer run does not release the same
            // references a second time.
            mDisposed = true;
            // When the connection is down, nothing is sent, but RemoveProxy below still runs so
            // the handler forgets this id.
            if (mConnectionHandler.IsConnected)
            {
                Send(FunctionID.CONTROLLERCONFIGCLIENT__REMOVE_REF, IntMarshaller.SizeOf(mReferenceCount),
                    writer => IntMarshaller.Encode(writer, mReferenceCount, mConnectionHandler));
            }
            mConnectionHandler.RemoveProxy(StubId);
        }

        /// <summary>
        /// Starts at 1 for the reference that created the proxy. For example, two
        /// IncreaseReferenceCount calls make it 3, and the stub's count is then lowered by 3 on
        /// release.
        /// </summary>
        private Int32 mReferenceCount = 1;
        public void IncreaseReferenceCount()
        {
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public void ControllerConfigurationChanged() => Send(FunctionID.CONTROLLERCONFIGCLIENT_CONTROLLER_CONFIGURATION_CHANGED);
        public void UpgradingAllowedChanged() => Send(FunctionID.CONTROLLERCONFIGCLIENT_UPGRADING_ALLOWED_CHANGED);

        public void MAndLModeChanged(bool inMode)
        {
            Send(FunctionID.CONTROLLERCONFIGCLIENT_M_AND_L_MODE_CHANGED, BoolMarshaller.SizeOf(inMode),
                writer => BoolMarshaller.Encode(writer, inMode, mConnectionHandler));
        }

        /// <summary>
        /// Stub id (4) + module id (1) + function id (4), then the argument, if any.
        /// </summary>
        private void Send(FunctionID function, int argumentSize = 0, Action<BinaryWriter> encodeArgument = null)
        {
            // argumentSize must equal the number of bytes encodeArgument writes. A call with no
            // argument allocates just the 9 header bytes.
            ByteStream toSend = mConnectionHandler.Allocate(9 + argumentSize);
            IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, (int)function, mConnectionHandler);
            encodeArgument?.Invoke(toSend.Writer);
            ByteStream ack = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(ack);
            // Keeps the proxy reachable until the reply has been freed, so the finalizer cannot
            // send REMOVE_REF while a call is still in flight.
            GC.KeepAlive(this);
        }
    }
}
