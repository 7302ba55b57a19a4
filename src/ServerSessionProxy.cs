using System;
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Requests start with the same 9-byte header (4-byte stub ID, 1-byte module ID, 4-byte
    /// function ID), which is why each method's size starts at 9 before argument sizes are added.
    /// </summary>
    internal class ServerSessionProxy : IServerSession, IProxy
    {

      /// <summary>
      /// Identifies the remote stub and is written first in every request header.
      /// </summary>
      public int StubId { get; }
      /// <summary>
      /// Set once ReleaseReferences starts, so the finalizer does not release a second time.
      /// </summary>
      private bool mDisposed = false;
      private ConnectionHandler mConnectionHandler;
      private readonly IInterfaceBrokers mBrokers;
      /// <summary>
      /// Takes the stub ID assigned on the remote side; the module ID is looked up once here and
      /// reused by every request.
      /// </summary>
      internal ServerSessionProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
      {
         this.StubId = stubId;
         this.mConnectionHandler = connectionHandler;
         this.mBrokers = brokers;
         mModuleId = mConnectionHandler.GetModuleId("systemconfig");
      }

       /// <summary>
       /// Destructor.
       /// If client entity does not call 'ReleaseReferences' (throw exception etc) then we send it.
       /// </summary>
       ~ServerSessionProxy()
      {
         // Exceptions are swallowed because an exception escaping a finalizer would end the
         // process.
         try
         {
            if (!mDisposed)
            {
               ReleaseReferences();
            }
         }
         catch (Exception)
         {
            // Don't throw exception in destructor
         }
      }

      public void ReleaseReferences()
      {
         // Marked before sending, so even if the send throws, the finalizer will not try again.
         mDisposed = true;
         // With no connection there is no stub to notify, but the proxy is still removed from the
         // handler below.
         if (mConnectionHandler.IsConnected)
         {
            // 13 bytes: the 9-byte header plus the 4-byte reference count written last.
            ByteStream data = mConnectionHandler.Allocate(13);
            Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
            ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
            Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION__REMOVE_REF, mConnectionHandler);
            // Sends the whole accumulated count so the stub subtracts every reference this proxy
            // stands for at once; a proxy created with 1 and increased twice sends 3.
            Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, mReferenceCount, mConnectionHandler);
            ByteStream rcvStream = mConnectionHandler.Send(data, true);
            mConnectionHandler.Free(rcvStream);
         }
         // Runs whether or not a message was sent, so the handler drops this proxy for the stub ID
         // in both cases.
         mConnectionHandler.RemoveProxy(StubId);
      }

      /// <summary>
      /// Starts at 1 for the reference that created the proxy, matching the stub's own initial
      /// count of 1.
      /// </summary>
      private int mReferenceCount = 1;
      /// <summary>
      /// Module number the connection handler gives for "systemconfig", sent as one byte in every
      /// request header.
      /// </summary>
      private byte mModuleId;

      public void IncreaseReferenceCount()
      {
                           // Locked so that concurrent increments are not lost.
                           lock (this)
         {
            mReferenceCount++;
         }
      }



		public void SubscribeToEngineChanges( IEngineConfigClient client )
      {
         int size = 9; // Stub ID, module ID and function ID
         // The subscriber argument adds whatever EngineConfigClientMarshaller.SizeOf reports to
         // the 9-byte header before the buffer is allocated.
         size += EngineConfigClientMarshaller.SizeOf( client );
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_SUBSCRIBE_TO_ENGINE_CHANGES, mConnectionHandler);
         EngineConfigClientMarshaller.Encode( data.Writer, client, mConnectionHandler, mBrokers);
         // The reply carries no value for this method and is only freed.
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         mConnectionHandler.Free(rcvStream);
         // Keeps the client object reachable until the server has replied, so it cannot be
         // collected while the request that refers to it is in flight.
         GC.KeepAlive( client );
         // Keeps this proxy reachable until after the reply; otherwise the finalizer could run
         // ReleaseReferences and release the remote stub while the call is still using it.
         GC.KeepAlive(this);
      }
      public void SubscribeToControllerChanges( IControllerConfigClient client )
      {
         int size = 9; // Stub ID, module ID and function ID
         // Same layout as SubscribeToEngineChanges, with the controller client's encoded size
         // added to the 9-byte header.
         size += ControllerConfigClientMarshaller.SizeOf( client );
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_SUBSCRIBE_TO_CONTROLLER_CHANGES, mConnectionHandler);
         ControllerConfigClientMarshaller.Encode( data.Writer, client, mConnectionHandler, mBrokers);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         mConnectionHandler.Free(rcvStream);
         // Same reason as in SubscribeToEngineChanges: the client and this proxy must outlive the
         // round trip.
         GC.KeepAlive( client );
         GC.KeepAlive(this);
      }
      public void UnregisterClient()
      {
         // Sends only the header, with no arguments and no return value.
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_UNREGISTER_CLIENT, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
      }
      public Ixvera.IFace.Systemconfig.MriInfo GetMriInfo( string mri )
      {
         int size = 9; // Stub ID, module ID and function ID
         // The string's encoded size, as given by StringMarshaller.SizeOf, is added to the header
         // size.
         size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf( mri );
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_MRI_INFO, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.StringMarshaller.Encode( data.Writer, mri, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         // A null reply means the connection dropped; a method with a return value cannot continue
         // without one, so this is asserted before decoding.
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetMriInfo' has a return value or out params!");
         // MriInfo is decoded without the brokers argument, unlike the interface-typed results
         // below.
         Ixvera.IFace.Systemconfig.MriInfo retVal = Ixvera.IFace.Systemconfig.MriInfoMarshaller.Decode( rcvStream.Reader, mConnectionHandler);
         // The reply buffer is freed only after decoding, since the decoder reads from it.
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      public Ixvera.IFace.Systemconfig.IEngineConfigSpec UpdateEngineConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_UPDATE_ENGINE_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.UpdateEngineConfiguration' has a return value or out params!");
         Ixvera.IFace.Systemconfig.IEngineConfigSpec retVal = Ixvera.IFace.Systemconfig.EngineConfigSpecMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         // Freed after decoding for the same reason: the marshaller reads the stub ID from this
         // buffer.
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      /// <summary>
      /// Like the other getters here, it sends only the header and reads an interface reference
      /// back, so the result is a proxy rather than a local object.
      /// </summary>
      public Ixvera.IFace.Systemconfig.IPrinterConfig GetPrinterConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_PRINTER_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetPrinterConfiguration' has a return value or out params!");
         // PrinterConfigMarshaller.Decode reads a 4-byte stub ID and, on the client side, returns
         // an existing or newly made proxy for it.
         Ixvera.IFace.Systemconfig.IPrinterConfig retVal = Ixvera.IFace.Systemconfig.PrinterConfigMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      public Ixvera.IFace.Systemconfig.IScannerConfig GetScannerConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_SCANNER_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetScannerConfiguration' has a return value or out params!");
         Ixvera.IFace.Systemconfig.IScannerConfig retVal = Ixvera.IFace.Systemconfig.ScannerConfigMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      public Ixvera.IFace.Systemconfig.IControllerConfig GetControllerConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_CONTROLLER_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetControllerConfiguration' has a return value or out params!");
         Ixvera.IFace.Systemconfig.IControllerConfig retVal = Ixvera.IFace.Systemconfig.ControllerConfigMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      public Ixvera.IFace.Systemconfig.ILicenseConfig GetLicenseConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_LICENSE_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetLicenseConfiguration' has a return value or out params!");
         Ixvera.IFace.Systemconfig.ILicenseConfig retVal = Ixvera.IFace.Systemconfig.LicenseConfigMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      public Ixvera.IFace.Systemconfig.IPocConfig GetPocConfiguration(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_GET_POC_CONFIGURATION, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.GetPocConfiguration' has a return value or out params!");
         Ixvera.IFace.Systemconfig.IPocConfig retVal = Ixvera.IFace.Systemconfig.PocConfigMarshaller.Decode( rcvStream.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }


      /// <summary>
      /// Sends the header only; the reply is a plain bool rather than a reference.
      /// </summary>
      public bool IsSystemVirtual(  )
      {
         int size = 9; // Stub ID, module ID and function ID
         ByteStream data = mConnectionHandler.Allocate(size);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, StubId, mConnectionHandler);
         ByteMarshaller.Encode(data.Writer, mModuleId, mConnectionHandler);
         Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(data.Writer, (int)FunctionID.SERVERSESSION_IS_SYSTEM_VIRTUAL, mConnectionHandler);
         ByteStream rcvStream = mConnectionHandler.Send(data, true);
         Dus.Assert(rcvStream != null, "The connection was lost unexpectedly during method call but 'ServerSession.IsSystemVirtual' has a return value or out params!");
         // The reply holds just the encoded bool.
         bool retVal = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode( rcvStream.Reader, mConnectionHandler);
         mConnectionHandler.Free(rcvStream);
         GC.KeepAlive(this);
         return retVal;
      }

   }
}
