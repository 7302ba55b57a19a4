using System;

namespace Ixvera.IFace.Systemconfig
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixvera.Proglibs.DdlDus.Ddl2Ipc-CSharp", "19.6.0.0 [2019-11-21]")]
  internal class OutputTrayProxy : IOutputTray, Ixvera.Proglibs.Ipc2.IProxy
  {
    private bool mDisposed = false;
    private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler = null;
    private readonly IInterfaceBrokers mBrokers = null;
    private byte mModuleId = 0;
    public int StubId { get; }
    int mReferenceCount = 1;

    /// <summary>
    /// Create proxy instance using the given connection handler.
    /// </summary>
    /// 
    /// <param name="stubId">
    /// The Stub id to distinguish instances of the same class.
    /// </param>
    /// 
    /// <param name="connectionHandler">
    /// The connection handler to use.
    /// </param>
    /// 
    /// <param name="brokers">
    /// The brokers.
    /// </param>
    /// 
    /// <remarks>
    ///   <para>Made package protected because proxies are only intended to be created using a ClientConnection interface.</para>
    /// </remarks>
    internal OutputTrayProxy(int stubId, Ixvera.Proglibs.Ipc2.ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
    {
      StubId = stubId;
      mConnectionHandler = connectionHandler;
      mBrokers = brokers;
      mModuleId = mConnectionHandler.GetModuleId("systemconfig");
    }

    ~OutputTrayProxy()
    {
      try
      {
        if (!mDisposed)
        {
          ReleaseReferences();
        }
      }
      catch(Exception)
      {
        // Never let an exception escape the destructor!
      }
    }

    /// <summary>  
    /// This method must be called to release the references to the object.
    /// Only call this method once.
    /// </summary>
    /// <remarks>
    /// As we can not guarantee that any interface will live for as long
    /// as the language works with distributed reference counting, we can
    /// not simply apply the same model as the C++ handling. Because of this 
    /// difference in object handling, users of an interface must call 
    /// ReleaseReference() instead of delete to release an object.
    /// </remarks>
    public void ReleaseReferences()
    {
      mDisposed = true;
      
      if (mConnectionHandler.IsConnected)
      {
        int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY__REMOVE_REF)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(mReferenceCount);

        Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
        Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY__REMOVE_REF, mConnectionHandler);

        Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, mReferenceCount,                     mConnectionHandler);
        Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);
        mConnectionHandler.Free(returnStream);
      }

      mConnectionHandler.RemoveProxy(StubId);
    }

    /// <summary>
    ///  Increases reference count of this proxy
    /// </summary>
    public void IncreaseReferenceCount()
    {
      lock(this)
      {
        ++mReferenceCount;
      }
    }

    
    /// <summary>
    /// Provide a list of the names of the trays.
    /// 
    /// The names will be sorted as appropriate for the configuration of the system.
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <returns>
    /// The list of names
    /// </returns>
    /// sincelib: systemconfig 13.0
    public TrayNames GetNames(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_NAMES);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_NAMES, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetNames' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 93);
TrayNames _getNamesReturnValue = TrayNamesMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getNamesReturnValue;
    }

    /// <summary>
    /// Get the [module](group.systemconfig.Module) the tray is part of.
    /// </summary>
    /// <returns>
    /// The traymodule the tray is part of.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public IModule GetModule(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_MODULE);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_MODULE, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetModule' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 112);
IModule _getModuleReturnValue = ModuleMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getModuleReturnValue;
    }

    /// <summary>
    /// Get the number of stacks in the output tray.
    /// 
    /// For traymodules with one stack this operation will return 1.
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <returns>
    /// The number of stacks in this output tray.
    /// 
    /// The meaning of stack numbers will be implementation specific.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public int GetNumberOfStacks(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_NUMBER_OF_STACKS);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_NUMBER_OF_STACKS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetNumberOfStacks' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 131);
int _getNumberOfStacksReturnValue = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getNumberOfStacksReturnValue;
    }

    /// <summary>
    /// Get the details of a stack in the output tray.
    /// </summary>
    /// <param name="stackNr">
    /// Number of the stack to get details from.
    /// </param>
    /// 
    /// 
    /// <param name="maxHeight">
    /// The maximum height of the corresponding stack, in paper thicknesses.
    /// </param>
    /// sincelib: systemconfig 21.0
    public void GetStackDetails(
      int stackNr, out int maxHeight
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_STACK_DETAILS)		// commandToken
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(stackNr);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_STACK_DETAILS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, stackNr,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetStackDetails' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 152);
      maxHeight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Get the limits of the tray.
    /// 
    /// With traymodules with more than one stack, any limits returned by this operation
    /// must reflect worst case limits, i.e. any constraint which doesn't apply to all
    /// stacks in the tray must not be included.
    /// </summary>
    /// <returns>
    /// The limits of the corresponding tray.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public TrayLimits GetTrayLimits(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_TRAY_LIMITS);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_TRAY_LIMITS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetTrayLimits' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 170);
TrayLimits _getTrayLimitsReturnValue = TrayLimitsMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getTrayLimitsReturnValue;
    }

    /// <summary>
    /// Get the limits of the stack.
    /// </summary>
    /// <param name="stackNr">
    /// Number of the stack to get limits from.
    /// </param>
    /// 
    /// <returns>
    /// The limits of the corresponding stack.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public StackLimits GetStackLimits(
      int stackNr
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_STACK_LIMITS)		// commandToken
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(stackNr);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_STACK_LIMITS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, stackNr,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetStackLimits' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 191);
StackLimits _getStackLimitsReturnValue = StackLimitsMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getStackLimitsReturnValue;
    }

    /// <summary>
    /// Provide the maximum number of sheets(copies) (> 0) that can be kept in the tray.
    /// 
    /// With traymodules with more than one stack, this operation must return the
    /// maximum sheets which can be kept by any of the stacks in the output tray.
    /// 
    /// Attention: With glued paper this function can also be called with a dummy paper as input parameter. In this case it should return the number of sheets which are possible with one copy of the maximum possible paper height for the specific postprocessor. This case is currently not solved in all implementations!
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <returns>
    /// The maximum number of sheets that can be kept in the tray.
    /// </returns>
    /// sincelib: systemconfig 13.0
    public int GetMaxSheets(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_MAX_SHEETS);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_MAX_SHEETS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetMaxSheets' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 210);
int _getMaxSheetsReturnValue = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getMaxSheetsReturnValue;
    }

    /// <summary>
    /// Provide the maximum number of sheets (>=0) that the tray supports in a staple set.
    /// 
    /// With traymodules with more than one stack, this operation must return the
    /// maximum sheets which can be stapled by any of the stacks in the output tray.
    /// </summary>
    /// <returns>
    /// The preferred maximum number of sheets, or 0 if the traymodule doesn't support this limit.
    /// </returns>
    /// sincelib: systemconfig 19.8
    public int GetPreferredMaxSheetsInStapledSet(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_MAX_SHEETS_IN_STAPLED_SET);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_MAX_SHEETS_IN_STAPLED_SET, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredMaxSheetsInStapledSet' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 229);
int _getPreferredMaxSheetsInStapledSetReturnValue = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredMaxSheetsInStapledSetReturnValue;
    }

    /// <summary>
    /// Indicates whether or not the traymodule has a height sensor.
    /// </summary>
    /// <returns>
    /// True if the traymodule has a height sensor, false otherwise.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public bool HasHeightSensor(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_HAS_HEIGHT_SENSOR);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_HAS_HEIGHT_SENSOR, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.HasHeightSensor' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 248);
bool _hasHeightSensorReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _hasHeightSensorReturnValue;
    }

    /// <summary>
    /// Indicates whether or not the traymodule has an empty sensor.
    /// </summary>
    /// <returns>
    /// True if the traymodule has an empty sensor, false otherwise.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public bool HasEmptySensor(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_HAS_EMPTY_SENSOR);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_HAS_EMPTY_SENSOR, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.HasEmptySensor' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 267);
bool _hasEmptySensorReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _hasEmptySensorReturnValue;
    }

    /// <summary>
    /// Indicates whether or not the traymodule has a full sensor.
    /// </summary>
    /// <returns>
    /// True if the traymodule has a full sensor, false otherwise.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public bool HasFullSensor(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_HAS_FULL_SENSOR);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_HAS_FULL_SENSOR, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.HasFullSensor' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 286);
bool _hasFullSensorReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _hasFullSensorReturnValue;
    }

    /// <summary>
    /// Gets the supported paper dimensions .
    /// </summary>
    /// <returns>
    /// Discrete sizes , if traymodule does not support any size, these sizes will be empty.
    /// </returns>
    /// sincelib: systemconfig 21.0
    public Sizes GetSupportedPaperDimensions(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_SUPPORTED_PAPER_DIMENSIONS);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_SUPPORTED_PAPER_DIMENSIONS, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetSupportedPaperDimensions' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 305);
Sizes _getSupportedPaperDimensionsReturnValue = SizesMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getSupportedPaperDimensionsReturnValue;
    }

    /// <summary>
    /// Provides the preferred face direction .
    /// </summary>
    /// <returns>
    /// Preferred face direction for the traymodule.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public FaceDirection GetPreferredFaceDirection(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_FACE_DIRECTION);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_FACE_DIRECTION, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredFaceDirection' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 324);
FaceDirection _getPreferredFaceDirectionReturnValue = FaceDirectionMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredFaceDirectionReturnValue;
    }

    /// <summary>
    /// Sets the preferred face direction .
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <param name="preferredValue">
    /// </param>
    /// 
    /// sincelib: systemconfig 22.0
    public void SetPreferredFaceDirection(
      FaceDirection preferredValue
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_SET_PREFERRED_FACE_DIRECTION)		// commandToken
          + FaceDirectionMarshaller.SizeOf(preferredValue);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_SET_PREFERRED_FACE_DIRECTION, mConnectionHandler);

      FaceDirectionMarshaller.Encode(byteStream.Writer, preferredValue,     mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Provides the preferred feed direction .
    /// </summary>
    /// <returns>
    /// Preferred process direction for the traymodule , relative outputside printer.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public FeedDirection GetPreferredFeedDirection(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_FEED_DIRECTION);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_FEED_DIRECTION, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredFeedDirection' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 361);
FeedDirection _getPreferredFeedDirectionReturnValue = FeedDirectionMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredFeedDirectionReturnValue;
    }

    /// <summary>
    /// Sets the preferred feed direction .
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <param name="preferredValue">
    /// </param>
    /// 
    /// sincelib: systemconfig 22.0
    public void SetPreferredFeedDirection(
      FeedDirection preferredValue
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_SET_PREFERRED_FEED_DIRECTION)		// commandToken
          + FeedDirectionMarshaller.SizeOf(preferredValue);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_SET_PREFERRED_FEED_DIRECTION, mConnectionHandler);

      FeedDirectionMarshaller.Encode(byteStream.Writer, preferredValue,     mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Provides the preferred header direction .
    /// </summary>
    /// <returns>
    /// Preferred header direction for the traymodule.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public HeaderDirection GetPreferredHeaderDirection(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_HEADER_DIRECTION);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_HEADER_DIRECTION, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredHeaderDirection' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 398);
HeaderDirection _getPreferredHeaderDirectionReturnValue = HeaderDirectionMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredHeaderDirectionReturnValue;
    }

    /// <summary>
    /// Set preferred header direction
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <param name="preferredValue">
    /// </param>
    /// 
    /// sincelib: systemconfig 22.0
    public void SetPreferredHeaderDirection(
      HeaderDirection preferredValue
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_SET_PREFERRED_HEADER_DIRECTION)		// commandToken
          + HeaderDirectionMarshaller.SizeOf(preferredValue);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_SET_PREFERRED_HEADER_DIRECTION, mConnectionHandler);

      HeaderDirectionMarshaller.Encode(byteStream.Writer, preferredValue,     mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Provides the preferred sheet order.
    /// </summary>
    /// <returns>
    /// Preferred order for the traymodule.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public SheetOrder GetPreferredSheetOrder(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_SHEET_ORDER);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_SHEET_ORDER, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredSheetOrder' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 435);
SheetOrder _getPreferredSheetOrderReturnValue = SheetOrderMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredSheetOrderReturnValue;
    }

    /// <summary>
    /// Set preferred sheet order
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <param name="preferredValue">
    /// </param>
    /// 
    /// sincelib: systemconfig 22.0
    public void SetPreferredSheetOrder(
      SheetOrder preferredValue
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_SET_PREFERRED_SHEET_ORDER)		// commandToken
          + SheetOrderMarshaller.SizeOf(preferredValue);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_SET_PREFERRED_SHEET_ORDER, mConnectionHandler);

      SheetOrderMarshaller.Encode(byteStream.Writer, preferredValue,     mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Provide an indication of the device beeing capable of supporting offset stacking.
    /// 
    /// This operation can be called at any time.
    /// </summary>
    /// <returns>
    /// Offset stacking capability of the traymodule.
    /// 
    /// True if the traymodule is capable supporting offset stacking, or false if it is not
    /// capable of offset stacking.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public bool IsOffsetStackingSupported(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_IS_OFFSET_STACKING_SUPPORTED);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_IS_OFFSET_STACKING_SUPPORTED, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.IsOffsetStackingSupported' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 472);
bool _isOffsetStackingSupportedReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _isOffsetStackingSupportedReturnValue;
    }

    /// <summary>
    /// Provides the preferred stop when fullness reached behaviour .
    /// </summary>
    /// <returns>
    /// Preferred stop when fullness reached behaviour, either stopAlways or stopOnlyWhenFinished.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public StopBoundaryWhenFull GetPreferredStopBoundaryWhenFull(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_GET_PREFERRED_STOP_BOUNDARY_WHEN_FULL);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_GET_PREFERRED_STOP_BOUNDARY_WHEN_FULL, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.GetPreferredStopBoundaryWhenFull' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 491);
StopBoundaryWhenFull _getPreferredStopBoundaryWhenFullReturnValue = StopBoundaryWhenFullMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _getPreferredStopBoundaryWhenFullReturnValue;
    }

    /// <summary>
    /// Indicates whether or not the traymodule is present.
    /// </summary>
    /// <returns>
    /// True if the traymodule is present, false otherwise.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public bool IsPresent(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_IS_PRESENT);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_IS_PRESENT, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.IsPresent' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 510);
bool _isPresentReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _isPresentReturnValue;
    }

    /// <summary>
    /// Indicates whether or not the traymodule is enabled.
    /// </summary>
    /// <returns>
    /// True if the traymodule is enabled, false otherwise.
    /// </returns>
    /// sincelib: systemconfig 22.0
    public bool IsEnabled(
    )
    {
      int byteStreamSize = Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(StubId)
          + Ixvera.Proglibs.Ipc2.ByteMarshaller.SizeOf(mModuleId)
          + Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf((int)FunctionID.OUTPUTTRAY_IS_ENABLED);

      Ixvera.Proglibs.Ipc2.ByteStream byteStream = mConnectionHandler.Allocate(byteStreamSize);

      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, StubId,                             mConnectionHandler);
      Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream.Writer, mModuleId,                         mConnectionHandler);
      Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream.Writer, (int)FunctionID.OUTPUTTRAY_IS_ENABLED, mConnectionHandler);

      Ixvera.Proglibs.Ipc2.ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

      Ixvera.Proglibs.Dus.Dus.Assert(returnStream != null, @"The connection was lost unexpectedly during method call but 'OutputTray.IsEnabled' has a return value or out params!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\OutputTrayProxy.cs", 529);
bool _isEnabledReturnValue = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

      mConnectionHandler.Free(returnStream);
      System.GC.KeepAlive(this);
      return _isEnabledReturnValue;
    }

  }
}
