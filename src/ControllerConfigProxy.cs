/*
 * Forwards each IControllerConfig call over an IPC connection to a remote stub and returns what
 * comes back. Every method builds a request that starts with a nine-byte header (stub id, module
 * id, function id), appends its encoded arguments, sends it through the shared ConnectionHandler,
 * then decodes the reply fields in a fixed order that must match what the other side writes. The
 * module id for "systemconfig" is looked up once at construction and reused by every request. A
 * reference count starting at one is raised by IncreaseReferenceCount and sent back in a single
 * REMOVE_REF message by ReleaseReferences, which also unregisters the proxy; the finalizer calls
 * it if no explicit call did.
 */
namespace Ixvera.IFace.Systemconfig
{
  using System;
  using Ixvera.Proglibs.Ipc2;
  using Ixvera.Proglibs.Dus;

  /// <summary>
  /// Holds no configuration values of its own: every getter goes to the remote side on each call,
  /// so two calls in a row can return different values if something else changed the setting in
  /// between. Every call ends with GC.KeepAlive(this) so the finalizer cannot release the remote
  /// stub while a request is still in flight.
  /// </summary>
  internal class ControllerConfigProxy : IControllerConfig, IProxy
  {
    /// <summary>
    /// Set by ReleaseReferences before any messaging and read only by the finalizer, so a proxy
    /// that was released explicitly does not send a second REMOVE_REF when it is collected.
    /// </summary>
    private bool mDisposed;
    /// <summary>
    /// The transport shared by all calls: it allocates request buffers, sends them, frees replies,
    /// maps module names to ids and tracks registered proxies. Only the constructor assigns it.
    /// </summary>
    private ConnectionHandler mConnectionHandler;
    /// <summary>
    /// Passed only to the marshallers for BstModification, DdiInfo and IRunningDaysNotifications;
    /// the other argument and result types are encoded without it.
    /// </summary>
    private readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// One byte, written second in every request header, straight after StubId; resolved once in
    /// the constructor rather than on each call.
    /// </summary>
    private byte mModuleId;
    /// <summary>
    /// Written first in every request so the other side can route it to the right object, and used
    /// as the key when the proxy is removed from the connection handler.
    /// </summary>
    public int StubId { get; }
    
    /// <summary>
    /// Starts at one for the reference that exists when the proxy is created. Example: if
    /// IncreaseReferenceCount runs twice, the count is 3 and ReleaseReferences sends 3 in one
    /// REMOVE_REF message instead of three separate messages.
    /// </summary>
    private int mReferenceCount = 1;
    
    /// <summary>
    /// mConnectionHandler has to be assigned before the module lookup on the last line, since that
    /// lookup goes through it. Creating a proxy already counts as one reference, which is why
    /// mReferenceCount starts at 1.
    /// </summary>
    internal ControllerConfigProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers) {
      StubId = stubId;
      mConnectionHandler = connectionHandler;
      mBrokers = brokers;
      mModuleId = mConnectionHandler.GetModuleId("systemconfig");
    }

    /// <summary>
    /// Runs only when the proxy is collected without ReleaseReferences having been called, so the
    /// remote references are still returned in that case.
    /// </summary>
    ~ControllerConfigProxy() {
      // An exception escaping a finalizer ends the process in .NET, so any failure here, such as a
      // send on a dropped connection, is swallowed and that release is simply lost.
      try {
        if (!mDisposed) {
          ReleaseReferences();
        }
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Returns every reference this proxy holds in one message and then detaches the proxy from the
    /// connection handler. Calls made on the proxy after this point still build and send requests
    /// with the same StubId; nothing here blocks them.
    /// </summary>
    public void ReleaseReferences() {
      // Set before the send so that if the send throws, the finalizer still treats the proxy as
      // released and does not try again.
      mDisposed = true;

      // With no connection there is nobody to tell, so the message is skipped, but the proxy is
      // still unregistered below.
      if (mConnectionHandler.IsConnected) {
        // 13 bytes: the 9-byte header of stub id, module id and function id, plus 4 more for the
        // reference count encoded after them.
        var bytstr = mConnectionHandler.Allocate(13);
        IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
        ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
        IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG__REMOVE_REF, mConnectionHandler);
        // The whole accumulated count goes out at once, so the remote side learns the full number
        // of references this proxy held, not just one.
        IntMarshaller.Encode(bytstr.Writer, mReferenceCount, mConnectionHandler);
        // The reply carries nothing to read here; it is only freed so its buffer goes back to the
        // handler.
        var returnbytstr = mConnectionHandler.Send(bytstr, true);
        mConnectionHandler.Free(returnbytstr);
      }

      // Runs whether or not the connection was up, so the handler no longer keeps this proxy
      // registered under StubId.
      mConnectionHandler.RemoveProxy(StubId);
    }

    /// <summary>
    /// The lock serializes increments from several threads so that no increment is lost before
    /// ReleaseReferences reads the count.
    /// </summary>
    public void IncreaseReferenceCount() {
      lock (this) {
        mReferenceCount++;
      }
    }
    /// <summary>
    /// Shows the pattern every getter follows: fixed header, send, check that a reply arrived,
    /// decode the result from the reply, free the reply, then keep the proxy alive until the end.
    /// The FunctionID alone tells the other side which value is wanted.
    /// </summary>
    public FamilyType GetFamilyType() {
      // 9 bytes fits a 4-byte stub id, a 1-byte module id and a 4-byte function id; a getter sends
      // no arguments, so nothing is added to it.
      int size = 9;

      // The buffer is sized exactly for what is written next; a method that adds an argument must
      // also add that argument's SizeOf to size.
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      // Header order is stub id, module id, function id; changing it in one method but not on the
      // receiving side would route the request to the wrong object or function.
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      // Each method writes its own FunctionID in this slot. Two methods must never share one.
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_FAMILY_TYPE, mConnectionHandler);
      // The value returned is the reply buffer, which this method now owns and has to hand back
      // with Free once it is done reading.
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      // A getter cannot build a result from a missing reply, so a lost connection is caught here
      // before any decoding is attempted.
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetFamilyType' has a return value or out params!");
      // Decoding reads from the reply buffer, so it must happen before Free on the next line.
      var familyType = FamilyTypeMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      // Returns the reply buffer to the handler; the decoded value no longer depends on it.
      mConnectionHandler.Free(returnbytstr);
      // Keeps the proxy reachable until the reply has been handled, so the finalizer cannot send
      // REMOVE_REF for this stub in the middle of the call.
      GC.KeepAlive(this);
      return familyType;
    }
    /// <summary>
    /// Same flow as GetFamilyType, with ProductNameMarshaller decoding the reply into a ProductName
    /// value.
    /// </summary>
    public ProductName GetProductName() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_PRODUCT_NAME, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetProductName' has a return value or out params!");
      var productName = ProductNameMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return productName;
    }
    /// <summary>
    /// Setters add the argument's encoded size to the 9-byte header, write the argument after the
    /// function id, and free the reply without reading it or asserting that it exists, since there
    /// is nothing to return.
    /// </summary>
    public void SetProductName(ProductName productName) {
      int size = 9;
      // Example: if ProductNameMarshaller.SizeOf reports n bytes for the value, the buffer is 9 +
      // n, exactly the header plus the encoded argument.
      size += ProductNameMarshaller.SizeOf(productName);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_PRODUCT_NAME, mConnectionHandler);
      // The argument must follow the function id; the other side reads the header before it
      // reaches any arguments.
      ProductNameMarshaller.Encode(bytstr.Writer, productName, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      // No Dus.Assert here: a setter returns nothing, so the reply is only released.
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Returns the config type as a string decoded by StringMarshaller; no caching, so each call
    /// costs one round trip.
    /// </summary>
    public string GetConfigType() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONFIG_TYPE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetConfigType' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// The string length is only known at call time, so the buffer size is computed from
    /// StringMarshaller.SizeOf for this particular value.
    /// </summary>
    public void SetConfigType(string configType) {
      int size = 9;
      size += StringMarshaller.SizeOf(configType);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONFIG_TYPE, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, configType, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads a single bool from the reply; the answer reflects the remote state at the moment of
    /// the call.
    /// </summary>
    public bool IsInRAndDMode() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_IS_IN_R_AND_D_MODE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.IsInRAndDMode' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Sends one bool after the header, sized by BoolMarshaller.SizeOf; it uses a different
    /// FunctionID from the one IsInRAndDMode sends.
    /// </summary>
    public void SetMAndLMode(bool inMode) {
      int size = 9;
      size += BoolMarshaller.SizeOf(inMode);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_M_AND_L_MODE, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, inMode, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Takes no arguments and returns nothing, so the request is the bare 9-byte header and the
    /// reply is freed unread.
    /// </summary>
    public void NetworkInitializationDone() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_NETWORK_INITIALIZATION_DONE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Another string getter decoded by StringMarshaller; it sends a FunctionID distinct from the
    /// one used by the external-interface variant below.
    /// </summary>
    public string GetProductPresentationName() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_PRODUCT_PRESENTATION_NAME, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetProductPresentationName' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Same shape as GetProductPresentationName but with its own FunctionID, so the other side can
    /// answer the two requests differently.
    /// </summary>
    public string GetProductPresentationNameExternalInterface() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_PRODUCT_PRESENTATION_NAME_EXTERNAL_INTERFACE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetProductPresentationNameExternalInterface' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// String getter with its own FunctionID; the reply is decoded the same way as the other
    /// presentation names.
    /// </summary>
    public string GetVendorPresentationName() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_VENDOR_PRESENTATION_NAME, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetVendorPresentationName' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Returns the serial number as a string; GetSerialnumberInDigits asks for the integer form
    /// with a separate request, and no conversion between the two happens here.
    /// </summary>
    public string GetSerialNumber() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SERIAL_NUMBER, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSerialNumber' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Encodes the serial number string after the header; the buffer is 9 bytes plus whatever
    /// StringMarshaller.SizeOf reports for this string.
    /// </summary>
    public void SetSerialNumber(string serialNumber) {
      int size = 9;
      size += StringMarshaller.SizeOf(serialNumber);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_SERIAL_NUMBER, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, serialNumber, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes an int with IntMarshaller rather than a string; the value comes entirely from the
    /// other side, nothing is parsed locally.
    /// </summary>
    public int GetSerialnumberInDigits() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SERIALNUMBER_IN_DIGITS, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSerialnumberInDigits' has a return value or out params!");
      // Only one int is read from the reply, matching what this FunctionID returns.
      var val = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Uses a FunctionID separate from GetSerialNumber, so the controller serial number and the
    /// other serial number are asked for independently.
    /// </summary>
    public string GetControllerSerialNumber() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONTROLLER_SERIAL_NUMBER, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetControllerSerialNumber' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Counterpart of GetControllerSerialNumber; the string is written after the header with its
    /// own FunctionID, distinct from SetSerialNumber.
    /// </summary>
    public void SetControllerSerialNumber(string serialNumber) {
      int size = 9;
      size += StringMarshaller.SizeOf(serialNumber);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONTROLLER_SERIAL_NUMBER, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, serialNumber, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes one bool; each call asks the remote side again rather than remembering an earlier
    /// answer.
    /// </summary>
    public bool GetIsDeviceSimulator() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_IS_DEVICE_SIMULATOR, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetIsDeviceSimulator' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Sends one bool after the header; the buffer is 9 plus BoolMarshaller.SizeOf of the value.
    /// </summary>
    public void SetIsDeviceSimulator(bool isDeviceSimulator) {
      int size = 9;
      size += BoolMarshaller.SizeOf(isDeviceSimulator);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_IS_DEVICE_SIMULATOR, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, isDeviceSimulator, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Bool getter following the common flow; the reply must be non-null before the bool is read
    /// from it.
    /// </summary>
    public bool IsUpgradingAllowed() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_IS_UPGRADING_ALLOWED, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.IsUpgradingAllowed' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool setter; the reply is released without being read.
    /// </summary>
    public void SetUpgradingAllowed(bool allowed) {
      int size = 9;
      size += BoolMarshaller.SizeOf(allowed);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_UPGRADING_ALLOWED, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, allowed, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Fills four out parameters from one reply, read in a fixed order. Example: a reply holding 4,
    /// 2, 0, 7 yields versionNumber 4, releaseNumber 2, levelNumber 0 and patchNumber 7; swapping
    /// two decode lines would silently swap the values.
    /// </summary>
    public void GetVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber) {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_VERSION, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      // The assert covers out parameters too: all four must be assigned, so a missing reply has to
      // be caught before any of them is read.
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetVersion' has a return value or out params!");
      versionNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      releaseNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      levelNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      patchNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same four-int reply layout and order as GetVersion, requested with a separate FunctionID.
    /// </summary>
    public void GetControllerVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber) {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONTROLLER_VERSION, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetControllerVersion' has a return value or out params!");
      versionNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      releaseNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      levelNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      patchNumber = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// String getter; the value is decoded from the reply and returned as is.
    /// </summary>
    public string GetPrinterLocation() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_PRINTER_LOCATION, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetPrinterLocation' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// String setter; buffer size depends on the encoded length of location.
    /// </summary>
    public void SetPrinterLocation(string location) {
      int size = 9;
      size += StringMarshaller.SizeOf(location);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_PRINTER_LOCATION, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, location, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Header-only request whose reply holds a single string.
    /// </summary>
    public string GetKeyopPhoneNumber() {
      int size = 9;
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_KEYOP_PHONE_NUMBER, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetKeyopPhoneNumber' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Writes phoneNumber after the header; passes the string to StringMarshaller unchanged, with
    /// no checks made here.
    /// </summary>
    public void SetKeyopPhoneNumber(string phoneNumber) {
      int size = 9;
      size += StringMarshaller.SizeOf(phoneNumber);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_KEYOP_PHONE_NUMBER, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, phoneNumber, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// String getter with its own FunctionID among the three phone-number pairs.
    /// </summary>
    public string GetLocalSupportPhoneNumber() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_LOCAL_SUPPORT_PHONE_NUMBER, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetLocalSupportPhoneNumber' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Setter matching GetLocalSupportPhoneNumber; size is computed from this phoneNumber before
    /// the buffer is allocated.
    /// </summary>
    public void SetLocalSupportPhoneNumber(string phoneNumber) {
      int size = 9;
      size += StringMarshaller.SizeOf(phoneNumber);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_LOCAL_SUPPORT_PHONE_NUMBER, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, phoneNumber, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// String getter for the system admin phone number, following the common flow.
    /// </summary>
    public string GetSystemAdminPhoneNumber() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SYSTEM_ADMIN_PHONE_NUMBER, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSystemAdminPhoneNumber' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Setter paired with GetSystemAdminPhoneNumber; the FunctionID keeps it apart from the other
    /// phone-number setters, which send the same kind of argument.
    /// </summary>
    public void SetSystemAdminPhoneNumber(string phoneNumber) {
      int size = 9;
      size += StringMarshaller.SizeOf(phoneNumber);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_SYSTEM_ADMIN_PHONE_NUMBER, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, phoneNumber, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes a Continent with ContinentMarshaller; the reply holds only that value.
    /// </summary>
    public Continent GetContinent() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONTINENT, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetContinent' has a return value or out params!");
      var continent = ContinentMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return continent;
    }
    /// <summary>
    /// Encodes the Continent value after the header, with the buffer sized by
    /// ContinentMarshaller.SizeOf.
    /// </summary>
    public void SetContinent(Continent continent) {
      int size = 9;
      size += ContinentMarshaller.SizeOf(continent);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONTINENT, mConnectionHandler);
      ContinentMarshaller.Encode(bytstr.Writer, continent, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads a Language value from the reply with LanguageMarshaller.
    /// </summary>
    public Language GetSystemLanguage() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SYSTEM_LANGUAGE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSystemLanguage' has a return value or out params!");
      var language = LanguageMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return language;
    }
    /// <summary>
    /// Writes the Language after the header; size is 9 plus its encoded size.
    /// </summary>
    public void SetSystemLanguage(Language language) {
      int size = 9;
      size += LanguageMarshaller.SizeOf(language);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_SYSTEM_LANGUAGE, mConnectionHandler);
      LanguageMarshaller.Encode(bytstr.Writer, language, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes one MeasurementUnit from the reply.
    /// </summary>
    public MeasurementUnit GetMeasurementUnit() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_MEASUREMENT_UNIT, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetMeasurementUnit' has a return value or out params!");
      var measurementUnit = MeasurementUnitMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return measurementUnit;
    }
    /// <summary>
    /// Sends a MeasurementUnit; the reply is released without being read.
    /// </summary>
    public void SetMeasurementUnit(MeasurementUnit measurementUnit) {
      int size = 9;
      size += MeasurementUnitMarshaller.SizeOf(measurementUnit);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_MEASUREMENT_UNIT, mConnectionHandler);
      MeasurementUnitMarshaller.Encode(bytstr.Writer, measurementUnit, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads a SecurityLevel from the reply with SecurityLevelMarshaller.
    /// </summary>
    public SecurityLevel GetSecurityLevel() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SECURITY_LEVEL, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSecurityLevel' has a return value or out params!");
      var val = SecurityLevelMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool getter following the common flow.
    /// </summary>
    public bool GetAutoconfigurationNeeded() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_AUTOCONFIGURATION_NEEDED, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetAutoconfigurationNeeded' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool setter; the value goes after the header and the reply is only freed.
    /// </summary>
    public void SetAutoconfigurationNeeded(bool configurationNeeded) {
      int size = 9;
      size += BoolMarshaller.SizeOf(configurationNeeded);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_AUTOCONFIGURATION_NEEDED, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, configurationNeeded, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes an AutoconfigEnvironment from the reply.
    /// </summary>
    public AutoconfigEnvironment GetAutoconfigEnvironment() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_AUTOCONFIG_ENVIRONMENT, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetAutoconfigEnvironment' has a return value or out params!");
      var autoConfigEnv = AutoconfigEnvironmentMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return autoConfigEnv;
    }
    /// <summary>
    /// Sends an AutoconfigEnvironment sized by its marshaller; its FunctionID is the one for
    /// SET_AUTOCONFIGURATION_ENVIRONMENT.
    /// </summary>
    public void SetAutoconfigurationEnvironment(AutoconfigEnvironment environment) {
      int size = 9;
      size += AutoconfigEnvironmentMarshaller.SizeOf(environment);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_AUTOCONFIGURATION_ENVIRONMENT, mConnectionHandler);
      AutoconfigEnvironmentMarshaller.Encode(bytstr.Writer, environment, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads a Brand value from the reply with BrandMarshaller.
    /// </summary>
    public Brand GetBrand() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_BRAND, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetBrand' has a return value or out params!");
      var brand = BrandMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return brand;
    }
    /// <summary>
    /// Writes a Brand after the header; size is 9 plus BrandMarshaller.SizeOf.
    /// </summary>
    public void SetBrand(Brand brand) {
      int size = 9;
      size += BrandMarshaller.SizeOf(brand);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_BRAND, mConnectionHandler);
      BrandMarshaller.Encode(bytstr.Writer, brand, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Bool getter; the answer is whatever the other side reports at call time.
    /// </summary>
    public bool IsFirstBootAfterUpgrade() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_IS_FIRST_BOOT_AFTER_UPGRADE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.IsFirstBootAfterUpgrade' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Sends a single bool with the SET_FIRST_BOOT FunctionID, which differs from the one
    /// IsFirstBootAfterUpgrade sends.
    /// </summary>
    public void SetFirstBoot(bool on) {
      int size = 9;
      size += BoolMarshaller.SizeOf(on);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_FIRST_BOOT, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, on, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Bool getter with the common flow: header, send, assert, decode, free.
    /// </summary>
    public bool IsEditAdvancedMediaAdjustmentsAllowed() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_IS_EDIT_ADVANCED_MEDIA_ADJUSTMENTS_ALLOWED, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.IsEditAdvancedMediaAdjustmentsAllowed' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool setter paired with IsEditAdvancedMediaAdjustmentsAllowed.
    /// </summary>
    public void SetEditAdvancedMediaAdjustmentsAllowed(bool allowed) {
      int size = 9;
      size += BoolMarshaller.SizeOf(allowed);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_EDIT_ADVANCED_MEDIA_ADJUSTMENTS_ALLOWED, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, allowed, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Sends one bool; the setter comes before its getter here, but request handling does not
    /// depend on the order in which methods are declared.
    /// </summary>
    public void SetCountDuplexAsSimplex(bool duplexAsSimplex) {
      int size = 9;
      size += BoolMarshaller.SizeOf(duplexAsSimplex);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_COUNT_DUPLEX_AS_SIMPLEX, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, duplexAsSimplex, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads back one bool using the GET FunctionID for this setting.
    /// </summary>
    public bool GetCountDuplexAsSimplex() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_COUNT_DUPLEX_AS_SIMPLEX, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetCountDuplexAsSimplex' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool setter; buffer size is the header plus the encoded bool.
    /// </summary>
    public void SetCountLargeAsMedium(bool largeAsMedium) {
      int size = 9;
      size += BoolMarshaller.SizeOf(largeAsMedium);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_COUNT_LARGE_AS_MEDIUM, mConnectionHandler);
      BoolMarshaller.Encode(bytstr.Writer, largeAsMedium, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Bool getter for the setting written by SetCountLargeAsMedium.
    /// </summary>
    public bool GetCountLargeAsMedium() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_COUNT_LARGE_AS_MEDIUM, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetCountLargeAsMedium' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// One of the few methods that hands mBrokers to a marshaller: BstModificationMarshaller.Encode
    /// receives it along with the writer and the connection handler.
    /// </summary>
    public void SetEnabledModification(BstModification enabledModification) {
      int size = 9;
      size += BstModificationMarshaller.SizeOf(enabledModification);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_ENABLED_MODIFICATION, mConnectionHandler);
      BstModificationMarshaller.Encode(bytstr.Writer, enabledModification, mConnectionHandler, mBrokers);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Returns a bool and also fills an out BstModification from the same reply. The bool is read
    /// first and the modification second; the out value is decoded every time, whatever the bool
    /// says.
    /// </summary>
    public bool GetEnabledModification(out BstModification enabledBstModification) {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_ENABLED_MODIFICATION, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetEnabledModification' has a return value or out params!");
      // Must come before the BstModification decode, since both are read from the same reader in
      // sequence.
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      // Decoding BstModification also uses mBrokers, matching how SetEnabledModification encodes
      // it.
      enabledBstModification = BstModificationMarshaller.Decode(returnbytstr.Reader, mConnectionHandler, mBrokers);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// String getter; the value is decoded and returned without any local processing.
    /// </summary>
    public string GetSnmpReadCommunity() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SNMP_READ_COMMUNITY, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSnmpReadCommunity' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool getter following the common flow.
    /// </summary>
    public bool HasDeepSleepCapability() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_HAS_DEEP_SLEEP_CAPABILITY, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.HasDeepSleepCapability' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Bool getter; each call is a separate round trip to the other side.
    /// </summary>
    public bool HasAutoOnCapability() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_HAS_AUTO_ON_CAPABILITY, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.HasAutoOnCapability' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Decodes a PowersavingDevice from the reply.
    /// </summary>
    public PowersavingDevice GetPowersavingDevice() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_POWERSAVING_DEVICE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetPowersavingDevice' has a return value or out params!");
      var powersavingDevice = PowersavingDeviceMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return powersavingDevice;
    }
    /// <summary>
    /// Sends a PowersavingDevice sized by its marshaller; the reply is only freed.
    /// </summary>
    public void SetPowersavingDevice(PowersavingDevice powersavingDevice) {
      int size = 9;
      size += PowersavingDeviceMarshaller.SizeOf(powersavingDevice);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_POWERSAVING_DEVICE, mConnectionHandler);
      PowersavingDeviceMarshaller.Encode(bytstr.Writer, powersavingDevice, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Writes a ConsoleType after the header; the setter is declared before its getter.
    /// </summary>
    public void SetConsoleType(ConsoleType consoleType) {
      int size = 9;
      size += ConsoleTypeMarshaller.SizeOf(consoleType);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONSOLE_TYPE, mConnectionHandler);
      ConsoleTypeMarshaller.Encode(bytstr.Writer, consoleType, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Reads a ConsoleType back from the reply.
    /// </summary>
    public ConsoleType GetConsoleType() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONSOLE_TYPE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetConsoleType' has a return value or out params!");
      var consoleType = ConsoleTypeMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return consoleType;
    }
    /// <summary>
    /// Uses mBrokers when encoding, like SetEnabledModification; the buffer is sized by
    /// DdiInfoMarshaller.SizeOf before encoding.
    /// </summary>
    public void SetDdiInfo(DdiInfo ddiInfo) {
      int size = 9;
      size += DdiInfoMarshaller.SizeOf(ddiInfo);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_DDI_INFO, mConnectionHandler);
      DdiInfoMarshaller.Encode(bytstr.Writer, ddiInfo, mConnectionHandler, mBrokers);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes DdiInfo with mBrokers, the same way SetDdiInfo encodes it.
    /// </summary>
    public DdiInfo GetDdiInfo() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_DDI_INFO, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetDdiInfo' has a return value or out params!");
      var ddiInfo = DdiInfoMarshaller.Decode(returnbytstr.Reader, mConnectionHandler, mBrokers);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return ddiInfo;
    }
    /// <summary>
    /// Bool getter; it only asks, while VerifyVolumepac and SetVolumepacActive are separate
    /// requests with their own FunctionIDs.
    /// </summary>
    public bool IsVolumepacActive() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_IS_VOLUMEPAC_ACTIVE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.IsVolumepacActive' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Header-only request that returns one bool decoded from the reply.
    /// </summary>
    public bool VerifyVolumepac() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_VERIFY_VOLUMEPAC, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.VerifyVolumepac' has a return value or out params!");
      var val = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Carries no argument, so the request is just the 9-byte header; the reply is freed unread.
    /// </summary>
    public void SetVolumepacActive() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_VOLUMEPAC_ACTIVE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// String getter following the common flow.
    /// </summary>
    public string GetContactPersonForService() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONTACT_PERSON_FOR_SERVICE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetContactPersonForService' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// String setter; buffer size depends on the encoded length of contactPersonForService.
    /// </summary>
    public void SetContactPersonForService(string contactPersonForService) {
      int size = 9;
      size += StringMarshaller.SizeOf(contactPersonForService);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONTACT_PERSON_FOR_SERVICE, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, contactPersonForService, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// String getter with its own FunctionID.
    /// </summary>
    public string GetContactWebsiteForService() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_CONTACT_WEBSITE_FOR_SERVICE, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetContactWebsiteForService' has a return value or out params!");
      var val = StringMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// String setter paired with GetContactWebsiteForService.
    /// </summary>
    public void SetContactWebsiteForService(string contactWebsiteForService) {
      int size = 9;
      size += StringMarshaller.SizeOf(contactWebsiteForService);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_SET_CONTACT_WEBSITE_FOR_SERVICE, mConnectionHandler);
      StringMarshaller.Encode(bytstr.Writer, contactWebsiteForService, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Decodes one int from the reply and returns it unchanged.
    /// </summary>
    public int GetRunningDays() {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_RUNNING_DAYS, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetRunningDays' has a return value or out params!");
      var val = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
      return val;
    }
    /// <summary>
    /// Fills two out parameters from one reply: a bool first, then an int. Reading them in the
    /// other order would misread both.
    /// </summary>
    public void GetSelfDestructInfo(out bool enabled, out int maxdays) {
      int size = 9;

      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_GET_SELF_DESTRUCT_INFO, mConnectionHandler);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      Dus.Assert(returnbytstr != null,"The connection was lost unexpectedly during method call but 'ControllerConfig.GetSelfDestructInfo' has a return value or out params!");
      // The assert above guarantees a reply exists before either out parameter is assigned.
      enabled = BoolMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      maxdays = IntMarshaller.Decode(returnbytstr.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnbytstr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Registers an observer object with the other side. Its marshaller gets mBrokers, the only
    /// IRunningDaysNotifications use of it in this class.
    /// </summary>
    public void RegisterRunningDaysObserver(IRunningDaysNotifications observer) {
      int size = 9;
      // The observer's encoded size is added to the header, just as for a plain value argument.
      size += RunningDaysNotificationsMarshaller.SizeOf(observer);
      ByteStream bytstr = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(bytstr.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(bytstr.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(bytstr.Writer, (int)FunctionID.CONTROLLERCONFIG_REGISTER_RUNNING_DAYS_OBSERVER, mConnectionHandler);
      // Encoding uses mBrokers, so the observer is passed through that marshaller rather than as a
      // plain value.
      RunningDaysNotificationsMarshaller.Encode(bytstr.Writer, observer, mConnectionHandler, mBrokers);
      ByteStream returnbytstr = mConnectionHandler.Send(bytstr, true);
      mConnectionHandler.Free(returnbytstr);
      // Keeps the caller's observer reachable until the send has completed, so it cannot be
      // collected while it is still being registered.
      GC.KeepAlive(observer);

      GC.KeepAlive(this);
    }
  }
}
