/*
 * Serves remote calls on an IControllerConfig object that this process owns, and tracks how many
 * remote references to it are held. The connection layer passes each request buffer to Receive.
 * Receive reads a leading byte and a method id, decodes any arguments, frees the request buffer,
 * and calls the matching method on Instance. It then sizes, allocates and fills a reply buffer on
 * the same connection handler. The reference count starts at one. Remote release requests are
 * forwarded to the stored connection handler, and the handler can read the new count back through
 * DecreaseReferenceCount.
 */
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Server-side dispatcher for one IControllerConfig instance. Each supported call follows the
    /// same shape: decode the arguments, free the request, invoke Instance, then build a reply
    /// whose byte size is computed before allocation. Keep that shape when you add a case, because
    /// the size passed to Allocate has to cover everything that Encode writes afterwards.
    /// </summary>
    internal class ControllerConfigStub : Ixvera.Proglibs.Ipc2.IStub
    {
        /// <summary>
        /// Set once in the constructor from the connection handler's lookup of the "systemconfig"
        /// module, and never changed afterwards.
        /// </summary>
        private readonly byte mModuleId;
        /// <summary>
        /// The handler passed at construction. Receive does its decoding and allocation through its
        /// own ch parameter, so this stored handler is used only to forward reference-count
        /// decreases.
        /// </summary>
        private readonly ConnectionHandler mConnection;
        /// <summary>
        /// Passed only to the marshallers for BstModification, DdiInfo and
        /// IRunningDaysNotifications. The plain value marshallers (bool, int, string and the
        /// enum-like types) take only the reader or writer, the value and the handler.
        /// </summary>
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Starts at 1, so creating the stub counts as the first reference. After one
        /// IncreaseReferenceCount the count is 2, and a DecreaseReferenceCount(2) then brings it
        /// back to 0.
        /// </summary>
        private int mReferenceCount = 1;

        /// <summary>
        /// Looks up the module id through ch before it stores any other state. key and id are kept
        /// as given and are exposed through the Key and Id properties. The same ch is also stored
        /// as mConnection for later reference-count forwarding.
        /// </summary>
        internal ControllerConfigStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IControllerConfig instance)
        {
            mModuleId = ch.GetModuleId("systemconfig"); 
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;

            // Every dispatched call in Receive goes to this object. It is assigned once here and
            // never replaced.
            Instance = instance;
        }

        /// <summary>
        /// The target of every dispatched call. It is read-only, so one stub always serves the same
        /// object.
        /// </summary>
        internal IControllerConfig Instance { get; }

        /// <summary>
        /// Numeric identity supplied by the creator of the stub. The stub only stores it and
        /// reports it.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Opaque key supplied at construction and returned unchanged.
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Ignores methodId and returns true for every call, so no method of this stub is excluded
        /// by this check.
        /// </summary>
        public bool LogCall(int methodId)
        {
            return true;
        }

        /// <summary>
        /// Dispatches one request and returns the reply buffer. The reply is allocated from ch and
        /// is empty for void methods. data is freed on every path, including REMOVE_REF and the
        /// default case, so callers must not use data after this returns. Arguments are read from
        /// data in the exact order the matching encoder wrote them.
        /// </summary>
        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            // Stays null only when the default case runs. Every supported case assigns a buffer,
            // even when that buffer has zero size.
            ByteStream outData = null;
            // The leading byte is decoded and dropped. It still has to be read so that the reader
            // sits on the method id that follows.
            ByteMarshaller.Decode(data.Reader, ch);
            // The id is decoded as an int and then cast to FunctionID. A value with no matching
            // case falls through to the default branch.
            int methodId = IntMarshaller.Decode(data.Reader, ch);


            switch ((FunctionID) methodId)
            {
                // Releases remote references instead of calling Instance. The amount is read
                // before the buffer is freed, and the reply is empty.
                case FunctionID.CONTROLLERCONFIG__REMOVE_REF:
                {

                    // The number of references the caller is giving up. This case passes it on
                    // without checking it.
                    int amount = IntMarshaller.Decode(data.Reader, ch);
                    
                    // Goes through the connection handler rather than changing mReferenceCount
                    // directly. This lets the handler apply the decrement to its own bookkeeping
                    // for this stub.
                    DecreaseReferenceCountLocked(amount);

                    // An empty reply still gives the caller a non-null buffer that confirms the
                    // release was processed.
                    outData = ch.Allocate(0);

                    // This case frees the request last. The other cases free it right after
                    // decoding, but it is still needed here only until amount has been read.
                    ch.Free(data);
                    break;
                }
                // Getters with no arguments free the request immediately, because nothing more is
                // read from it.
                case FunctionID.CONTROLLERCONFIG_GET_FAMILY_TYPE:
                {
                    ch.Free(data);
                
                    // The value is fetched before sizing, because SizeOf can depend on the actual
                    // value, for example on a string's length.
                    FamilyType returnValue = Instance.GetFamilyType();
                    
                    int outSize = 0;

                    // outSize starts at 0 and adds the encoded size of each reply field. With a
                    // single field, it is just that field's size.
                    outSize += FamilyTypeMarshaller.SizeOf(returnValue);

                    // Allocated to the exact computed size. If Encode wrote more than SizeOf
                    // reported, it would overrun this buffer.
                    outData = ch.Allocate(outSize);

                    // Written through outData.Writer. A client reading the reply expects a single
                    // FamilyType here.
                    FamilyTypeMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_PRODUCT_NAME:
                {
                    // Nothing to decode, so the request is released before the call on Instance.
                    ch.Free(data);
                
                    ProductName returnValue = Instance.GetProductName();
                    
                    int outSize = 0;

                    // ProductName has its own marshaller. Its size and its encoding both come from
                    // ProductNameMarshaller, so the two stay consistent.
                    outSize += ProductNameMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    ProductNameMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                // Setters decode their argument before freeing data. Reading after Free would use
                // a released buffer.
                case FunctionID.CONTROLLERCONFIG_SET_PRODUCT_NAME:
                {
                    // Decoded with the same marshaller the getter below uses for encoding, so a
                    // value that is set and then read travels in the same format.
                    ProductName value = ProductNameMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    // Instance is called only after the request buffer is freed. Any exception
                    // here leaves outData unassigned and propagates out of Receive.
                    Instance.SetProductName(value);
                    
                    int outSize = 0;
                
                    // A void method still gets a zero-size reply buffer, so the caller can tell
                    // that the call completed.
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONFIG_TYPE:
                {
                    ch.Free(data);
                
                    // A string result. StringMarshaller.SizeOf receives the actual returned value,
                    // so the reply grows with the string.
                    string returnValue = Instance.GetConfigType();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONFIG_TYPE:
                {
                    // The string argument is fully read into value before the buffer is released.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetConfigType(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_IS_IN_R_AND_D_MODE:
                {
                    ch.Free(data);
                
                    // A single bool reply sized by BoolMarshaller.
                    bool returnValue = Instance.IsInRAndDMode();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_M_AND_L_MODE:
                {
                    // The decoded flag is passed unchanged to SetMAndLMode.
                    bool mAndL = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetMAndLMode(mAndL);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_NETWORK_INITIALIZATION_DONE:
                {
                    // Takes no arguments and returns nothing. The request is freed and an empty
                    // reply follows the call.
                    ch.Free(data);

                    Instance.NetworkInitializationDone();
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_PRODUCT_PRESENTATION_NAME:
                {
                    ch.Free(data);
                
                    // Same string-getter shape as GetConfigType, but for the presentation name.
                    string returnValue = Instance.GetProductPresentationName();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_PRODUCT_PRESENTATION_NAME_EXTERNAL_INTERFACE:
                {
                    ch.Free(data);
                
                    // The external-interface variant of the presentation name. It is sized and
                    // encoded independently of the previous case.
                    string returnValue = Instance.GetProductPresentationNameExternalInterface();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_VENDOR_PRESENTATION_NAME:
                {
                    ch.Free(data);
                
                    // Returns the vendor presentation name as one encoded string.
                    string returnValue = Instance.GetVendorPresentationName();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SERIAL_NUMBER:
                {
                    ch.Free(data);
                
                    // The serial number travels as a string. The digits form further down travels
                    // as an int.
                    string returnValue = Instance.GetSerialNumber();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_SERIAL_NUMBER:
                {
                    // The new serial number is decoded as a string before the release.
                    string serialNumber = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetSerialNumber(serialNumber);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SERIALNUMBER_IN_DIGITS:
                {
                    ch.Free(data);
                
                    // An int reply whose size comes from IntMarshaller.SizeOf, called with the
                    // returned value.
                    int returnValue = Instance.GetSerialnumberInDigits();
                    
                    int outSize = 0;

                    outSize += IntMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    IntMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONTROLLER_SERIAL_NUMBER:
                {
                    ch.Free(data);
                
                    // The controller serial number is a separate string from GetSerialNumber
                    // above.
                    string returnValue = Instance.GetControllerSerialNumber();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONTROLLER_SERIAL_NUMBER:
                {
                    // The decoded value is passed to SetControllerSerialNumber after the release.
                    string controllerSerialNumber = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetControllerSerialNumber(controllerSerialNumber);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_IS_DEVICE_SIMULATOR:
                {
                    ch.Free(data);
                
                    // The simulator flag is returned as one bool.
                    bool returnValue = Instance.GetIsDeviceSimulator();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_IS_DEVICE_SIMULATOR:
                {
                    // The flag is decoded before Free, then applied through SetIsDeviceSimulator.
                    bool isDeviceSimulator = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetIsDeviceSimulator(isDeviceSimulator);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_IS_UPGRADING_ALLOWED:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.IsUpgradingAllowed();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_UPGRADING_ALLOWED:
                {
                    // The decoded bool keeps the local name canDeviceBoot and is passed on to
                    // SetUpgradingAllowed.
                    bool canDeviceBoot = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetUpgradingAllowed(canDeviceBoot);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_VERSION:
                {
                    // No input is read. The four version parts come back through out parameters.
                    ch.Free(data);
                
                    int major;
                    int minor;
                    int sub;
                    int build;

                    // All four out values are set by the call before any sizing happens.
                    Instance.GetVersion(out major, out minor, out sub, out build);
                    
                    int outSize = 0;

                    // The nested braces only add scopes. outSize is the plain sum of the four int
                    // sizes, so if each int encodes to 4 bytes, 16 bytes are allocated.
                    outSize += IntMarshaller.SizeOf(major);
                    {
                        outSize += IntMarshaller.SizeOf(minor);
                        {
                            outSize += IntMarshaller.SizeOf(sub);
                            {
                                outSize += IntMarshaller.SizeOf(build);
                            }
                        }
                    }

                    outData = ch.Allocate(outSize);

                    // The encode order is major, minor, sub, build. The client decodes in that
                    // same order, so swapping two lines would silently swap the fields.
                    IntMarshaller.Encode(outData.Writer, major, ch);
                    IntMarshaller.Encode(outData.Writer, minor, ch);
                    IntMarshaller.Encode(outData.Writer, sub, ch);
                    IntMarshaller.Encode(outData.Writer, build, ch); 
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONTROLLER_VERSION:
                {
                    // Same layout as GET_VERSION, filled from GetControllerVersion instead.
                    ch.Free(data);
                
                    int major;
                    int minor;
                    int sub;
                    int build;

                    // The four controller version parts come back as out parameters.
                    Instance.GetControllerVersion(out major, out minor, out sub, out build);
                    
                    int outSize = 0;

                    // The reply size is the sum of four int sizes. The braces do not change the
                    // arithmetic.
                    outSize += IntMarshaller.SizeOf(major);
                    {
                        outSize += IntMarshaller.SizeOf(minor);
                        {
                            outSize += IntMarshaller.SizeOf(sub);
                            {
                                outSize += IntMarshaller.SizeOf(build);
                            }
                        }
                    }

                    outData = ch.Allocate(outSize);

                    // Same field order as GET_VERSION: major, minor, sub, build.
                    IntMarshaller.Encode(outData.Writer, major, ch);
                    IntMarshaller.Encode(outData.Writer, minor, ch);
                    IntMarshaller.Encode(outData.Writer, sub, ch);
                    IntMarshaller.Encode(outData.Writer, build, ch); 
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_PRINTER_LOCATION:
                {
                    ch.Free(data);
                
                    // The printer location is returned as a string.
                    string returnValue = Instance.GetPrinterLocation();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_PRINTER_LOCATION:
                {
                    // The location string is decoded before the buffer is released.
                    string location = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetPrinterLocation(location);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_KEYOP_PHONE_NUMBER:
                {
                    ch.Free(data);
                
                    // Each phone-number getter below has its own function id but uses the same
                    // string layout.
                    string returnValue = Instance.GetKeyopPhoneNumber();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_KEYOP_PHONE_NUMBER:
                {
                    // Read before Free, then stored through SetKeyopPhoneNumber.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetKeyopPhoneNumber(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_LOCAL_SUPPORT_PHONE_NUMBER:
                {
                    ch.Free(data);
                
                    // One string reply.
                    string returnValue = Instance.GetLocalSupportPhoneNumber();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_LOCAL_SUPPORT_PHONE_NUMBER:
                {
                    // Decoded string, then release, then the setter call.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetLocalSupportPhoneNumber(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SYSTEM_ADMIN_PHONE_NUMBER:
                {
                    ch.Free(data);
                
                    // One string reply for the system admin number.
                    string returnValue = Instance.GetSystemAdminPhoneNumber();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_SYSTEM_ADMIN_PHONE_NUMBER:
                {
                    // Same decode-then-free order as the other string setters.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetSystemAdminPhoneNumber(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONTINENT:
                {
                    ch.Free(data);
                
                    // Continent uses its own marshaller for both size and encoding.
                    Continent returnValue = Instance.GetContinent();
                    
                    int outSize = 0;

                    outSize += ContinentMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    ContinentMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONTINENT:
                {
                    // The argument is decoded with ContinentMarshaller, which matches the format
                    // the getter above encodes with.
                    Continent value = ContinentMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetContinent(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SYSTEM_LANGUAGE:
                {
                    ch.Free(data);
                
                    // Language is sized and encoded by LanguageMarshaller.
                    Language returnValue = Instance.GetSystemLanguage();
                    
                    int outSize = 0;

                    outSize += LanguageMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    LanguageMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_SYSTEM_LANGUAGE:
                {
                    // The decoded Language is applied after the request is freed.
                    Language value = LanguageMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetSystemLanguage(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_MEASUREMENT_UNIT:
                {
                    ch.Free(data);
                
                    // One MeasurementUnit reply.
                    MeasurementUnit returnValue = Instance.GetMeasurementUnit();
                    
                    int outSize = 0;

                    outSize += MeasurementUnitMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    MeasurementUnitMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_MEASUREMENT_UNIT:
                {
                    // Decoded with the same marshaller the getter uses.
                    MeasurementUnit value = MeasurementUnitMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetMeasurementUnit(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SECURITY_LEVEL:
                {
                    ch.Free(data);
                
                    // There is only a getter for SecurityLevel. This switch has no case that sets
                    // it.
                    SecurityLevel returnValue = Instance.GetSecurityLevel();
                    
                    int outSize = 0;

                    outSize += SecurityLevelMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    SecurityLevelMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_AUTOCONFIGURATION_NEEDED:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.GetAutoconfigurationNeeded();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_AUTOCONFIGURATION_NEEDED:
                {
                    // The flag is decoded before the release, then stored.
                    bool autoconfigure = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetAutoconfigurationNeeded(autoconfigure);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_AUTOCONFIG_ENVIRONMENT:
                {
                    ch.Free(data);
                
                    // AutoconfigEnvironment is sized and written by its own marshaller.
                    AutoconfigEnvironment returnValue = Instance.GetAutoconfigEnvironment();
                    
                    int outSize = 0;

                    outSize += AutoconfigEnvironmentMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    AutoconfigEnvironmentMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                // The setter id says AUTOCONFIGURATION, while the getter id above says AUTOCONFIG.
                // Both ids go through the same marshaller.
                case FunctionID.CONTROLLERCONFIG_SET_AUTOCONFIGURATION_ENVIRONMENT:
                {
                    AutoconfigEnvironment autoconfigEnvironment = AutoconfigEnvironmentMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetAutoconfigurationEnvironment(autoconfigEnvironment);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_BRAND:
                {
                    ch.Free(data);
                
                    // One Brand reply.
                    Brand returnValue = Instance.GetBrand();
                    
                    int outSize = 0;

                    outSize += BrandMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BrandMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_BRAND:
                {
                    // Decoded with BrandMarshaller before Free.
                    Brand value = BrandMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetBrand(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_IS_FIRST_BOOT_AFTER_UPGRADE:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.IsFirstBootAfterUpgrade();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                // This setter is paired with IS_FIRST_BOOT_AFTER_UPGRADE. The decoded flag goes to
                // SetFirstBoot.
                case FunctionID.CONTROLLERCONFIG_SET_FIRST_BOOT:
                {
                    bool firstBootAfterUpgrade = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetFirstBoot(firstBootAfterUpgrade);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_IS_EDIT_ADVANCED_MEDIA_ADJUSTMENTS_ALLOWED:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.IsEditAdvancedMediaAdjustmentsAllowed();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_EDIT_ADVANCED_MEDIA_ADJUSTMENTS_ALLOWED:
                {
                    // Read before release, then applied.
                    bool value = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetEditAdvancedMediaAdjustmentsAllowed(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_COUNT_DUPLEX_AS_SIMPLEX:
                {
                    // In this switch the setter case comes before its getter. Case order has no
                    // effect, because dispatch is by id.
                    bool value = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetCountDuplexAsSimplex(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_COUNT_DUPLEX_AS_SIMPLEX:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.GetCountDuplexAsSimplex();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_COUNT_LARGE_AS_MEDIUM:
                {
                    // Read before Free, then passed to SetCountLargeAsMedium.
                    bool value = BoolMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetCountLargeAsMedium(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_COUNT_LARGE_AS_MEDIUM:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.GetCountLargeAsMedium();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_ENABLED_MODIFICATION:
                {
                    // Unlike the value marshallers, this decode also receives mBrokers.
                    BstModification modification = BstModificationMarshaller.Decode(data.Reader, ch, mBrokers);

                    ch.Free(data);

                    Instance.SetEnabledModification(modification);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_ENABLED_MODIFICATION:
                {
                    ch.Free(data);
                
                    BstModification modification;
                    // The bool result and the out parameter are both sent back to the client.
                    bool returnValue = Instance.GetEnabledModification(out modification);
                    
                    int outSize = 0;

                    // Both fields are added to outSize. The braces only scope the second addition.
                    outSize += BoolMarshaller.SizeOf(returnValue);
                    {
                        outSize += BstModificationMarshaller.SizeOf(modification);
                    }

                    outData = ch.Allocate(outSize);

                    // The bool is written first and the modification second. The modification is
                    // encoded whatever the bool's value is, so the reply layout is always the
                    // same.
                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    // Encoded with mBrokers as well, matching the broker-aware decode in the
                    // setter case above.
                    BstModificationMarshaller.Encode(outData.Writer, modification, ch, mBrokers); 
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SNMP_READ_COMMUNITY:
                {
                    ch.Free(data);
                
                    // One string reply, sized by StringMarshaller.
                    string returnValue = Instance.GetSnmpReadCommunity();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_HAS_DEEP_SLEEP_CAPABILITY:
                {
                    ch.Free(data);
                
                    // One bool reply for this capability.
                    bool returnValue = Instance.HasDeepSleepCapability();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_HAS_AUTO_ON_CAPABILITY:
                {
                    ch.Free(data);
                
                    // Same bool layout as HAS_DEEP_SLEEP_CAPABILITY.
                    bool returnValue = Instance.HasAutoOnCapability();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_POWERSAVING_DEVICE:
                {
                    ch.Free(data);
                
                    // One PowersavingDevice reply.
                    PowersavingDevice returnValue = Instance.GetPowersavingDevice();
                    
                    int outSize = 0;

                    outSize += PowersavingDeviceMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    PowersavingDeviceMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_POWERSAVING_DEVICE:
                {
                    // Decoded with the same marshaller the getter uses.
                    PowersavingDevice value = PowersavingDeviceMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetPowersavingDevice(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONSOLE_TYPE:
                {
                    // Read before release, then passed to SetConsoleType.
                    ConsoleType consoleType = ConsoleTypeMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetConsoleType(consoleType);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONSOLE_TYPE:
                {
                    ch.Free(data);
                
                    // One ConsoleType reply.
                    ConsoleType returnValue = Instance.GetConsoleType();
                    
                    int outSize = 0;

                    outSize += ConsoleTypeMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    ConsoleTypeMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_DDI_INFO:
                {
                    // DdiInfo decoding takes mBrokers, like BstModification.
                    DdiInfo value = DdiInfoMarshaller.Decode(data.Reader, ch, mBrokers);

                    ch.Free(data);

                    Instance.SetDdiInfo(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_DDI_INFO:
                {
                    ch.Free(data);
                
                    // DdiInfoMarshaller.SizeOf does not take the brokers, but Encode below does.
                    DdiInfo returnValue = Instance.GetDdiInfo();
                    
                    int outSize = 0;

                    outSize += DdiInfoMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    // The brokers are passed again so that encoding matches the broker-aware
                    // decode.
                    DdiInfoMarshaller.Encode(outData.Writer, returnValue, ch, mBrokers);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_IS_VOLUMEPAC_ACTIVE:
                {
                    ch.Free(data);
                
                    // One bool reply.
                    bool returnValue = Instance.IsVolumepacActive();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_VERIFY_VOLUMEPAC:
                {
                    ch.Free(data);
                
                    // Returns a bool result from VerifyVolumepac and reads no input.
                    bool returnValue = Instance.VerifyVolumepac();
                    
                    int outSize = 0;

                    outSize += BoolMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    BoolMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_VOLUMEPAC_ACTIVE:
                {
                    // Takes no argument and returns nothing. The call on Instance happens after
                    // the release.
                    ch.Free(data);

                    Instance.SetVolumepacActive();
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONTACT_PERSON_FOR_SERVICE:
                {
                    ch.Free(data);
                
                    // One string reply.
                    string returnValue = Instance.GetContactPersonForService();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONTACT_PERSON_FOR_SERVICE:
                {
                    // Read before Free, then stored.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetContactPersonForService(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_CONTACT_WEBSITE_FOR_SERVICE:
                {
                    ch.Free(data);
                
                    // One string reply.
                    string returnValue = Instance.GetContactWebsiteForService();
                    
                    int outSize = 0;

                    outSize += StringMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    StringMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_SET_CONTACT_WEBSITE_FOR_SERVICE:
                {
                    // Decoded string, then release, then the setter call.
                    string value = StringMarshaller.Decode(data.Reader, ch);

                    ch.Free(data);

                    Instance.SetContactWebsiteForService(value);
                    
                    int outSize = 0;
                
                    outData = ch.Allocate(outSize);

                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_RUNNING_DAYS:
                {
                    ch.Free(data);
                
                    // One int reply.
                    int returnValue = Instance.GetRunningDays();
                    
                    int outSize = 0;

                    outSize += IntMarshaller.SizeOf(returnValue);

                    outData = ch.Allocate(outSize);

                    IntMarshaller.Encode(outData.Writer, returnValue, ch);
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_GET_SELF_DESTRUCT_INFO:
                {
                    ch.Free(data);
                
                    // Both values come back as out parameters.
                    bool enabled;
                    int runningDaysLeft;

                    Instance.GetSelfDestructInfo(out enabled, out runningDaysLeft);
                    
                    int outSize = 0;

                    // The reply size is one bool plus one int.
                    outSize += BoolMarshaller.SizeOf(enabled);
                    {
                        outSize += IntMarshaller.SizeOf(runningDaysLeft);
                    }

                    outData = ch.Allocate(outSize);

                    // The bool is written first and the int second. The client must read them in
                    // that order.
                    BoolMarshaller.Encode(outData.Writer, enabled, ch);
                    IntMarshaller.Encode(outData.Writer, runningDaysLeft, ch); 
                    break;
                }
                case FunctionID.CONTROLLERCONFIG_REGISTER_RUNNING_DAYS_OBSERVER:
                {
                    // The observer is built from the request with mBrokers and then registered on
                    // Instance. The reply is empty.
                    IRunningDaysNotifications observer = RunningDaysNotificationsMarshaller.Decode(data.Reader, ch, mBrokers);

                    ch.Free(data);

                    Instance.RegisterRunningDaysObserver(observer);
                    
                    int outSize = 0;

                    outData = ch.Allocate(outSize);

                    break;
                }
                // An unknown method id is reported as fatal. In this path the request buffer is
                // freed and outData stays null, so Receive returns null if Fatal returns.
                default:
                {
                    ch.Free(data);
                    Ixvera.Proglibs.Dus.Dus.Fatal("Unsupported method: " + methodId);
                    break;
                }
            }

            // This is the reply buffer for the connection layer. It is null only after the default
            // case.
            return outData;
        }

        /// <summary>
        /// Adds one reference. There is no upper bound check.
        /// </summary>
        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        /// <summary>
        /// Subtracts amount and returns the new count. Starting from 1, an amount of 1 gives 0. An
        /// amount of 2 gives -1, which fails the assert, but the negative count is still stored and
        /// returned.
        /// </summary>
        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            Ixvera.Proglibs.Dus.Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        /// <summary>
        /// Forwards a remote release to the stored connection handler, passing this stub and the
        /// IControllerConfig type. The count does not change in this method itself.
        /// </summary>
        private void DecreaseReferenceCountLocked(int amount)
        {
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(IControllerConfig));
        }
    }
}
