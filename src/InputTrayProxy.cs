namespace Ixvera.IFace.Systemconfig
{
	///
	/// This is the client proxy for the IInputTray object.
	/// 
	/// The proxy object should NOT contain any logic, it should solely be responsible for marshalling/unmarshalling method calls and
	/// sending those calls to the appropriate service. From the clients perspective, the calls are happening on the service object.
	/// 
	internal class InputTrayProxy : IInputTray, Ixvera.Proglibs.Ipc2.IProxy
	{
		/// <summary>
		/// Set only by ReleaseReferences; the finalizer checks it, so a proxy released explicitly
		/// does not send a second remove-ref message when it is collected.
		/// </summary>
		private bool mDisposed = false;				// only release resources once
		/// <summary>
		/// Every call goes through this one handler: it allocates and frees the message buffers,
		/// sends requests, resolves the module id and keeps the proxy registry that
		/// ReleaseReferences leaves.
		/// </summary>
		private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;		// the connection through which to send messages
		/// <summary>
		/// Not used by the plain int, bool and string decoders; only the module, media-kind list
		/// and media-capability decoders take it.
		/// </summary>
		private readonly IInterfaceBrokers mBrokers; // The service brokers.
		/// <summary>
		/// Resolved once in the constructor and written as the second field of every request, right
		/// after StubId.
		/// </summary>
		private byte mModuleId;				// the id of the module in which the stub is located

		/// <summary>
		/// Get-only, so it is fixed by the constructor; it is the first field of every request and
		/// the key passed to RemoveProxy.
		/// </summary>
		public int StubId {
			get;
		}

		/// <summary>
		/// Starts at one for the reference the constructor represents; ReleaseReferences sends the
		/// current value rather than one, so the service can drop all references held by this proxy
		/// in a single message.
		/// </summary>
		private int mReferenceCount = 1;

		///
		/// C'tor.
		/// 
		internal InputTrayProxy(int stubId, Ixvera.Proglibs.Ipc2.ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
		{
			// The assignments must come before the module lookup, because GetModuleId is called on
			// mConnectionHandler, which would still be null if the order were swapped.
			StubId 				= stubId;
			mConnectionHandler   = connectionHandler;
			mBrokers			 = brokers;

			// The lookup is done once by name; if the handler cannot resolve it, the proxy still
			// uses whatever byte comes back for every request it builds.
			mModuleId = mConnectionHandler.GetModuleId("systemconfig");
		}

		///
		/// D'tor.
		/// 
		~InputTrayProxy()
		{
			// An exception escaping a finalizer ends the process in .NET, so any failure while
			// sending the release message from the finalizer thread is swallowed here.
			try
			{
				// Skips the release when ReleaseReferences already ran, so the service does not
				// see the reference count subtracted twice.
				if (!mDisposed)
				{
					ReleaseReferences();
				}
			}
			catch (System.Exception)
			{
			}
		}

		///
		/// Releasing resources if there are any, if not the ReleaseReferences should be empty.
		/// 
		public void ReleaseReferences()
		{
			// The flag is set before any messaging, so even if the send below throws, the
			// finalizer will not try the release again.
			mDisposed = true;

			// With no live connection there is nobody to tell, so the message is skipped; the
			// local unregistration below still happens.
			if (mConnectionHandler.IsConnected)
			{
				// This request carries one more int than the getters' header, the reference count
				// written last, so it is allocated larger than their nine.
				var byteStream_in = mConnectionHandler.Allocate(13);
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
				Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
				// The remove-ref function number tells the service to drop references instead of
				// running a tray query.
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY__REMOVE_REF, mConnectionHandler);
				// For example, if IncreaseReferenceCount ran twice after construction, the count
				// is 3, and the service is told to drop three references in one message.
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, mReferenceCount, mConnectionHandler);
				// A reply is requested so the release finishes on the service side before the
				// proxy unregisters, but its content is freed here without being read.
				var byteStream_out = mConnectionHandler.Send(byteStream_in, true);
				mConnectionHandler.Free(byteStream_out);
			}

			// Runs whether or not the message was sent, so the handler forgets this stub id even
			// on a dropped connection.
			mConnectionHandler.RemoveProxy(StubId);
		}

		public void IncreaseReferenceCount()
		{
			// Locking serializes increments from several threads; without it two concurrent calls
			// could both read 1 and both write 2, losing a reference that ReleaseReferences would
			// then fail to report.
			lock (this)
			{
				mReferenceCount++;
			}
		}

		///
		/// Calling remote method InputTray::GetName
		/// 
		public System.String GetName()
		{ 
			// None of the tray queries take arguments, so every getter sends only the header (stub
			// id, module id, function number) and uses this same size.
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			// The stub id picks the target object on the service side and the module id routes the
			// message; the service reads them in this order, so it must not change.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The function number selects the remote method and must match the service's
			// numbering.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_NAME, mConnectionHandler);

			// Passing true makes the handler wait for and return the reply; the result is read
			// from that returned stream, not from byteStream_in.
			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			// A null reply means the connection dropped mid-call; the assert is the only check
			// before the reply is dereferenced on the next line.
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetName' has a return value or out params!");

			// The reply holds just the marshalled string, so a single decode consumes it.
			var result = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			// The reply buffer goes back to the handler only after decoding, because the result is
			// read straight from its Reader.
			mConnectionHandler.Free(byteStream_out);
			// Keeps the proxy reachable until the call ends; otherwise the collector could
			// finalize it during the call, and the finalizer would send a remove-ref and
			// unregister the stub while this request still relies on it.
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetPsName
		/// 
		public System.String GetPsName()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Identical header to GetName except the function number, which alone decides which
			// remote method runs.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_PS_NAME, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetPsName' has a return value or out params!");

			// Freed and kept alive in the same order as the other getters.
			var result = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetJdfName
		/// 
		public System.String GetJdfName()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The service answers this function number with a single string, decoded just as for
			// GetName.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_JDF_NAME, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetJdfName' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetPresentationName
		/// 
		public System.String GetPresentationName()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Same request shape; only the function number differs from the other string getters.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_PRESENTATION_NAME, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetPresentationName' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetTrayNumber
		/// 
		public System.Int32 GetTrayNumber()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The tray number request differs from the string getters only in the function number.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_TRAY_NUMBER, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetTrayNumber' has a return value or out params!");

			// Decoded as an int, so the service side must write an int for this function number; a
			// type mismatch would misread the reply.
			var result = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetTrayPresentationNumber
		/// 
		public System.Int32 GetTrayPresentationNumber()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// This function number is distinct from the tray-number one just above, so the two
			// requests reach different remote methods.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_TRAY_PRESENTATION_NUMBER, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetTrayPresentationNumber' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetMri
		/// 
		public System.String GetMri()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Same nine-byte request; the reply is a single string.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_MRI, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetMri' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetModule
		/// 
		public IModule GetModule()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The request is built like the others, but the reply carries an interface reference
			// instead of a plain value.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_MODULE, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetModule' has a return value or out params!");

			// ModuleMarshaller also receives mBrokers, which the value decoders do not, as it
			// turns the reply into an IModule object.
			var result = ModuleMarshaller.Decode(byteStream_out.Reader, mConnectionHandler, mBrokers);

			// The decoded IModule is returned after the buffer is freed, so it has to be fully
			// decoded by this point.
			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetMaxSheets
		/// 
		public System.Int32 GetMaxSheets()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_MAX_SHEETS, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetMaxSheets' has a return value or out params!");

			// A single int, read the same way as the tray numbers.
			var result = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetSupportedSheetDimensions
		/// 
		public void GetSupportedSheetDimensions(out System.Int32 minX, out System.Int32 maxX, out System.Int32 minZ, out System.Int32 maxZ)
		{ 
			// The four dimensions come back as out parameters, yet the request is still just the
			// header with no arguments.
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_SUPPORTED_SHEET_DIMENSIONS, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			// The assert message mentions out params because this method has no return value;
			// without a reply the out parameters below would have no source.
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetSupportedSheetDimensions' has a return value or out params!");

			// The four ints are read in sequence from one reply, so the order minX, maxX, minZ,
			// maxZ must match the order the service writes them; swapping two lines would silently
			// swap the values.
			minX = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);
			maxX = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);
			minZ = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);
			maxZ = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			// Kept alive even though nothing is returned, for the same reason as in the value
			// getters.
			System.GC.KeepAlive(this);
		}

		///
		/// Calling remote method InputTray::IsAlwaysOpenTray
		/// 
		public System.Boolean IsAlwaysOpenTray()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_IS_ALWAYS_OPEN_TRAY, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.IsAlwaysOpenTray' has a return value or out params!");

			// Bool flags all use BoolMarshaller and read exactly one value from the reply.
			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::IsInsertTray
		/// 
		public System.Boolean IsInsertTray()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Same header as IsAlwaysOpenTray; only the function number differs.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_IS_INSERT_TRAY, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.IsInsertTray' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::IsDuoTray
		/// 
		public System.Boolean IsDuoTray()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The duo-tray flag is fetched fresh on every call, since the proxy keeps no cached
			// state.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_IS_DUO_TRAY, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.IsDuoTray' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetSupportedPaperWeights
		/// 
		public void GetSupportedPaperWeights(out System.Int32 minWeight, out System.Int32 maxWeight)
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Two out parameters, one request, one reply.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_SUPPORTED_PAPER_WEIGHTS, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetSupportedPaperWeights' has a return value or out params!");

			// The minimum is read first and the maximum second; the service must write them in
			// that order.
			minWeight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);
			maxWeight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
		}

		///
		/// Calling remote method InputTray::GetSupportedInputs
		/// 
		public System.Collections.Generic.List<MediaKind> GetSupportedInputs()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// The request stays the nine-byte header; the list size lives only in the reply.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_SUPPORTED_INPUTS, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetSupportedInputs' has a return value or out params!");

			// The list decoder reads the whole collection from the reply in one call and takes
			// mBrokers like the other non-primitive decoders.
			var result = MediaKindListMarshaller.Decode(byteStream_out.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::IsPresent
		/// 
		public System.Boolean IsPresent()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Each call asks the service again, so consecutive calls can return different results
			// if the tray changes in between.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_IS_PRESENT, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.IsPresent' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::IsEnabled
		/// 
		public System.Boolean IsEnabled()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Same pattern as IsPresent with its own function number.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_IS_ENABLED, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.IsEnabled' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::HasHeightSensor
		/// 
		public System.Boolean HasHeightSensor()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// One bool per reply, decoded and then the buffer freed.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_HAS_HEIGHT_SENSOR, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.HasHeightSensor' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::HasEmptySensor
		/// 
		public System.Boolean HasEmptySensor()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Built exactly like HasHeightSensor except for the function number.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_HAS_EMPTY_SENSOR, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.HasEmptySensor' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::CanBeOpenedViaSoftware
		/// 
		public System.Boolean CanBeOpenedViaSoftware()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// This query only reads a flag; it sends no command to open the tray.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_CAN_BE_OPENED_VIA_SOFTWARE, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.CanBeOpenedViaSoftware' has a return value or out params!");

			var result = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(byteStream_out.Reader, mConnectionHandler);

			mConnectionHandler.Free(byteStream_out);
			System.GC.KeepAlive(this);
			return result;
		}

		///
		/// Calling remote method InputTray::GetMediaCapabilities
		/// 
		public System.Collections.Generic.List<InputTrayMediaCapability> GetMediaCapabilities()
		{ 
			int inSize = 9 /* functionReference */;
			var byteStream_in = mConnectionHandler.Allocate(inSize);
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, StubId, mConnectionHandler);
			Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(byteStream_in.Writer, mModuleId, mConnectionHandler);
			// Last of the getters; the header is written in the same stub id, module id, function
			// number order.
			Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(byteStream_in.Writer, (int)FunctionID.INPUTTRAY_GET_MEDIA_CAPABILITIES, mConnectionHandler);

			var byteStream_out = mConnectionHandler.Send(byteStream_in, /* expectResult */ true);
			Ixvera.Proglibs.Dus.Dus.Assert(byteStream_out != null, "The connection was lost unexpectedly during method call but 'InputTray.GetMediaCapabilities' has a return value or out params!");

			// Capabilities come back as a list decoded by their own marshaller, which also
			// receives mBrokers.
			var result = InputTrayMediaCapabilitiesMarshaller.Decode(byteStream_out.Reader, mConnectionHandler, mBrokers);

			mConnectionHandler.Free(byteStream_out);
			// Keeps the proxy alive until the decoded list is ready to return.
			System.GC.KeepAlive(this);
			return result;
		}
	}
}
