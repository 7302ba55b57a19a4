/*
 * Receives the server's IEngineConfigClient calls for a client object and replays them on
 * Instance. Receive drops the module id byte, reads the function id, and decodes the argument for
 * the two calls that have one. It then frees the request and calls the matching method. Every path
 * returns a zero-length stream. REMOVE_REF takes the proxy's released count off this stub through
 * the connection, and DecreaseReferenceCount reports what remains.
 */
using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Client side: receives the server's calls for a local IEngineConfigClient and dispatches
    /// them by function id. Each handled call gets an empty reply.
    /// </summary>
    internal class EngineConfigClientStub : IStub
    {
        private readonly Byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Starts at 1, matching the proxy's initial count for the same reference.
        /// </summary>
        private Int32 mReferenceCount = 1;

        internal EngineConfigClientStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IEngineConfigClient instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }
        /// <summary>
        /// The client's own object, which every dispatched call reaches.
        /// </summary>
        internal IEngineConfigClient Instance { get; }
        public int Id { get; }
        public object Key { get; }

        public bool LogCall(int methodId)
        {
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            // Skips the module id; only the function id chooses the case below.
            ByteMarshaller.Decode(data.Reader, ch);
            int messageIdRaw = IntMarshaller.Decode(data.Reader, ch);
            switch ((FunctionID)messageIdRaw)
            {
                case FunctionID.ENGINECONFIGCLIENT__REMOVE_REF:
                    {
                        // The amount is the whole count the proxy held, for example 4 after three
                        // increases, and it is removed in one call.
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        // Goes through the connection stored at construction rather than ch, and
                        // passes the interface type along with this stub.
                        mConnection.DecreaseStubReferenceCount(this, amount, typeof(IEngineConfigClient));
                    }
                    break;
                case FunctionID.ENGINECONFIGCLIENT_ENGINE_CONFIGURATION_CHANGED:
                    ch.Free(data);
                    Instance.EngineConfigurationChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_PUNCH_KIT_CHANGED:
                    ch.Free(data);
                    Instance.PunchKitChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_CCD_CHANGED:
                    ch.Free(data);
                    Instance.CcdChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_OUTPUT_TRAY_PREFERRED_VALUE_CHANGED:
                    {
                        // The tray is decoded with mBrokers while data is still held; Instance is
                        // called only after the free.
                        IOutputTray changedOutputTray = OutputTrayMarshaller.Decode(data.Reader, ch, mBrokers);
                        ch.Free(data);
                        Instance.OutputTrayPreferredValueChanged(changedOutputTray);
                    }
                    break;
                case FunctionID.ENGINECONFIGCLIENT_FILL_STACK_TO_MIN_LEVEL_CHANGED:
                    ch.Free(data);
                    Instance.FillStackToMinLevelChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_NAME_CHANGED:
                    ch.Free(data);
                    Instance.ExternalFinisherNameChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_SPIRAL_CLEANER_WARNING_THRESHOLD_CHANGED:
                    {
                        // Read as an Int32 through IntMarshaller, the counterpart of the proxy's
                        // IntMarshaller.Encode.
                        int warningThreshold = IntMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SpiralCleanerWarningThresholdChanged(warningThreshold);
                    }
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_TYPE_CHANGED:
                    ch.Free(data);
                    Instance.ExternalFinisherTypeChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_NAME_CHANGED:
                    ch.Free(data);
                    Instance.ExternalSheetFinisherNameChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_TYPE_CHANGED:
                    ch.Free(data);
                    Instance.ExternalSheetFinisherTypeChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_FINISHER_RECOVERY_STRATEGY_CHANGED:
                    ch.Free(data);
                    Instance.ExternalFinisherRecoveryStrategyChanged();
                    break;
                case FunctionID.ENGINECONFIGCLIENT_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY_CHANGED:
                    ch.Free(data);
                    Instance.ExternalSheetFinisherRecoveryStrategyChanged();
                    break;
                default:
                    ch.Free(data);
                    // Unknown ids are reported through Dus.Fatal after the buffer is freed. If
                    // Fatal returns, the empty reply is still returned.
                    Dus.Fatal("Unsupported method: " + messageIdRaw);
                    break;
            }
            // This zero-length stream is the reply that the proxy's Send waits for and then frees.
            return ch.Allocate(0);
        }

        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        /// <summary>
        /// Returns the remaining count, and Dus.Assert checks that it has not gone below 0. For
        /// example, 4 minus 4 leaves 0.
        /// </summary>
        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }
    }
}
