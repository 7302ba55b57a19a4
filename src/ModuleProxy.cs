using System;
using System.Collections.Generic;
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;





namespace Ixvera.IFace.Systemconfig
{
	/// <summary>
	/// Client proxy for a remote Module object. Every call writes the same header (StubId, then the
	/// module id byte, then a function id), sends it with Send(..., true), decodes any result from
	/// the returned stream and then frees that stream. The remote side selects the target object by
	/// StubId and the function by the function id.
	/// </summary>
	internal class ModuleProxy : IModule, IProxy
	{
		/// <summary>
		/// Return the stubid that is used for the current interface.
		/// </summary>
		public int StubId { get; }

		/// <summary>
		/// Starts at 1 because creating this proxy already stands for one remote reference.
		/// IncreaseReferenceCount adds one each time the same interface is handed back again.
		/// ReleaseReferences sends the total, so the remote side can drop every reference this
		/// proxy holds in a single message.
		/// </summary>
		private int mReferenceCount = 1;

		/// <summary>
		/// Set by ReleaseReferences so the finalizer does not release the same references a second
		/// time after an explicit release.
		/// </summary>
		private bool mDisposed = false;

		private ConnectionHandler mConnectionHandler = null;

		private readonly IInterfaceBrokers mBrokers;

		/// <summary>
		/// Resolved once in the constructor from the name "systemconfig". It is written as a single
		/// byte right after StubId in every message.
		/// </summary>
		private byte mModuleId;

		internal ModuleProxy( int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers )
		{
			StubId             = stubId;
			mConnectionHandler = connectionHandler;
			mBrokers           = brokers;
			// The handler must already know the "systemconfig" module at this point, because each
			// later message carries this id.
			mModuleId          = mConnectionHandler.GetModuleId( "systemconfig" );
		}

		/// <summary>
		/// Finalizer safety net for proxies that were never released explicitly. The remote
		/// references are still returned and the stub id is still unregistered.
		/// </summary>
		~ModuleProxy()
		{
			// Every exception is swallowed here. An exception that escapes a finalizer terminates
			// a .NET Framework process, and the connection may already be half torn down by the
			// time the finalizer runs.
			try
			{
				if( !mDisposed )
				{
					ReleaseReferences();
				}
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Returns all references this proxy holds to the remote side, then unregisters the proxy.
		/// It can be called explicitly or from the finalizer.
		/// </summary>
		public void ReleaseReferences()
		{
			// Marked first, before any remote work. If the send below throws, the finalizer still
			// will not try the release again.
			mDisposed = true;

			// The module might have been unloaded while the interface brokers are unloaded before that however.
			if ( mConnectionHandler.IsConnected )
			{
				// 13 bytes is the 9-byte header (4 for StubId, 1 for the module id, 4 for the
				// function id) plus 4 bytes for the reference count.
				ByteStream byteStream = mConnectionHandler.Allocate( 13 );
				IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
				ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
				// Function id. Identifies the function to call.
				IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE__REMOVE_REF, mConnectionHandler );
				// Sends the accumulated count, not 1, so every IncreaseReferenceCount is matched
				// on the remote side.
				IntMarshaller.Encode( byteStream.Writer, mReferenceCount, mConnectionHandler );

				// The call waits for the reply even though nothing is decoded from it, so the
				// remote release has finished before the proxy is removed. The reply buffer is
				// freed at once.
				ByteStream returnStream = mConnectionHandler.Send(byteStream, true);
				// Deallocate the return ByteStream
				mConnectionHandler.Free(returnStream);
			}

			// Unregister this interface proxy within the connection handler, so that we'll not interfere
			// with a new interface stub that re-uses this interface proxy's id.
			mConnectionHandler.RemoveProxy(StubId);
		}

		/// <summary>
		/// This function is called when an interface gets returned as a parameter, but this 
		/// proyx is not the one that got returned.
		/// </summary>
		public void IncreaseReferenceCount()
		{
			// The count can be raised from several threads when the same interface comes back from
			// concurrent calls.
			lock ( this )
			{
				mReferenceCount++;
			}
		}


		/// <summary>
		/// Identify specific module types
		/// </summary>
		/// 
		public ModuleType GetModuleType() 
		{
    		// 9 bytes cover the header: the 4-byte StubId, the 1-byte module id and the 4-byte
    		// function id. Calls with no arguments need nothing more.
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MODULE_TYPE, mConnectionHandler );
			// Blocks until the reply arrives. A null result means the connection dropped during
			// the call.
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			// Checked before decoding. Calling Decode on a null stream would otherwise fail with a
			// less meaningful error. Methods with no result skip this check.
			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetModuleType' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 93, "GetModuleType" );
			// The value must be decoded before Free below, because the reader belongs to the
			// returned buffer.
			ModuleType cSharpRetVal = ModuleTypeMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			// Keeps this proxy reachable until the call has completed. Without it, the garbage
			// collector could finalize the proxy once its last field was read. ReleaseReferences
			// would then unregister the stub id in the middle of the call.
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Get the name as defined at compile-time.
		/// </summary>
		public string GetModuleName() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MODULE_NAME, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetModuleName' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 112, "GetModuleName" );
			string cSharpRetVal = StringMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Get the name as defined in the model file.
		/// </summary>
		public string GetPresentationName() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_PRESENTATION_NAME, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetPresentationName' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 131, "GetPresentationName" );
			string cSharpRetVal = StringMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Get the name as defined in the model file.
		/// </summary>
		public string GetShortPresentationName() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_SHORT_PRESENTATION_NAME, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetShortPresentationName' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 150, "GetShortPresentationName" );
			string cSharpRetVal = StringMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}


		/// <summary>
		/// Same call pattern.
		/// </summary>
		public string GetMri() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MRI, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetMri' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 169, "GetMri" );
			string cSharpRetVal = StringMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}


		public ModulePosition GetModulePosition() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MODULE_POSITION, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetModulePosition' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 188, "GetModulePosition" );
			ModulePosition cSharpRetVal = ModulePositionMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Returns another module as an interface. The brokers are passed to the decoder so it can
		/// create or reuse a proxy for the returned reference. If that proxy already exists, its
		/// reference count is raised instead.
		/// </summary>
		public IModule GetReferenceModule() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_REFERENCE_MODULE, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetReferenceModule' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 207, "GetReferenceModule" );
			// The decoder may return an existing proxy whose count has been increased. That
			// increase is only given back when that proxy's ReleaseReferences runs.
			IModule cSharpRetVal = ModuleMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Each element of the list is an interface reference and gets its own proxy through the
		/// brokers.
		/// </summary>
		public List<IInputTray> GetInputTrays() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_INPUT_TRAYS, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetInputTrays' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 226, "GetInputTrays" );
			List<IInputTray> cSharpRetVal = InputTraysMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Extended interface for paper handling
		/// </summary>
		public List<IOutputTray> GetOutputTrays() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_OUTPUT_TRAYS, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetOutputTrays' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 245, "GetOutputTrays" );
			List<IOutputTray> cSharpRetVal = OutputTraysMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Same list pattern as the trays.
		/// </summary>
		public List<IWasteBin> GetWasteBins() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_WASTE_BINS, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetWasteBins' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 264, "GetWasteBins" );
			List<IWasteBin> cSharpRetVal = WasteBinsMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Check if module is removable
		/// </summary>
		public bool IsPresent() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_IS_PRESENT, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.IsPresent' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 283, "IsPresent" );
			bool cSharpRetVal = BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Sets modules serial number
		/// </summary>
		public void SetSerialNumber(int  serial) 
		{
    		int msgLength = 9;

			// The argument length is added to the header length. For example, 9 + 4 = 13 bytes
			// when an int encodes to 4 bytes.
			msgLength += IntMarshaller.SizeOf(  serial );

			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_SET_SERIAL_NUMBER, mConnectionHandler );
			// The arguments follow the header in declaration order. The remote side reads them in
			// that same order.
			IntMarshaller.Encode( byteStream.Writer, serial, mConnectionHandler );
			// There is no result, but the call still waits for the reply, so the value has been
			// set on the remote side when this method returns.
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);
			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Gets modules serial number
		/// </summary>
		public int GetSerialNumber() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_SERIAL_NUMBER, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetSerialNumber' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 320, "GetSerialNumber" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Sets modules short serial number
		/// </summary>
		public void SetCiNumber(int  ci) 
		{
    		int msgLength = 9;

			// Same sizing as SetSerialNumber: the header plus one int argument.
			msgLength += IntMarshaller.SizeOf(  ci );

			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_SET_CI_NUMBER, mConnectionHandler );
			IntMarshaller.Encode( byteStream.Writer, ci, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);
			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Gets modules short serial number
		/// </summary>
		public int GetCiNumber() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_CI_NUMBER, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetCiNumber' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 357, "GetCiNumber" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Returns if module has high volume mode and special requirements capabilities.
		/// </summary>
		public bool HasHighVolumeModeCapability() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_HAS_HIGH_VOLUME_MODE_CAPABILITY, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.HasHighVolumeModeCapability' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 376, "HasHighVolumeModeCapability" );
			bool cSharpRetVal = BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Consumables and finishing actions are decoded with the brokers as well, because their
		/// marshallers take them in the same way as the interface lists.
		/// </summary>
		public List<Consumable> GetConsumables() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_CONSUMABLES, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetConsumables' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 395, "GetConsumables" );
			List<Consumable> cSharpRetVal = ConsumablesMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		public List<FinishingAction> GetFinishingActions() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_FINISHING_ACTIONS, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetFinishingActions' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 414, "GetFinishingActions" );
			List<FinishingAction> cSharpRetVal = FinishingActionsMarshaller.Decode(returnStream.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// For setting a custom device name.
		/// </summary>
		public bool HasConfigurableName() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_HAS_CONFIGURABLE_NAME, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.HasConfigurableName' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 433, "HasConfigurableName" );
			bool cSharpRetVal = BoolMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Defines module dimension
		/// </summary>
		public int GetMinX() 
		{
    		// The dimension getters below differ only in their function id. Each id
    		// must stay paired with its method name on the remote side.
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MIN_X, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetMinX' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 452, "GetMinX" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Returns the maximum x dimension of all configurations
		/// </summary>
		public int GetMaxX() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MAX_X, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetMaxX' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 471, "GetMaxX" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Returns the minimum z dimension of all configurations
		/// </summary>
		public int GetMinZ() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MIN_Z, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetMinZ' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 490, "GetMinZ" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
		/// <summary>
		/// Returns the maximum z dimension of all configurations
		/// </summary>
		public int GetMaxZ() 
		{
    		int msgLength = 9;


			ByteStream byteStream = mConnectionHandler.Allocate( msgLength );
			IntMarshaller.Encode( byteStream.Writer, StubId, mConnectionHandler );
			ByteMarshaller.Encode( byteStream.Writer, mModuleId, mConnectionHandler );
			// Function id. Identifies the function to call.
			IntMarshaller.Encode( byteStream.Writer, (int)FunctionID.MODULE_GET_MAX_Z, mConnectionHandler );
			ByteStream returnStream = mConnectionHandler.Send(byteStream, true);

			Dus.Assert( returnStream != null, "The connection was lost unexpectedly during method call but 'Module.GetMaxZ' has a return value or out params!", "DUS", "C:\\agent01\\_work\\5\\b\\Release_x64\\interfaces\\InterMediates\\systemconfig.ifcodegen\\generated\\cs2\\systemconfig\\csharp2\\src\\ModuleProxy.cs", 509, "GetMaxZ" );
			int cSharpRetVal = IntMarshaller.Decode(returnStream.Reader, mConnectionHandler);

			mConnectionHandler.Free(returnStream);
			GC.KeepAlive(this);
			return cSharpRetVal;
		}
	}
}
