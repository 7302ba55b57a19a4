/*
 * Serves remote calls on one IModule for the server side of the connection. Receive reads a
 * leading byte and an int function id from the request, calls the matching method on Instance, and
 * returns a newly allocated stream holding the encoded result. The stub also keeps a reference
 * count that starts at 1. IncreaseReferenceCount and DecreaseReferenceCount change it directly,
 * while a remote MODULE__REMOVE_REF request is passed to the connection handler.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    class ModuleStub : IStub
    {
        /// <summary>
        /// Set once in the constructor from the id the connection reports for "systemconfig";
        /// Receive does not read it.
        /// </summary>
        readonly byte mModuleId;

        /// <summary>
        /// Starts at 1 when the stub is built; for example, one IncreaseReferenceCount followed by
        /// DecreaseReferenceCount(2) brings it back to 0, which the assert accepts.
        /// </summary>
        int mReferenceCount = 1;

        /// <summary>
        /// Stored so DecreaseReferenceCountLocked reaches the handler this stub was created with,
        /// rather than the ch given to a particular Receive call.
        /// </summary>
        readonly ConnectionHandler mConnection;

        /// <summary>
        /// Passed to the marshallers whose results hold interface references (modules, trays, bins,
        /// consumables, finishing actions), as InputTrayMarshaller uses brokers to build tray
        /// stubs.
        /// </summary>
        readonly IInterfaceBrokers mBrokers;

        /// <summary>
        /// Key and id are stored unchanged for the connection's stub bookkeeping; instance is the
        /// object every Receive case calls into.
        /// </summary>
        internal ModuleStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IModule instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        internal IModule Instance { get; }

        public int Id { get; }

        public object Key { get; }

        /// <summary>
        /// Reports every method id as loggable, whatever its value.
        /// </summary>
        public bool LogCall(int methodId)
        {
            return true;
        }

        /// <summary>
        /// Each case follows the same order: read any arguments, free the request, call Instance,
        /// size the reply, allocate it and encode into it. Getters return their encoded value, and
        /// setters and remove-ref return an empty stream.
        /// </summary>
        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream answer = null;

            // The leading byte is read and discarded, but it must still be consumed so the reader
            // sits on the function id.
            ByteMarshaller.Decode(data.Reader, ch);
            int functionId = IntMarshaller.Decode(data.Reader, ch);
            // The cast accepts any int; a value that matches no case falls through to default.
            FunctionID fid = (FunctionID)functionId;

            switch (fid)
            {
            case FunctionID.MODULE__REMOVE_REF:
                {
                    // The amount comes from the request, so one message can drop several
                    // references at once, e.g. 3 turns a count of 3 into 0.
                    int amount = IntMarshaller.Decode(data.Reader, ch);
                    // The count is changed through the connection handler instead of directly, and
                    // data is freed only after that call.
                    DecreaseReferenceCountLocked(amount);
                    // A zero-length answer serves as the acknowledgement, since remove-ref returns
                    // nothing.
                    answer = ch.Allocate(0);
                    ch.Free(data);
                    break;
                }

            case FunctionID.MODULE_GET_MODULE_TYPE:
                {
                    // Getters take no arguments, so the request can be freed before the call; data
                    // is not read again in this case.
                    ch.Free(data);
                    ModuleType retValue = Instance.GetModuleType();
                    int sizeToSend = 0;
                    // The size is summed before Allocate so the reply buffer has the exact length
                    // the marshaller will write.
                    sizeToSend += ModuleTypeMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    ModuleTypeMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MODULE_NAME:
                {
                    ch.Free(data);
                    string retValue = Instance.GetModuleName();
                    int sizeToSend = 0;
                    sizeToSend += StringMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    StringMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_PRESENTATION_NAME:
                {
                    ch.Free(data);
                    string retValue = Instance.GetPresentationName();
                    int sizeToSend = 0;
                    sizeToSend += StringMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    StringMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_SHORT_PRESENTATION_NAME:
                {
                    ch.Free(data);
                    string retValue = Instance.GetShortPresentationName();
                    int sizeToSend = 0;
                    sizeToSend += StringMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    StringMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MRI:
                {
                    ch.Free(data);
                    string retValue = Instance.GetMri();
                    int sizeToSend = 0;
                    sizeToSend += StringMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    StringMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MODULE_POSITION:
                {
                    ch.Free(data);
                    ModulePosition retValue = Instance.GetModulePosition();
                    int sizeToSend = 0;
                    sizeToSend += ModulePositionMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    ModulePositionMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_REFERENCE_MODULE:
                {
                    ch.Free(data);
                    IModule retValue = Instance.GetReferenceModule();
                    int sizeToSend = 0;
                    sizeToSend += ModuleMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    // The returned module is encoded with ch and mBrokers so it crosses as a
                    // reference, not as a copy.
                    ModuleMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_GET_INPUT_TRAYS:
                {
                    ch.Free(data);
                    // The list marshaller sizes the whole list before allocation, so the reply
                    // length depends on the number of trays returned.
                    List<IInputTray> retValue = Instance.GetInputTrays();
                    int sizeToSend = 0;
                    sizeToSend += InputTraysMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    InputTraysMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_GET_OUTPUT_TRAYS:
                {
                    ch.Free(data);
                    List<IOutputTray> retValue = Instance.GetOutputTrays();
                    int sizeToSend = 0;
                    sizeToSend += OutputTraysMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    OutputTraysMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_GET_WASTE_BINS:
                {
                    ch.Free(data);
                    List<IWasteBin> retValue = Instance.GetWasteBins();
                    int sizeToSend = 0;
                    sizeToSend += WasteBinsMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    WasteBinsMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_IS_PRESENT:
                {
                    ch.Free(data);
                    bool retValue = Instance.IsPresent();
                    int sizeToSend = 0;
                    sizeToSend += BoolMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    BoolMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_SET_SERIAL_NUMBER:
                {
                     // The argument is decoded before ch.Free(data); getter cases free first only
                     // because they read nothing after the function id.
                     int argument1 = IntMarshaller.Decode(data.Reader, ch);
                    ch.Free(data);
                    Instance.SetSerialNumber(argument1);
                    int sizeToSend = 0;
                    // A void method still gets an allocated answer of size 0, so the caller
                    // receives a reply.
                    answer = ch.Allocate(sizeToSend);
                    
                    break;
                }

            case FunctionID.MODULE_GET_SERIAL_NUMBER:
                {
                    ch.Free(data);
                    int retValue = Instance.GetSerialNumber();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_SET_CI_NUMBER:
                {
                     // Same order as the serial-number setter: decode the int, free the request,
                     // then call the setter.
                     int argument1 = IntMarshaller.Decode(data.Reader, ch);
                    ch.Free(data);
                    Instance.SetCiNumber(argument1);
                    int sizeToSend = 0;
                    answer = ch.Allocate(sizeToSend);
                    
                    break;
                }

            case FunctionID.MODULE_GET_CI_NUMBER:
                {
                    ch.Free(data);
                    int retValue = Instance.GetCiNumber();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_HAS_HIGH_VOLUME_MODE_CAPABILITY:
                {
                    ch.Free(data);
                    bool retValue = Instance.HasHighVolumeModeCapability();
                    int sizeToSend = 0;
                    sizeToSend += BoolMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    BoolMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_CONSUMABLES:
                {
                    ch.Free(data);
                    // Consumables and finishing actions also go through marshallers that take
                    // mBrokers.
                    List<Consumable> retValue = Instance.GetConsumables();
                    int sizeToSend = 0;
                    sizeToSend += ConsumablesMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    ConsumablesMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_GET_FINISHING_ACTIONS:
                {
                    ch.Free(data);
                    List<FinishingAction> retValue = Instance.GetFinishingActions();
                    int sizeToSend = 0;
                    sizeToSend += FinishingActionsMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    FinishingActionsMarshaller.Encode(answer.Writer, retValue, ch, mBrokers);
                    break;
                }

            case FunctionID.MODULE_HAS_CONFIGURABLE_NAME:
                {
                    ch.Free(data);
                    bool retValue = Instance.HasConfigurableName();
                    int sizeToSend = 0;
                    sizeToSend += BoolMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    BoolMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            // Each of the four MinX/MaxX/MinZ/MaxZ cases returns one int sized by IntMarshaller.
            case FunctionID.MODULE_GET_MIN_X:
                {
                    ch.Free(data);
                    int retValue = Instance.GetMinX();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MAX_X:
                {
                    ch.Free(data);
                    int retValue = Instance.GetMaxX();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MIN_Z:
                {
                    ch.Free(data);
                    int retValue = Instance.GetMinZ();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            case FunctionID.MODULE_GET_MAX_Z:
                {
                    ch.Free(data);
                    int retValue = Instance.GetMaxZ();
                    int sizeToSend = 0;
                    sizeToSend += IntMarshaller.SizeOf(retValue);
                    answer = ch.Allocate(sizeToSend);
                    IntMarshaller.Encode(answer.Writer, retValue, ch);
                    break;
                }

            default:
                // The request is freed here too, so it is released on every path through the
                // switch.
                ch.Free(data);
                // The numeric id goes into the message, because the cast value names no member.
                Ixvera.Proglibs.Dus.Dus.Fatal("Unsupported method: " + functionId);
                break;
            }

            // If Dus.Fatal returns, answer is still null in the default case and Receive returns
            // null.
            return answer;
        }

        public void IncreaseReferenceCount()
        {
            // Adds exactly one per call, unlike DecreaseReferenceCount, which removes a given
            // amount.
            ++mReferenceCount;
        }

        public int DecreaseReferenceCount(int amount)
        {
            // For example, a count of 3 with amount 2 returns 1; a count of 1 with amount 2 gives
            // -1 and trips the assert.
            mReferenceCount -= amount;
            Ixvera.Proglibs.Dus.Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            // The new count is returned so the caller can tell when it has reached 0.
            return mReferenceCount;
        }

        void DecreaseReferenceCountLocked(int amount)
        {
            // No field changes here; the stub, the amount and typeof(IModule) go to the connection
            // handler stored at construction.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IModule));
        }
    }
}
