/*
 * Forwards printer configuration calls to one remote object over a ConnectionHandler, turning each
 * call into a request buffer and each reply into a return value. Each remote method follows the
 * same steps. It sizes a buffer and writes StubId, the module id and a FunctionID into it, then
 * appends its encoded arguments. It sends the buffer, decodes the reply with the marshaller for
 * the result type, frees the reply and finally keeps the proxy reachable up to that point. The
 * constructor resolves the module id that every request carries, so it must complete before any
 * call. Lifetime is shared with the remote side through a reference count: IncreaseReferenceCount
 * raises it, and ReleaseReferences, called directly or from the finalizer, sends the whole count
 * in one remove-ref message and removes the proxy from the handler.
 */
#region Using Directives

using System.Collections.Generic;

using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

#endregion

namespace Ixvera.IFace.Systemconfig
{
  internal class PrinterConfigProxy: IPrinterConfig, IProxy
  {
    /// <summary>
    /// Set at the start of ReleaseReferences and never reset; only the finalizer reads it, to avoid
    /// releasing the same references a second time.
    /// </summary>
    private bool mDisposed = false;
    /// <summary>
    /// Used for every step of a call. It allocates the request buffer, sends it and frees the
    /// reply, and it is also asked for the module id, the connected state and proxy removal.
    /// </summary>
    private ConnectionHandler mConnectionHandler;
    /// <summary>
    /// Passed to the decoders of interface-typed, list and composite results and to the tray-name
    /// encoder; the proxy itself never calls anything on it.
    /// </summary>
    private readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// Looked up once for "systemconfig" in the constructor and written as the single byte between
    /// StubId and the function id in every request.
    /// </summary>
    private byte mModuleId;
    /// <summary>
    /// Identifies the remote object. It is the first field of every request and the key given to
    /// RemoveProxy. Only the constructor assigns it, so one proxy always talks to one remote
    /// object.
    /// </summary>
    public int StubId { get; private set; }
    /// <summary>
    /// Starts at 1 and grows by one per IncreaseReferenceCount call; ReleaseReferences sends the
    /// total so the remote side can drop them all in one message. For example, creation followed by
    /// two increments sends 3.
    /// </summary>
    private int mReferenceCount = 1;

    /// <summary>
    /// Keeps the three arguments and then resolves the module id through the handler, which is why
    /// mConnectionHandler is assigned before GetModuleId is called on it.
    /// </summary>
    internal PrinterConfigProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
    {
      StubId = stubId;
      mConnectionHandler = connectionHandler;
      mBrokers = brokers;
      mModuleId = mConnectionHandler.GetModuleId("systemconfig");
    }

    /// <summary>
    /// Fallback release when the proxy is collected without ReleaseReferences having been called.
    /// Any exception is caught and ignored, because an exception escaping a finalizer ends the
    /// process in .NET, and a failed release at collection time has no caller left to handle it.
    /// </summary>
    ~PrinterConfigProxy()
    {
      try
      {
        // Skips the remote release when ReleaseReferences already ran, so the references counted
        // in mReferenceCount are not given back twice through this path.
        if(!mDisposed)
        {
          ReleaseReferences();
        }
      }
      catch(System.Exception)
      {
      }
    }

    /// <summary>
    /// Gives back every reference this proxy holds and detaches it from the handler. The flag is
    /// raised first, so a finalizer that runs later does nothing. When the connection is down no
    /// message is built, but RemoveProxy still runs, so the handler stops tracking this StubId in
    /// both cases.
    /// </summary>
    public void ReleaseReferences()
    {
      mDisposed = true;
      if(mConnectionHandler.IsConnected)
      {
        // 13 bytes is the 9-byte header (StubId 4, module id 1, function id 4) plus 4 for the
        // reference count written last.
        ByteStream byteStream = mConnectionHandler.Allocate(13);
        IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
        ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
        IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG__REMOVE_REF, mConnectionHandler);
        // Sends the accumulated count rather than 1. One message then balances the initial
        // reference and every increment made since.
        IntMarshaller.Encode(byteStream.Writer, mReferenceCount, mConnectionHandler);
        // The reply carries nothing to decode; it is only returned to the handler.
        ByteStream returnVal = mConnectionHandler.Send(byteStream, true);
        mConnectionHandler.Free(returnVal);
      }
      // Placed outside the connected check so a proxy whose connection dropped is still removed.
      mConnectionHandler.RemoveProxy(StubId);
    }

    /// <summary>
    /// Records one more reference to the remote object, to be returned by ReleaseReferences. The
    /// lock makes the read-modify-write of the counter atomic for threads that call this
    /// concurrently.
    /// </summary>
    public void IncreaseReferenceCount()
    {
      lock(this)
      {
        mReferenceCount++;
      }
    }

    /// <summary>
    /// Header-only request, so the buffer is exactly 9 bytes. The reply is decoded by
    /// ModulesMarshaller into a list of IModule, with mBrokers passed along. The reply buffer is
    /// freed only after decoding, since the decoder reads from it.
    /// </summary>
    public List<IModule> GetAvailableModules()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // The allocated size must cover everything the Encode calls below write, so any new argument
      // needs a matching SizeOf term added before this line.
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      // Field order StubId, module id, function id is the order the remote side reads; changing it
      // would misroute every call.
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_AVAILABLE_MODULES, mConnectionHandler);
      // Send hands back the reply stream that the decoder reads; the same true flag is passed on
      // every call in this class.
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      // Guards the decode below, which reads through returnValue.Reader and cannot work on a null
      // reply.
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAvailableModules' has a return value or out params!");
      List<IModule> availableModules = ModulesMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      // Keeps the proxy reachable until the reply is freed. Without it, the collector may treat
      // the proxy as dead once its last field is read, and the finalizer could send the remove-ref
      // message while this call is still in progress.
      System.GC.KeepAlive(this);
      return availableModules;
    }

    /// <summary>
    /// Same exchange and decoder as GetAvailableModules; only the function id differs, so the
    /// difference between the two lists is decided entirely by the remote side.
    /// </summary>
    public List<IModule> GetAllModules()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ALL_MODULES, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAllModules' has a return value or out params!");
      List<IModule> allModules = ModulesMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return allModules;
    }

    /// <summary>
    /// Sized as the header plus StringMarshaller.SizeOf(name), so longer names get larger buffers.
    /// The single result is decoded with ModuleMarshaller, not the list marshaller, and it is given
    /// the brokers too.
    /// </summary>
    public IModule GetModuleByName(string name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // Argument sizes are summed before Allocate, in the same order the arguments are encoded
      // further down.
      size += StringMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MODULE_BY_NAME, mConnectionHandler);
      // The string argument comes right after the three header fields, where the remote side reads
      // the first argument.
      StringMarshaller.Encode(byteStream.Writer, name, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetModuleByName' has a return value or out params!");
      IModule moduleByName = ModuleMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return moduleByName;
    }

    /// <summary>
    /// Same layout as GetModuleByName, with mri as the one string argument and its own function id;
    /// the single IModule result is decoded the same way.
    /// </summary>
    public IModule GetModuleByMri(string mri)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(mri);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MODULE_BY_MRI, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, mri, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetModuleByMri' has a return value or out params!");
      IModule moduleByMri = ModuleMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return moduleByMri;
    }

    /// <summary>
    /// Header-only request whose reply is a list of IInputTray, built by InputTraysMarshaller with
    /// the brokers.
    /// </summary>
    public List<IInputTray> GetAvailableInputTrays()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_AVAILABLE_INPUT_TRAYS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAvailableInputTrays' has a return value or out params!");
      List<IInputTray> availableInputTrays = InputTraysMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return availableInputTrays;
    }

    /// <summary>
    /// Differs from GetAvailableInputTrays only in the function id written as the third field; the
    /// decoding is identical.
    /// </summary>
    public List<IInputTray> GetAllInputTrays()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ALL_INPUT_TRAYS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAllInputTrays' has a return value or out params!");
      List<IInputTray> allInputTrays = InputTraysMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return allInputTrays;
    }

    /// <summary>
    /// String lookup returning one tray, decoded by the singular InputTrayMarshaller rather than
    /// the list marshaller used by the two tray-list calls.
    /// </summary>
    public IInputTray GetInputTrayByMri(string mri)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // The mri length decides the request size: 9 header bytes plus whatever
      // StringMarshaller.SizeOf reports.
      size += StringMarshaller.SizeOf(mri);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_INPUT_TRAY_BY_MRI, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, mri, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetInputTrayByMri' has a return value or out params!");
      IInputTray inputTrayByMri = InputTrayMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return inputTrayByMri;
    }

    /// <summary>
    /// Header-only request decoded by OutputTraysMarshaller into a list of IOutputTray, mirroring
    /// the input-tray list call.
    /// </summary>
    public List<IOutputTray> GetAvailableOutputTrays()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_AVAILABLE_OUTPUT_TRAYS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAvailableOutputTrays' has a return value or out params!");
      List<IOutputTray> availableOutputTrays = OutputTraysMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return availableOutputTrays;
    }

    /// <summary>
    /// Takes a TrayNamesOptional, whose encoder, unlike the string, bool and int encoders here, is
    /// also given mBrokers. The reply is a single bool decoded without brokers.
    /// </summary>
    public bool HasAvailableOutputTrayByName(TrayNamesOptional name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // TrayNamesOptionalMarshaller.SizeOf reports the argument's byte count, so the request size
      // depends on the value passed.
      size += TrayNamesOptionalMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_HAS_AVAILABLE_OUTPUT_TRAY_BY_NAME, mConnectionHandler);
      // Encoded with the same marshaller that sized it above, keeping the reported size and the
      // written bytes in step.
      TrayNamesOptionalMarshaller.Encode(byteStream.Writer, name, mConnectionHandler, mBrokers);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.HasAvailableOutputTrayByName' has a return value or out params!");
      bool hasAvailableOutputTrayByName = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return hasAvailableOutputTrayByName;
    }

    /// <summary>
    /// Same request shape as HasAvailableOutputTrayByName under a different function id, but the
    /// reply is decoded as one IOutputTray instead of a bool.
    /// </summary>
    public IOutputTray GetAvailableOutputTrayByName(TrayNamesOptional name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += TrayNamesOptionalMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_AVAILABLE_OUTPUT_TRAY_BY_NAME, mConnectionHandler);
      TrayNamesOptionalMarshaller.Encode(byteStream.Writer, name, mConnectionHandler, mBrokers);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAvailableOutputTrayByName' has a return value or out params!");
      IOutputTray availableOutputTrayByName = OutputTrayMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return availableOutputTrayByName;
    }

    /// <summary>
    /// Builds the same request as GetAvailableOutputTrayByName under a separate function id; which
    /// trays qualify is decided on the remote side.
    /// </summary>
    public IOutputTray GetOutputTrayByName(TrayNamesOptional name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += TrayNamesOptionalMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_OUTPUT_TRAY_BY_NAME, mConnectionHandler);
      TrayNamesOptionalMarshaller.Encode(byteStream.Writer, name, mConnectionHandler, mBrokers);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetOutputTrayByName' has a return value or out params!");
      IOutputTray outputTrayByName = OutputTrayMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return outputTrayByName;
    }

    /// <summary>
    /// Header-only request for the full output tray list, decoded exactly as in
    /// GetAvailableOutputTrays.
    /// </summary>
    public List<IOutputTray> GetAllOutputTrays()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ALL_OUTPUT_TRAYS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAllOutputTrays' has a return value or out params!");
      List<IOutputTray> allOutputTrays = OutputTraysMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return allOutputTrays;
    }

    /// <summary>
    /// Header-only request whose reply is one IOutputTray, decoded with the same
    /// OutputTrayMarshaller as the by-name tray lookups.
    /// </summary>
    public IOutputTray GetErrorBin()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ERROR_BIN, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetErrorBin' has a return value or out params!");
      IOutputTray errorBin = OutputTrayMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return errorBin;
    }

    /// <summary>
    /// Unlike GetErrorBin, sends jobDestination as a string argument under its own function id; the
    /// result is decoded the same way.
    /// </summary>
    public IOutputTray GetErrorBinForJob(string jobDestination)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // The request grows by the encoded length of jobDestination on top of the 9 header bytes.
      size += StringMarshaller.SizeOf(jobDestination);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ERROR_BIN_FOR_JOB, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, jobDestination, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetErrorBinForJob' has a return value or out params!");
      IOutputTray errorBinForJob = OutputTrayMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return errorBinForJob;
    }

    /// <summary>
    /// Header-only request; the reply holds one bool read by BoolMarshaller.
    /// </summary>
    public bool IsOfflineStaplerPresent()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_IS_OFFLINE_STAPLER_PRESENT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.IsOfflineStaplerPresent' has a return value or out params!");
      bool offlineStaplerPresent = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return offlineStaplerPresent;
    }

    /// <summary>
    /// The Printer result is decoded by PrinterMarshaller from the connection handler alone,
    /// without the brokers that the module and tray decoders receive.
    /// </summary>
    public Printer GetPrinter()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_PRINTER, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetPrinter' has a return value or out params!");
      Printer printer = PrinterMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return printer;
    }

    /// <summary>
    /// Header-only request; the reply is a single int read by the same IntMarshaller that writes
    /// the header ints.
    /// </summary>
    public int GetNumberOfToners()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_NUMBER_OF_TONERS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetNumberOfToners' has a return value or out params!");
      int numberOfToners = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return numberOfToners;
    }

    /// <summary>
    /// Header-only request; the BitmapFormat reply is decoded without brokers.
    /// </summary>
    public BitmapFormat GetBitmapFormat()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_BITMAP_FORMAT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetBitmapFormat' has a return value or out params!");
      BitmapFormat bitmapFormat = BitmapFormatMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return bitmapFormat;
    }

    /// <summary>
    /// Header-only request; the int reply is returned as decoded.
    /// </summary>
    public int GetBitmapAlignment()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_BITMAP_ALIGNMENT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetBitmapAlignment' has a return value or out params!");
      int bitmapAlignment = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return bitmapAlignment;
    }

    /// <summary>
    /// Header-only request returning one int; the same request shape as GetMaxXFeedResolution but a
    /// different function id.
    /// </summary>
    public int GetMaxFeedResolution()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MAX_FEED_RESOLUTION, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetMaxFeedResolution' has a return value or out params!");
      int maxFeedResolution = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return maxFeedResolution;
    }

    /// <summary>
    /// Differs from GetMaxFeedResolution only in the function id, so the two values come from
    /// separate remote calls.
    /// </summary>
    public int GetMaxXFeedResolution()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MAX_X_FEED_RESOLUTION, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetMaxXFeedResolution' has a return value or out params!");
      int maxXFeedResolution = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return maxXFeedResolution;
    }

    /// <summary>
    /// Sends the puncher string and decodes a string reply with the same StringMarshaller used to
    /// encode the argument.
    /// </summary>
    public string GetPunchKit(string puncher)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(puncher);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_PUNCH_KIT, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, puncher, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetPunchKit' has a return value or out params!");
      string punchKit = StringMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return punchKit;
    }

    /// <summary>
    /// Two string arguments, so size = 9 + SizeOf(puncher) + SizeOf(type). They are encoded puncher
    /// first, then type. Swapping either the encode order or the arguments makes the remote side
    /// read each value as the other. As a void call it has no null check and hands the reply
    /// straight to Free.
    /// </summary>
    public void SetPunchKit(string puncher, string type)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(puncher);
      size += StringMarshaller.SizeOf(type);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_PUNCH_KIT, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, puncher, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, type, mConnectionHandler);
      // The reply is not read; it is only freed below.
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the bool reply is the value set by SetCcdStatus on the remote side.
    /// </summary>
    public bool GetCcdStatus()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_CCD_STATUS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetCcdStatus' has a return value or out params!");
      bool ccdStatus = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return ccdStatus;
    }

    /// <summary>
    /// Size is the header plus BoolMarshaller.SizeOf(enabled), and the bool is the only field after
    /// the header.
    /// </summary>
    public void SetCcdStatus(bool enabled)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(enabled);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_CCD_STATUS, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, enabled, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The PrintingMode argument is sized and encoded by PrintingModeMarshaller. The Sizes reply is
    /// decoded with the brokers, like the other composite results.
    /// </summary>
    public Sizes GetSupportedPrintSize(PrintingMode printingMode)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += PrintingModeMarshaller.SizeOf(printingMode);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_SIZE, mConnectionHandler);
      PrintingModeMarshaller.Encode(byteStream.Writer, printingMode, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSupportedPrintSize' has a return value or out params!");
      Sizes supportedPrintSize = SizesMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return supportedPrintSize;
    }

    /// <summary>
    /// Same argument and request layout as GetSupportedPrintSize under a different function id; the
    /// reply is a list of SizesPerResolution.
    /// </summary>
    public List<SizesPerResolution> GetSupportedBitmapSize(PrintingMode printingMode)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += PrintingModeMarshaller.SizeOf(printingMode);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SUPPORTED_BITMAP_SIZE, mConnectionHandler);
      PrintingModeMarshaller.Encode(byteStream.Writer, printingMode, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSupportedBitmapSize' has a return value or out params!");
      List<SizesPerResolution> supportedBitmapSize = SizesPerResolutionListMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return supportedBitmapSize;
    }

    /// <summary>
    /// Header-only request; the bool reply pairs with SetFillStackToMinLevel.
    /// </summary>
    public bool GetFillStackToMinLevel()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_FILL_STACK_TO_MIN_LEVEL, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetFillStackToMinLevel' has a return value or out params!");
      bool fillStackToMinLevel = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return fillStackToMinLevel;
    }

    /// <summary>
    /// Appends one bool after the header; the reply carries nothing and is freed unread.
    /// </summary>
    public void SetFillStackToMinLevel(bool enabled)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(enabled);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_FILL_STACK_TO_MIN_LEVEL, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, enabled, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request returning a string decoded by StringMarshaller.
    /// </summary>
    public string GetExternalFinisherName()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_NAME, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalFinisherName' has a return value or out params!");
      string externalFinisherName = StringMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalFinisherName;
    }

    /// <summary>
    /// The name's encoded length is added to the 9 header bytes before the buffer is allocated.
    /// </summary>
    public void SetExternalFinisherName(string name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_NAME, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, name, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the reply is decoded by ExternalFinisherTypeMarshaller without brokers.
    /// </summary>
    public ExternalFinisherType GetExternalFinisherType()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_TYPE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalFinisherType' has a return value or out params!");
      ExternalFinisherType externalFinisherType = ExternalFinisherTypeMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalFinisherType;
    }

    /// <summary>
    /// Sends the external finisher type.
    /// </summary>
    public void SetExternalFinisherType(ExternalFinisherType type)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // The argument's size comes from ExternalFinisherTypeMarshaller.SizeOf, the same marshaller
      // that encodes it two steps later.
      size += ExternalFinisherTypeMarshaller.SizeOf(type);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_TYPE, mConnectionHandler);
      ExternalFinisherTypeMarshaller.Encode(byteStream.Writer, type, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      // Nothing is decoded from the reply before it is freed.
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Sheet-finisher counterpart of GetExternalFinisherName with its own function id; the string
    /// reply is decoded the same way.
    /// </summary>
    public string GetExternalSheetFinisherName()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_NAME, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalSheetFinisherName' has a return value or out params!");
      string externalSheetFinisherName = StringMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalSheetFinisherName;
    }

    /// <summary>
    /// One string argument after the header; the reply is freed unread.
    /// </summary>
    public void SetExternalSheetFinisherName(string name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_NAME, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, name, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; ExternalSheetFinisherTypeMarshaller decodes the reply without brokers.
    /// </summary>
    public ExternalSheetFinisherType GetExternalSheetFinisherType()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_TYPE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalSheetFinisherType' has a return value or out params!");
      ExternalSheetFinisherType externalSheetFinisherType = ExternalSheetFinisherTypeMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalSheetFinisherType;
    }

    /// <summary>
    /// Sends the external sheet finisher type.
    /// </summary>
    public void SetExternalSheetFinisherType(ExternalSheetFinisherType type)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      // Request length is 9 plus what ExternalSheetFinisherTypeMarshaller.SizeOf reports for type.
      size += ExternalSheetFinisherTypeMarshaller.SizeOf(type);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_TYPE, mConnectionHandler);
      ExternalSheetFinisherTypeMarshaller.Encode(byteStream.Writer, type, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the reply is decoded with the brokers into a list of PrintResolution.
    /// </summary>
    public List<PrintResolution> GetSupportedPrintResolutions()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_RESOLUTIONS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSupportedPrintResolutions' has a return value or out params!");
      List<PrintResolution> supportedPrintResolutions = PrintResolutionListMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return supportedPrintResolutions;
    }

    /// <summary>
    /// One int argument: with IntMarshaller.SizeOf reporting 4 bytes, the size the header comment
    /// gives its ints, the request is 9 + 4 = 13 bytes.
    /// </summary>
    public void SetSpiralCleanerWarningThreshold(int warningThreshold)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += IntMarshaller.SizeOf(warningThreshold);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_SPIRAL_CLEANER_WARNING_THRESHOLD, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, warningThreshold, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the int reply is the remote threshold, read back directly.
    /// </summary>
    public int GetSpiralCleanerWarningThreshold()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SPIRAL_CLEANER_WARNING_THRESHOLD, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSpiralCleanerWarningThreshold' has a return value or out params!");
      int spiralCleanerWarningThreshold = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return spiralCleanerWarningThreshold;
    }

    /// <summary>
    /// Appends the present flag as a bool after the header; the reply is not read.
    /// </summary>
    public void SetColorGripPresent(bool present)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(present);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_COLOR_GRIP_PRESENT, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, present, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request whose bool reply matches the flag sent by SetColorGripPresent.
    /// </summary>
    public bool GetColorGripPresent()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_COLOR_GRIP_PRESENT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetColorGripPresent' has a return value or out params!");
      bool colorGripPresent = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return colorGripPresent;
    }

    /// <summary>
    /// Same shape as SetColorGripPresent under a different function id: one bool after the header.
    /// </summary>
    public void SetMicrPresent(bool present)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(present);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_MICR_PRESENT, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, present, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the bool reply is returned unchanged.
    /// </summary>
    public bool GetMicrPresent()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MICR_PRESENT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetMicrPresent' has a return value or out params!");
      bool microPresent = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return microPresent;
    }

    /// <summary>
    /// The EngineGeneration value is sized and encoded by EngineGenerationMarshaller after the
    /// header.
    /// </summary>
    public void SetEngineGenerationType(EngineGeneration generation)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += EngineGenerationMarshaller.SizeOf(generation);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_ENGINE_GENERATION_TYPE, mConnectionHandler);
      EngineGenerationMarshaller.Encode(byteStream.Writer, generation, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; the reply is decoded by the same EngineGenerationMarshaller that the
    /// setter encodes with.
    /// </summary>
    public EngineGeneration GetEngineGenerationType()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ENGINE_GENERATION_TYPE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetEngineGenerationType' has a return value or out params!");
      EngineGeneration engineGenerationType = EngineGenerationMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return engineGenerationType;
    }

    /// <summary>
    /// Header-only request returning one bool.
    /// </summary>
    public bool IsDuplexTabPrintingSupported()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_IS_DUPLEX_TAB_PRINTING_SUPPORTED, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.IsDuplexTabPrintingSupported' has a return value or out params!");
      bool duplexTabPrintingSupported = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return duplexTabPrintingSupported;
    }

    /// <summary>
    /// Header-only request returning one bool decoded by BoolMarshaller.
    /// </summary>
    public bool HasHardPowerSwitch()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_HAS_HARD_POWER_SWITCH, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.HasHardPowerSwitch' has a return value or out params!");
      bool hardPowerSwitch = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return hardPowerSwitch;
    }

    /// <summary>
    /// Header-only request; RecoveryStrategyMarshaller decodes the reply without brokers.
    /// </summary>
    public RecoveryStrategy GetExternalFinisherRecoveryStrategy()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_FINISHER_RECOVERY_STRATEGY, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalFinisherRecoveryStrategy' has a return value or out params!");
      RecoveryStrategy externalFinisherRecoveryStrategy = RecoveryStrategyMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalFinisherRecoveryStrategy;
    }

    /// <summary>
    /// One RecoveryStrategy argument sized and encoded by RecoveryStrategyMarshaller; the reply is
    /// freed unread.
    /// </summary>
    public void SetExternalFinisherRecoveryStrategy(RecoveryStrategy preferredValue)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += RecoveryStrategyMarshaller.SizeOf(preferredValue);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_FINISHER_RECOVERY_STRATEGY, mConnectionHandler);
      RecoveryStrategyMarshaller.Encode(byteStream.Writer, preferredValue, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Sheet-finisher counterpart of GetExternalFinisherRecoveryStrategy: the same decoder under
    /// its own function id.
    /// </summary>
    public RecoveryStrategy GetExternalSheetFinisherRecoveryStrategy()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExternalSheetFinisherRecoveryStrategy' has a return value or out params!");
      RecoveryStrategy externalSheetFinisherRecoveryStrategy = RecoveryStrategyMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return externalSheetFinisherRecoveryStrategy;
    }

    /// <summary>
    /// Same request as SetExternalFinisherRecoveryStrategy under a separate function id, so each
    /// finisher's strategy is set independently.
    /// </summary>
    public void SetExternalSheetFinisherRecoveryStrategy(RecoveryStrategy preferredValue)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += RecoveryStrategyMarshaller.SizeOf(preferredValue);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXTERNAL_SHEET_FINISHER_RECOVERY_STRATEGY, mConnectionHandler);
      RecoveryStrategyMarshaller.Encode(byteStream.Writer, preferredValue, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The reply holds four ints that are read back in sequence into the out parameters. The out
    /// parameters are assigned only after the null check has passed.
    /// </summary>
    public void GetVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_VERSION, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetVersion' has a return value or out params!");
      // Each Decode advances the reader, so these four lines must keep the order in which the
      // remote side writes the values; reordering them would swap the numbers silently.
      versionNumber = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      releaseNumber = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      levelNumber = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      patchNumber = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Four int arguments follow the header in the same version, release, level, patch order that
    /// GetVersion reads. With IntMarshaller.SizeOf at 4 bytes, the request is 9 + 4 × 4 = 25 bytes.
    /// </summary>
    public void SetVersion(int versionNumber, int releaseNumber, int levelNumber, int patchNumber)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += IntMarshaller.SizeOf(versionNumber);
      size += IntMarshaller.SizeOf(releaseNumber);
      size += IntMarshaller.SizeOf(levelNumber);
      size += IntMarshaller.SizeOf(patchNumber);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_VERSION, mConnectionHandler);
      // Encoding order must match the SizeOf sum above and the order the remote side reads.
      IntMarshaller.Encode(byteStream.Writer, versionNumber, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, releaseNumber, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, levelNumber, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, patchNumber, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; WasteBinsMarshaller builds a list of IWasteBin from the reply, using
    /// the brokers.
    /// </summary>
    public List<IWasteBin> GetAvailableWasteBins()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_AVAILABLE_WASTE_BINS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetAvailableWasteBins' has a return value or out params!");
      List<IWasteBin> availableWasteBins = WasteBinsMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return availableWasteBins;
    }

    /// <summary>
    /// String lookup returning one IWasteBin decoded by the singular WasteBinMarshaller with the
    /// brokers.
    /// </summary>
    public IWasteBin GetWasteBinByName(string name)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(name);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_WASTE_BIN_BY_NAME, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, name, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetWasteBinByName' has a return value or out params!");
      IWasteBin wasteBinByName = WasteBinMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return wasteBinByName;
    }

    /// <summary>
    /// Same layout as GetWasteBinByName with mri as the argument and its own function id.
    /// </summary>
    public IWasteBin GetWasteBinByMri(string mri)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += StringMarshaller.SizeOf(mri);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_WASTE_BIN_BY_MRI, mConnectionHandler);
      StringMarshaller.Encode(byteStream.Writer, mri, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetWasteBinByMri' has a return value or out params!");
      IWasteBin wasteBinByMri = WasteBinMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return wasteBinByMri;
    }

    /// <summary>
    /// Header-only request; the TonerCoverage reply is decoded with the brokers, unlike the
    /// enum-like results.
    /// </summary>
    public TonerCoverage GetMaxTonerCoverage()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_MAX_TONER_COVERAGE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetMaxTonerCoverage' has a return value or out params!");
      TonerCoverage maxTonerCoverage = TonerCoverageMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return maxTonerCoverage;
    }

    /// <summary>
    /// Header-only request; SmoothingTargetTextMarshaller reads the reply without brokers.
    /// </summary>
    public SmoothingTargetText GetSmoothingTargetText()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SMOOTHING_TARGET_TEXT, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSmoothingTargetText' has a return value or out params!");
      SmoothingTargetText smoothingTargetText = SmoothingTargetTextMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return smoothingTargetText;
    }

    /// <summary>
    /// Header-only request; PrintSharpnessMarshaller decodes the reply.
    /// </summary>
    public PrintSharpness GetPrintSharpness()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_PRINT_SHARPNESS, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetPrintSharpness' has a return value or out params!");
      PrintSharpness printSharpness = PrintSharpnessMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return printSharpness;
    }

    /// <summary>
    /// Header-only request; ThinLineControlMarshaller decodes the reply.
    /// </summary>
    public ThinLineControl GetThinLineControl()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_THIN_LINE_CONTROL, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetThinLineControl' has a return value or out params!");
      ThinLineControl thinLineControl = ThinLineControlMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return thinLineControl;
    }

    /// <summary>
    /// Header-only request; ImageCompressionMarshaller decodes the reply.
    /// </summary>
    public ImageCompression GetImageCompression()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_IMAGE_COMPRESSION, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetImageCompression' has a return value or out params!");
      ImageCompression imageCompression = ImageCompressionMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return imageCompression;
    }

    /// <summary>
    /// Header-only request whose reply is decoded into Sizes by the same SizesMarshaller that
    /// GetSupportedPrintSize uses, but no PrintingMode is sent.
    /// </summary>
    public Sizes GetSizesForMediaRegistration()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SIZES_FOR_MEDIA_REGISTRATION, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSizesForMediaRegistration' has a return value or out params!");
      Sizes sizes = SizesMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return sizes;
    }

    /// <summary>
    /// Appends one bool after the header. No getter for this flag is defined in this class.
    /// </summary>
    public void SetLongSheetSupportEnabled(bool enabled)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(enabled);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_LONG_SHEET_SUPPORT_ENABLED, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, enabled, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request returning one int read by IntMarshaller.
    /// </summary>
    public int GetZflsoMinZSize()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_ZFLSO_MIN_Z_SIZE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetZflsoMinZSize' has a return value or out params!");
      int zflsoMinZSize = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return zflsoMinZSize;
    }

    /// <summary>
    /// Header-only request; the bool reply pairs with SetExpandedMediaCapabilityModeEnabled.
    /// </summary>
    public bool GetExpandedMediaCapabilityModeEnabled()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_EXPANDED_MEDIA_CAPABILITY_MODE_ENABLED, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetExpandedMediaCapabilityModeEnabled' has a return value or out params!");
      bool expandedMediaCapabilityModeEnabled = BoolMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return expandedMediaCapabilityModeEnabled;
    }

    /// <summary>
    /// One bool after the header; the reply is freed without being read.
    /// </summary>
    public void SetExpandedMediaCapabilityModeEnabled(bool enabled)
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      size += BoolMarshaller.SizeOf(enabled);
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_SET_EXPANDED_MEDIA_CAPABILITY_MODE_ENABLED, mConnectionHandler);
      BoolMarshaller.Encode(byteStream.Writer, enabled, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Header-only request; PrintModeListMarshaller turns the reply into a list of PrintMode, using
    /// the brokers.
    /// </summary>
    public List<PrintMode> GetSupportedPrintModes()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_SUPPORTED_PRINT_MODES, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetSupportedPrintModes' has a return value or out params!");
      List<PrintMode> supportedPrintModes = PrintModeListMarshaller.Decode(returnValue.Reader, mConnectionHandler, this.mBrokers);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return supportedPrintModes;
    }

    /// <summary>
    /// Header-only request returning one int.
    /// </summary>
    public int GetTolerance()
    {
      // Header (always 9 bytes), StubId (4), ModuleId (1) and MethodId (4)
      int size = 9;
      ByteStream byteStream = mConnectionHandler.Allocate(size);
      IntMarshaller.Encode(byteStream.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(byteStream.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.PRINTERCONFIG_GET_TOLERANCE, mConnectionHandler);
      ByteStream returnValue = mConnectionHandler.Send(byteStream, true);
      Dus.Assert(
        returnValue != null,
        "The connection was lost unexpectedly during method call but 'PrinterConfig.GetTolerance' has a return value or out params!");
      int tolerance = IntMarshaller.Decode(returnValue.Reader, mConnectionHandler);
      mConnectionHandler.Free(returnValue);
      System.GC.KeepAlive(this);
      return tolerance;
    }
  }
}
