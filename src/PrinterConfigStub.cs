/*
 * Serves one IPrinterConfig object to remote callers over the connection. Receive reads a request
 * buffer and picks a case by the function id in it. That case decodes its arguments, calls the
 * matching method on Instance and encodes the return value into a newly allocated reply. Each
 * request starts with a module id byte, which is skipped, then an int function id, then the
 * arguments in parameter order. Each case reads its arguments before freeing the request, and
 * measures the reply with SizeOf before allocating and encoding it. A reference count, starting at
 * 1, tracks remote holders; removal requests go through the connection handler, which receives
 * this stub and the interface type.
 */
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;

namespace Ixvera.IFace.Systemconfig {
    /// <summary>
    /// Implements IStub for IPrinterConfig. It holds the served object, the connection reference
    /// removals go through, and the brokers handed to the marshallers of structured types.
    /// </summary>
    internal class PrinterConfigStub : IStub {
        /// <summary>
        /// Asks the connection for the module id of "systemconfig" before storing anything else.
        /// Key, id, connection, brokers and instance are kept exactly as passed.
        /// </summary>
        internal PrinterConfigStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IPrinterConfig instance) {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        /// <summary>
        /// The object every handled case in Receive forwards to. It is set once in the constructor
        /// and never replaced.
        /// </summary>
        internal IPrinterConfig Instance { get; }

        /// <summary>
        /// Returns the id passed to the constructor; it cannot change afterwards.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Returns the key passed to the constructor, typed as object, so any value the creator
        /// chose is returned as is.
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Answers true for every method id, including ids that Receive has no case for.
        /// </summary>
        public bool LogCall(int methodId) {
            return true;
        }

        /// <summary>
        /// Returns the reply buffer for one request. Every path frees the request buffer through
        /// ch. Replies are sized exactly: a bool reply allocates BoolMarshaller.SizeOf(value) bytes
        /// and writes that value, while a setter reply allocates zero bytes.
        /// </summary>
        public ByteStream Receive(ByteStream data, ConnectionHandler ch) {
            // Stays null only on the default path. It is returned as null if Dus.Fatal returns
            // there.
            ByteStream result = null;
            // Decode the moduleId, which is not used.
            ByteMarshaller.Decode(data.Reader, ch);
            // Kept as the raw int so the default path can report the number received. Casting an
            // int to FunctionID never fails in C#, so an unknown value such as 9999 simply matches
            // no case and falls through to default.
            int decodedFunctionId = IntMarshaller.Decode(data.Reader, ch);
            FunctionID functionId = (FunctionID)decodedFunctionId;
            switch (functionId) {
                // Lets the remote side drop references it holds, several at once if amount is
                // above 1. The amount is read from the request first, and the reply is empty.
                case FunctionID.PRINTERCONFIG__REMOVE_REF: {
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        // The count is not changed here directly; the request is routed through
                        // the connection handler, as DecreaseReferenceCountLocked shows.
                        DecreaseReferenceCountLocked(amount);
                        result = ch.Allocate(0);
                        // Unlike every other case, the request is freed after the reply is
                        // allocated. Since the amount was already read, the buffer holds nothing
                        // else this case needs.
                        ch.Free(data);
                        break;
                    }
                // Takes no arguments, so the request is freed at once. The list from Instance is
                // then measured and encoded. List and structured marshallers such as
                // ModulesMarshaller take mBrokers as an extra argument; plain bool, int and string
                // marshallers do not.
                case FunctionID.PRINTERCONFIG_GET_AVAILABLE_MODULES: {
                        ch.Free(data);
                        var _result = Instance.GetAvailableModules();
                        // Starts at zero and adds each value's size, so replies with several
                        // values, as in GET_VERSION, sum one SizeOf per value in the same way.
                        int _resultSize = 0;
                        _resultSize += ModulesMarshaller.SizeOf(_result);
                        // Allocated only after SizeOf, so the buffer fits the encoded value
                        // exactly. Encode must then write the same value that was measured, or the
                        // sizes no longer agree.
                        result = ch.Allocate(_resultSize);
                        ModulesMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Calls GetAllModules rather than the available-only query; both replies share
                // ModulesMarshaller, so the client decodes them the same way.
                case FunctionID.PRINTERCONFIG_GET_ALL_MODULES: {
                        ch.Free(data);
                        var _result = Instance.GetAllModules();
                        int _resultSize = 0;
                        _resultSize += ModulesMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ModulesMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // One string argument follows the header. It must be read before ch.Free(data),
                // because the request is not touched again once freed.
                case FunctionID.PRINTERCONFIG_GET_MODULE_BY_NAME: {
                        string moduleName = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        // Whatever GetModuleByName returns goes to ModuleMarshaller as is; this
                        // method does no lookup check of its own.
                        var _result = Instance.GetModuleByName(moduleName);
                        int _resultSize = 0;
                        _resultSize += ModuleMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ModuleMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Same flow as the by-name lookup, keyed on an mri string instead. The reply is a
                // single module.
                case FunctionID.PRINTERCONFIG_GET_MODULE_BY_MRI: {
                        string mri = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetModuleByMri(mri);
                        int _resultSize = 0;
                        _resultSize += ModuleMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ModuleMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Input trays use a marshaller pair: InputTraysMarshaller for lists and
                // InputTrayMarshaller for a single tray, both taking mBrokers.
                case FunctionID.PRINTERCONFIG_GET_AVAILABLE_INPUT_TRAYS: {
                        ch.Free(data);
                        var _result = Instance.GetAvailableInputTrays();
                        int _resultSize = 0;
                        _resultSize += InputTraysMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        InputTraysMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Lists all input trays rather than only the available ones; the encoding is the
                // same list marshaller.
                case FunctionID.PRINTERCONFIG_GET_ALL_INPUT_TRAYS: {
                        ch.Free(data);
                        var _result = Instance.GetAllInputTrays();
                        int _resultSize = 0;
                        _resultSize += InputTraysMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        InputTraysMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // One string argument; the reply is a single input tray encoded with mBrokers.
                case FunctionID.PRINTERCONFIG_GET_INPUT_TRAY_BY_MRI: {
                        string mri = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetInputTrayByMri(mri);
                        int _resultSize = 0;
                        _resultSize += InputTrayMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        InputTrayMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Output tray lists and the single-tray queries below share OutputTraysMarshaller
                // and OutputTrayMarshaller.
                case FunctionID.PRINTERCONFIG_GET_AVAILABLE_OUTPUT_TRAYS: {
                        ch.Free(data);
                        var _result = Instance.GetAvailableOutputTrays();
                        int _resultSize = 0;
                        _resultSize += OutputTraysMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTraysMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // The tray name arrives as a TrayNamesOptional, whose decoder also needs mBrokers.
                // The reply is only a bool.
                case FunctionID.PRINTERCONFIG_HAS_AVAILABLE_OUTPUT_TRAY_BY_NAME: {
                        TrayNamesOptional outputTrayName = TrayNamesOptionalMarshaller.Decode(data.Reader, ch, mBrokers);
                        ch.Free(data);
                        var _result = Instance.HasAvailableOutputTrayByName(outputTrayName);
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Takes the same argument as the check above but returns the tray itself instead
                // of a bool.
                case FunctionID.PRINTERCONFIG_GET_AVAILABLE_OUTPUT_TRAY_BY_NAME: {
                        TrayNamesOptional outputTrayName = TrayNamesOptionalMarshaller.Decode(data.Reader, ch, mBrokers);
                        ch.Free(data);
                        var _result = Instance.GetAvailableOutputTrayByName(outputTrayName);
                        int _resultSize = 0;
                        _resultSize += OutputTrayMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTrayMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Decodes the same TrayNamesOptional but calls GetOutputTrayByName, which is a
                // separate method from the available-only lookup above.
                case FunctionID.PRINTERCONFIG_GET_OUTPUT_TRAY_BY_NAME: {
                        TrayNamesOptional outputTrayName = TrayNamesOptionalMarshaller.Decode(data.Reader, ch, mBrokers);
                        ch.Free(data);
                        var _result = Instance.GetOutputTrayByName(outputTrayName);
                        int _resultSize = 0;
                        _resultSize += OutputTrayMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTrayMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Lists every output tray; it shares the list encoding with
                // GET_AVAILABLE_OUTPUT_TRAYS.
                case FunctionID.PRINTERCONFIG_GET_ALL_OUTPUT_TRAYS: {
                        ch.Free(data);
                        var _result = Instance.GetAllOutputTrays();
                        int _resultSize = 0;
                        _resultSize += OutputTraysMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTraysMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // The error bin is sent as an output tray, through the same OutputTrayMarshaller
                // as the tray lookups.
                case FunctionID.PRINTERCONFIG_GET_ERROR_BIN: {
                        ch.Free(data);
                        var _result = Instance.GetErrorBin();
                        int _resultSize = 0;
                        _resultSize += OutputTrayMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTrayMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Takes a job id string and replies with an output tray, encoded the same way as
                // GET_ERROR_BIN.
                case FunctionID.PRINTERCONFIG_GET_ERROR_BIN_FOR_JOB: {
                        string jobId = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetErrorBinForJob(jobId);
                        int _resultSize = 0;
                        _resultSize += OutputTrayMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        OutputTrayMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // No arguments; the reply is a single bool.
                case FunctionID.PRINTERCONFIG_IS_OFFLINE_STAPLER_PRESENT: {
                        ch.Free(data);
                        var _result = Instance.IsOfflineStaplerPresent();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // PrinterMarshaller.Encode is called without mBrokers, unlike the other structured
                // replies in this switch.
                case FunctionID.PRINTERCONFIG_GET_PRINTER: {
                        ch.Free(data);
                        var _result = Instance.GetPrinter();
                        int _resultSize = 0;
                        _resultSize += PrinterMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        PrinterMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Int replies, here and in the cases below, use IntMarshaller for both sizing and
                // writing.
                case FunctionID.PRINTERCONFIG_GET_NUMBER_OF_TONERS: {
                        ch.Free(data);
                        var _result = Instance.GetNumberOfToners();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // BitmapFormatMarshaller handles this value without brokers.
                case FunctionID.PRINTERCONFIG_GET_BITMAP_FORMAT: {
                        ch.Free(data);
                        var _result = Instance.GetBitmapFormat();
                        int _resultSize = 0;
                        _resultSize += BitmapFormatMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BitmapFormatMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Same int reply shape as GET_NUMBER_OF_TONERS.
                case FunctionID.PRINTERCONFIG_GET_BITMAP_ALIGNMENT: {
                        ch.Free(data);
                        var _result = Instance.GetBitmapAlignment();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Returns one int. The feed and cross-feed resolutions are two separate calls with
                // separate function ids.
                case FunctionID.PRINTERCONFIG_GET_MAX_FEED_RESOLUTION: {
                        ch.Free(data);
                        var _result = Instance.GetMaxFeedResolution();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_MAX_X_FEED_RESOLUTION: {
                        ch.Free(data);
                        var _result = Instance.GetMaxXFeedResolution();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Takes a side string and replies with a string, sized with
                // StringMarshaller.SizeOf before allocation.
                case FunctionID.PRINTERCONFIG_GET_PUNCH_KIT: {
                        string side = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetPunchKit(side);
                        int _resultSize = 0;
                        _resultSize += StringMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        StringMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Reads two strings in the order name, then side. The stream carries no field
                // names, so the sender must write them in exactly this order. The reply is empty.
                case FunctionID.PRINTERCONFIG_SET_PUNCH_KIT: {
                        string name = StringMarshaller.Decode(data.Reader, ch);
                        string side = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetPunchKit(name, side);
                        int _resultSize = 0;
                        // A zero-size reply: setters still return a buffer rather than null, so
                        // every handled case gives the caller a result.
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // No arguments; replies with one bool.
                case FunctionID.PRINTERCONFIG_GET_CCD_STATUS: {
                        ch.Free(data);
                        var _result = Instance.GetCcdStatus();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_SET_CCD_STATUS: {
                        // The parameter is written as a verbatim identifier, @ok. The decoded bool
                        // is passed straight to SetCcdStatus.
                        bool @ok = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetCcdStatus(@ok);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // The printing mode argument selects which sizes are returned. The reply is a
                // sizes list encoded with mBrokers.
                case FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_SIZE: {
                        PrintingMode printingMode = PrintingModeMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetSupportedPrintSize(printingMode);
                        int _resultSize = 0;
                        _resultSize += SizesMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        SizesMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Takes the same printing mode argument but replies with sizes grouped per
                // resolution, using SizesPerResolutionListMarshaller.
                case FunctionID.PRINTERCONFIG_GET_SUPPORTED_BITMAP_SIZE: {
                        PrintingMode printingMode = PrintingModeMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetSupportedBitmapSize(printingMode);
                        int _resultSize = 0;
                        _resultSize += SizesPerResolutionListMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        SizesPerResolutionListMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Bool getter; it pairs with the setter that follows.
                case FunctionID.PRINTERCONFIG_GET_FILL_STACK_TO_MIN_LEVEL: {
                        ch.Free(data);
                        var _result = Instance.GetFillStackToMinLevel();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One bool argument, passed on unchanged; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_FILL_STACK_TO_MIN_LEVEL: {
                        bool fillToMinLevel = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetFillStackToMinLevel(fillToMinLevel);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // String getter. StringMarshaller measures the returned name before the reply is
                // allocated.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_NAME: {
                        ch.Free(data);
                        var _result = Instance.GetExternalFinisherName();
                        int _resultSize = 0;
                        _resultSize += StringMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        StringMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One string argument, forwarded as the new name; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_NAME: {
                        string name = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalFinisherName(name);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // The finisher type has its own marshaller, used without brokers, for both get and
                // set.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_TYPE: {
                        ch.Free(data);
                        var _result = Instance.GetExternalFinisherType();
                        int _resultSize = 0;
                        _resultSize += ExternalFinisherTypeMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ExternalFinisherTypeMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Decodes the type with the same marshaller the getter uses to encode it, so a
                // value read can be sent back unchanged.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_TYPE: {
                        ExternalFinisherType value = ExternalFinisherTypeMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalFinisherType(value);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // The sheet finisher has its own name pair, separate from the external finisher's.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_NAME: {
                        ch.Free(data);
                        var _result = Instance.GetExternalSheetFinisherName();
                        int _resultSize = 0;
                        _resultSize += StringMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        StringMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One string argument; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_NAME: {
                        string name = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalSheetFinisherName(name);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // ExternalSheetFinisherTypeMarshaller is a different marshaller from the external
                // finisher's type marshaller.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_TYPE: {
                        ch.Free(data);
                        var _result = Instance.GetExternalSheetFinisherType();
                        int _resultSize = 0;
                        _resultSize += ExternalSheetFinisherTypeMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ExternalSheetFinisherTypeMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One decoded type value, forwarded; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_TYPE: {
                        ExternalSheetFinisherType value = ExternalSheetFinisherTypeMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalSheetFinisherType(value);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Resolution list reply, encoded with mBrokers.
                case FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_RESOLUTIONS: {
                        ch.Free(data);
                        var _result = Instance.GetSupportedPrintResolutions();
                        int _resultSize = 0;
                        _resultSize += PrintResolutionListMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        PrintResolutionListMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Any int read is forwarded as the threshold; this method does no range check.
                case FunctionID.PRINTERCONFIG_SET_SPIRAL_CLEANER_WARNING_THRESHOLD: {
                        int value = IntMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetSpiralCleanerWarningThreshold(value);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Returns the threshold as a plain int.
                case FunctionID.PRINTERCONFIG_GET_SPIRAL_CLEANER_WARNING_THRESHOLD: {
                        ch.Free(data);
                        var _result = Instance.GetSpiralCleanerWarningThreshold();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One bool argument; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_COLOR_GRIP_PRESENT: {
                        bool present = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetColorGripPresent(present);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Bool getter paired with the setter above.
                case FunctionID.PRINTERCONFIG_GET_COLOR_GRIP_PRESENT: {
                        ch.Free(data);
                        var _result = Instance.GetColorGripPresent();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One bool argument; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_MICR_PRESENT: {
                        bool isPresent = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetMicrPresent(isPresent);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_MICR_PRESENT: {
                        ch.Free(data);
                        var _result = Instance.GetMicrPresent();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // The engine generation is decoded with the same marshaller the getter encodes
                // with.
                case FunctionID.PRINTERCONFIG_SET_ENGINE_GENERATION_TYPE: {
                        EngineGeneration type = EngineGenerationMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetEngineGenerationType(type);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_ENGINE_GENERATION_TYPE: {
                        ch.Free(data);
                        var _result = Instance.GetEngineGenerationType();
                        int _resultSize = 0;
                        _resultSize += EngineGenerationMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        EngineGenerationMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // No arguments; replies with one bool.
                case FunctionID.PRINTERCONFIG_IS_DUPLEX_TAB_PRINTING_SUPPORTED: {
                        ch.Free(data);
                        var _result = Instance.IsDuplexTabPrintingSupported();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // No arguments; replies with one bool.
                case FunctionID.PRINTERCONFIG_HAS_HARD_POWER_SWITCH: {
                        ch.Free(data);
                        var _result = Instance.HasHardPowerSwitch();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // The finisher and the sheet finisher each have their own get and set pair, but
                // all four share RecoveryStrategyMarshaller.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_RECOVERY_STRATEGY: {
                        ch.Free(data);
                        var _result = Instance.GetExternalFinisherRecoveryStrategy();
                        int _resultSize = 0;
                        _resultSize += RecoveryStrategyMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        RecoveryStrategyMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One decoded strategy, forwarded; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_RECOVERY_STRATEGY: {
                        RecoveryStrategy recoveryStrategy = RecoveryStrategyMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalFinisherRecoveryStrategy(recoveryStrategy);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Same encoding as the finisher getter, for the sheet finisher.
                case FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY: {
                        ch.Free(data);
                        var _result = Instance.GetExternalSheetFinisherRecoveryStrategy();
                        int _resultSize = 0;
                        _resultSize += RecoveryStrategyMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        RecoveryStrategyMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Decodes a strategy exactly as the finisher setter does and forwards it to the
                // sheet finisher method.
                case FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY: {
                        RecoveryStrategy recoveryStrategy = RecoveryStrategyMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExternalSheetFinisherRecoveryStrategy(recoveryStrategy);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Four out values come back from a single call. They are written in the order
                // major, minor, patch, revision, and the reader must follow that order.
                case FunctionID.PRINTERCONFIG_GET_VERSION: {
                        ch.Free(data);
                        Instance.GetVersion(out int major, out int minor, out int patch, out int revision);
                        int _resultSize = 0;
                        // The reply size is the sum of four int sizes. For example, if each int
                        // encodes to 4 bytes, the reply is 16 bytes.
                        _resultSize += IntMarshaller.SizeOf(major);
                        _resultSize += IntMarshaller.SizeOf(minor);
                        _resultSize += IntMarshaller.SizeOf(patch);
                        _resultSize += IntMarshaller.SizeOf(revision);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, major, ch);
                        IntMarshaller.Encode(result.Writer, minor, ch);
                        IntMarshaller.Encode(result.Writer, patch, ch);
                        IntMarshaller.Encode(result.Writer, revision, ch);
                        break;
                    }
                // Reads the four ints in the same order GET_VERSION writes them, so values read
                // with one call can be sent back with the other unchanged.
                case FunctionID.PRINTERCONFIG_SET_VERSION: {
                        int major = IntMarshaller.Decode(data.Reader, ch);
                        int minor = IntMarshaller.Decode(data.Reader, ch);
                        int patch = IntMarshaller.Decode(data.Reader, ch);
                        int revision = IntMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetVersion(major, minor, patch, revision);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Waste bins follow the tray pattern: a list marshaller here, and a single-bin
                // marshaller for the lookups below.
                case FunctionID.PRINTERCONFIG_GET_AVAILABLE_WASTE_BINS: {
                        ch.Free(data);
                        var _result = Instance.GetAvailableWasteBins();
                        int _resultSize = 0;
                        _resultSize += WasteBinsMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        WasteBinsMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // One name string argument; the reply is a single waste bin encoded with mBrokers.
                case FunctionID.PRINTERCONFIG_GET_WASTE_BIN_BY_NAME: {
                        string name = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetWasteBinByName(name);
                        int _resultSize = 0;
                        _resultSize += WasteBinMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        WasteBinMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Same reply as the by-name lookup, keyed on an mri string.
                case FunctionID.PRINTERCONFIG_GET_WASTE_BIN_BY_MRI: {
                        string mri = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        var _result = Instance.GetWasteBinByMri(mri);
                        int _resultSize = 0;
                        _resultSize += WasteBinMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        WasteBinMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // Toner coverage is encoded with mBrokers, so it takes the structured path rather
                // than the plain value path.
                case FunctionID.PRINTERCONFIG_GET_MAX_TONER_COVERAGE: {
                        ch.Free(data);
                        var _result = Instance.GetMaxTonerCoverage();
                        int _resultSize = 0;
                        _resultSize += TonerCoverageMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        TonerCoverageMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // This and the next three settings each use their own marshaller, without brokers,
                // and take no arguments.
                case FunctionID.PRINTERCONFIG_GET_SMOOTHING_TARGET_TEXT: {
                        ch.Free(data);
                        var _result = Instance.GetSmoothingTargetText();
                        int _resultSize = 0;
                        _resultSize += SmoothingTargetTextMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        SmoothingTargetTextMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_PRINT_SHARPNESS: {
                        ch.Free(data);
                        var _result = Instance.GetPrintSharpness();
                        int _resultSize = 0;
                        _resultSize += PrintSharpnessMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        PrintSharpnessMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_THIN_LINE_CONTROL: {
                        ch.Free(data);
                        var _result = Instance.GetThinLineControl();
                        int _resultSize = 0;
                        _resultSize += ThinLineControlMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ThinLineControlMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                case FunctionID.PRINTERCONFIG_GET_IMAGE_COMPRESSION: {
                        ch.Free(data);
                        var _result = Instance.GetImageCompression();
                        int _resultSize = 0;
                        _resultSize += ImageCompressionMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        ImageCompressionMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Reuses SizesMarshaller, the same one as GET_SUPPORTED_PRINT_SIZE, so clients
                // decode both replies alike.
                case FunctionID.PRINTERCONFIG_GET_SIZES_FOR_MEDIA_REGISTRATION: {
                        ch.Free(data);
                        var _result = Instance.GetSizesForMediaRegistration();
                        int _resultSize = 0;
                        _resultSize += SizesMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        SizesMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // One bool argument, forwarded; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_LONG_SHEET_SUPPORT_ENABLED: {
                        bool longSheetSupportEnabled = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetLongSheetSupportEnabled(longSheetSupportEnabled);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // No arguments; replies with one int.
                case FunctionID.PRINTERCONFIG_GET_ZFLSO_MIN_Z_SIZE: {
                        ch.Free(data);
                        var _result = Instance.GetZflsoMinZSize();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Bool getter; the setter follows.
                case FunctionID.PRINTERCONFIG_GET_EXPANDED_MEDIA_CAPABILITY_MODE_ENABLED: {
                        ch.Free(data);
                        var _result = Instance.GetExpandedMediaCapabilityModeEnabled();
                        int _resultSize = 0;
                        _resultSize += BoolMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        BoolMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // One bool argument, forwarded; the reply is empty.
                case FunctionID.PRINTERCONFIG_SET_EXPANDED_MEDIA_CAPABILITY_MODE_ENABLED: {
                        bool modeEnabled = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);
                        Instance.SetExpandedMediaCapabilityModeEnabled(modeEnabled);
                        int _resultSize = 0;
                        result = ch.Allocate(_resultSize);
                        break;
                    }
                // Print mode list reply, encoded with mBrokers.
                case FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_MODES: {
                        ch.Free(data);
                        var _result = Instance.GetSupportedPrintModes();
                        int _resultSize = 0;
                        _resultSize += PrintModeListMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        PrintModeListMarshaller.Encode(result.Writer, _result, ch, mBrokers);
                        break;
                    }
                // No arguments; replies with one int.
                case FunctionID.PRINTERCONFIG_GET_TOLERANCE: {
                        ch.Free(data);
                        var _result = Instance.GetTolerance();
                        int _resultSize = 0;
                        _resultSize += IntMarshaller.SizeOf(_result);
                        result = ch.Allocate(_resultSize);
                        IntMarshaller.Encode(result.Writer, _result, ch);
                        break;
                    }
                // Reached for any function id not listed above. The request is freed before
                // Dus.Fatal is called, and the message carries the raw decoded number, for example
                // "Unsupported method: 9999".
                default:
                    ch.Free(data);
                    Dus.Fatal("Unsupported method: " + decodedFunctionId, "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\PrinterConfigStub.cs", 1277, "Receive");
                    break;
            }
            // Null here means the default path ran and Dus.Fatal returned.
            return result;
        }

        /// <summary>
        /// Adds one remote reference. The count starts at 1 from the field initializer, so a stub
        /// counts as referenced as soon as it exists.
        /// </summary>
        public void IncreaseReferenceCount() {
            mReferenceCount++;
        }

        /// <summary>
        /// Subtracts amount, asserts the count did not go below zero, and returns what remains. For
        /// example, starting from 1 with two increases gives 3; removing 2 returns 1, and removing
        /// 2 more would give -1 and trip the assert. The returned count lets the caller see when it
        /// reaches 0.
        /// </summary>
        public int DecreaseReferenceCount(int amount) {
            mReferenceCount -= amount;
            Dus.Assert(mReferenceCount >= 0, "Negative reference count", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\PrinterConfigStub.cs", 1295, "DecreaseReferenceCount");
            return mReferenceCount;
        }

        /// <summary>
        /// Used by the REMOVE_REF case. It hands this stub, the amount and typeof(IPrinterConfig)
        /// to the connection handler instead of subtracting here.
        /// </summary>
        private void DecreaseReferenceCountLocked(int amount) {
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IPrinterConfig));
        }

        /// <summary>
        /// Looked up once from the connection in the constructor.
        /// </summary>
        private readonly byte mModuleId;
        /// <summary>
        /// The connection given at construction. Receive uses the ch passed to each call for
        /// decoding and buffers; this field is only used for reference removal.
        /// </summary>
        private readonly ConnectionHandler mConnection;
        /// <summary>
        /// Passed to the marshallers of structured types in both directions, such as
        /// ModulesMarshaller.Encode and TrayNamesOptionalMarshaller.Decode.
        /// </summary>
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Starts at 1 and is changed only by IncreaseReferenceCount and DecreaseReferenceCount.
        /// </summary>
        private int mReferenceCount = 1;
    }
}
