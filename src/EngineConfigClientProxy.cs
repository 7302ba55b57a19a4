/*
 * Sends IEngineConfigClient notifications from the server to a client's stub. Each call builds one
 * message in Send and waits for the reply before returning. Most callbacks carry no argument;
 * OutputTrayPreferredValueChanged and SpiralCleanerWarningThresholdChanged each append one.
 * References are counted locally from 1 and released as a single count, either explicitly or from
 * the finalizer.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Server side of a client's IEngineConfigClient: each call is sent to the client's stub named
    /// by StubId and waits for its empty reply.
    /// </summary>
    internal class EngineConfigClientProxy : IEngineConfigClient, IProxy
    {
        private bool mDisposed = false;
        private ConnectionHandler mConnectionHandler;
        public int StubId { get; }
        readonly IInterfaceBrokers mBrokers;
        private Byte mModuleId;

        internal EngineConfigClientProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            // Resolved once at construction and reused as the module byte in every header.
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~EngineConfigClientProxy()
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
            // Marked first, so the finalizer does not send a second REMOVE_REF after an explicit
            // release.
            mDisposed = true;
            // Without a connection the count is not sent, yet RemoveProxy still runs so the
            // handler forgets this id.
            if (mConnectionHandler.IsConnected)
            {
                Send(FunctionID.ENGINECONFIGCLIENT__REMOVE_REF, IntMarshaller.SizeOf(mReferenceCount),
                    writer => IntMarshaller.Encode(writer, mReferenceCount, mConnectionHandler));
            }
            mConnectionHandler.RemoveProxy(StubId);
        }

        /// <summary>
        /// One for the creating reference. After three IncreaseReferenceCount calls,
        /// ReleaseReferences sends 4.
        /// </summary>
        private Int32 mReferenceCount = 1;
        public void IncreaseReferenceCount()
        {
            lock (this)
            {
                mReferenceCount++;
            }
        }

        public void EngineConfigurationChanged() => Send(FunctionID.ENGINECONFIGCLIENT_ENGINE_CONFIGURATION_CHANGED);
        public void PunchKitChanged() => Send(FunctionID.ENGINECONFIGCLIENT_PUNCH_KIT_CHANGED);
        public void CcdChanged() => Send(FunctionID.ENGINECONFIGCLIENT_CCD_CHANGED);

        public void OutputTrayPreferredValueChanged(IOutputTray changedOutputTray)
        {
            // The tray goes through OutputTrayMarshaller with mBrokers, and its size is computed
            // before the buffer is allocated.
            Send(FunctionID.ENGINECONFIGCLIENT_OUTPUT_TRAY_PREFERRED_VALUE_CHANGED, OutputTrayMarshaller.SizeOf(changedOutputTray),
                writer => OutputTrayMarshaller.Encode(writer, changedOutputTray, mConnectionHandler, mBrokers));
        }

        public void FillStackToMinLevelChanged() => Send(FunctionID.ENGINECONFIGCLIENT_FILL_STACK_TO_MIN_LEVEL_CHANGED);
        public void ExternalFinisherNameChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_NAME_CHANGED);

        public void SpiralCleanerWarningThresholdChanged(int warningThreshold)
        {
            // The message is the 9 header bytes plus IntMarshaller.SizeOf(warningThreshold).
            Send(FunctionID.ENGINECONFIGCLIENT_SPIRAL_CLEANER_WARNING_THRESHOLD_CHANGED, IntMarshaller.SizeOf(warningThreshold),
                writer => IntMarshaller.Encode(writer, warningThreshold, mConnectionHandler));
        }

        public void ExternalFinisherTypeChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_TYPE_CHANGED);
        public void ExternalSheetFinisherNameChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_NAME_CHANGED);
        public void ExternalSheetFinisherTypeChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_TYPE_CHANGED);
        public void ExternalFinisherRecoveryStrategyChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_RECOVERY_STRATEGY_CHANGED);
        public void ExternalSheetFinisherRecoveryStrategyChanged() => Send(FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY_CHANGED);

        /// <summary>
        /// Stub id (4) + module id (1) + function id (4), then the argument, if any.
        /// </summary>
        private void Send(FunctionID function, int argumentSize = 0, Action<BinaryWriter> encodeArgument = null)
        {
            // argumentSize must equal the bytes that encodeArgument writes. With no argument, the
            // buffer holds just the 9 header bytes.
            ByteStream toSend = mConnectionHandler.Allocate(9 + argumentSize);
            IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
            IntMarshaller.Encode(toSend.Writer, (int)function, mConnectionHandler);
            encodeArgument?.Invoke(toSend.Writer);
            // Every call passes true here. The stub's reply is a zero-length stream, so it is
            // freed at once.
            ByteStream ack = mConnectionHandler.Send(toSend, true);
            mConnectionHandler.Free(ack);
            // Holds the proxy alive until after the reply, so a finalizer cannot release
            // references in the middle of a call.
            GC.KeepAlive(this);
        }
    }
}
