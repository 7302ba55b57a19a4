/*
 * Server-side dispatcher for remote server session calls. Receive reads the function ID of each
 * incoming request, decodes the arguments and frees the request buffer. It then calls the local
 * IServerSession instance and builds a reply buffer holding the encoded result. Interface-typed
 * arguments and results go through their marshallers, which map between stub IDs and objects using
 * the brokers. A reference count starting at 1 tracks remote references; REMOVE_REF requests lower
 * it through the connection handler.
 */
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Object stub for the interface 'serverSession'
    /// </summary>
    internal class ServerSessionStub : IStub
    {
        /// <summary>
        /// key and id come from the connection handler's stub registration; id is the number
        /// written on the wire for this object.
        /// </summary>
        internal ServerSessionStub(
            object key,
            int id,
            ConnectionHandler ch,
            IInterfaceBrokers brokers,
            IServerSession instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }

        /// <summary>
        /// The local object that every decoded call is forwarded to.
        /// </summary>
        internal IServerSession Instance { get; }
        /// <summary>
        /// Returns true for every method ID.
        /// </summary>
        public bool LogCall(int methodId)
        {
            return true;
        }
        
        public int Id { get; }

        public object Key { get; }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream retVal = null;
            // Reading starts at the module ID byte, so the stream must already be past the stub ID
            // the proxy writes first; the module byte is read only to advance, and its value is
            // not checked.
            ByteMarshaller.Decode(data.Reader, ch);
        int functionIdInt  = IntMarshaller.Decode(data.Reader, ch);
            // An unknown value still casts without error and ends up in the default case.
            FunctionID functionId = (FunctionID)functionIdInt;
            switch ( functionId )
            {
            case FunctionID.SERVERSESSION__REMOVE_REF:
                {
                // The count the proxy has accumulated, for example 3 if it was created once and
                // increased twice.
                int amount = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data.Reader, ch);
                    // Goes through the connection handler rather than changing mReferenceCount
                    // directly.
                    DecreaseReferenceCountLocked(amount);
                    // Even with nothing to return, a zero-length reply buffer is built.
                    retVal = ch.Allocate(0);
                    ch.Free(data);
                    break;
                }
            case FunctionID.SERVERSESSION_SUBSCRIBE_TO_ENGINE_CHANGES:
                {
                    // Resolves the client reference that the proxy encoded into an object on this
                    // side.
                    Ixvera.IFace.Systemconfig.IEngineConfigClient client = Ixvera.IFace.Systemconfig.EngineConfigClientMarshaller.Decode(data.Reader, ch, mBrokers);
                    // The request buffer is freed as soon as all arguments are decoded and before
                    // the instance is called; nothing reads data after this point.
                    ch.Free(data);
                    Instance.SubscribeToEngineChanges(client);
                    int returnValueSize = 0;
                    retVal = ch.Allocate(returnValueSize);
                    break;
                }
            case FunctionID.SERVERSESSION_SUBSCRIBE_TO_CONTROLLER_CHANGES:
                {
                    Ixvera.IFace.Systemconfig.IControllerConfigClient client = Ixvera.IFace.Systemconfig.ControllerConfigClientMarshaller.Decode(data.Reader, ch, mBrokers);
                    ch.Free(data);
                    Instance.SubscribeToControllerChanges(client);
                    int returnValueSize = 0;
                    retVal = ch.Allocate(returnValueSize);
                    break;
                }
            case FunctionID.SERVERSESSION_UNREGISTER_CLIENT:
                {
                    ch.Free(data);
                    Instance.UnregisterClient();
                    int returnValueSize = 0;
                    retVal = ch.Allocate(returnValueSize);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_MRI_INFO:
                {
                    // The string is the only argument and must be read before data is freed below.
                    string mri = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data.Reader, ch);
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.MriInfo retValue = Instance.GetMriInfo( mri );
                    int returnValueSize = 0;
                    // The reply is sized from the actual result before allocation, then encoded
                    // into exactly that buffer.
                    returnValueSize += Ixvera.IFace.Systemconfig.MriInfoMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.MriInfoMarshaller.Encode(retVal.Writer, retValue, ch);
                    break;
                }
            case FunctionID.SERVERSESSION_UPDATE_ENGINE_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.IEngineConfigSpec retValue = Instance.UpdateEngineConfiguration(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.IFace.Systemconfig.EngineConfigSpecMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.EngineConfigSpecMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_PRINTER_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.IPrinterConfig retValue = Instance.GetPrinterConfiguration(  );
                    int returnValueSize = 0;
                    // PrinterConfigMarshaller.SizeOf gives 4; on the server side, Encode registers
                    // or reuses a stub for the returned object and writes its ID.
                    returnValueSize += Ixvera.IFace.Systemconfig.PrinterConfigMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.PrinterConfigMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_SCANNER_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.IScannerConfig retValue = Instance.GetScannerConfiguration(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.IFace.Systemconfig.ScannerConfigMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.ScannerConfigMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_CONTROLLER_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.IControllerConfig retValue = Instance.GetControllerConfiguration(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.IFace.Systemconfig.ControllerConfigMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.ControllerConfigMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_LICENSE_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.ILicenseConfig retValue = Instance.GetLicenseConfiguration(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.IFace.Systemconfig.LicenseConfigMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.LicenseConfigMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_GET_POC_CONFIGURATION:
                {
                    ch.Free(data);
                    Ixvera.IFace.Systemconfig.IPocConfig retValue = Instance.GetPocConfiguration(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.IFace.Systemconfig.PocConfigMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.IFace.Systemconfig.PocConfigMarshaller.Encode(retVal.Writer, retValue, ch, mBrokers);
                    break;
                }
            case FunctionID.SERVERSESSION_IS_SYSTEM_VIRTUAL:
                {
                    ch.Free(data);
                    bool retValue = Instance.IsSystemVirtual(  );
                    int returnValueSize = 0;
                    returnValueSize += Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf( retValue );
                    retVal = ch.Allocate(returnValueSize);
                    Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(retVal.Writer, retValue, ch);
                    break;
                }
            // Reached for any function ID this interface does not define; the request is still
            // freed before Dus.Fatal reports the number.
            default:
                {
                    ch.Free(data);
                    Dus.Fatal("Unsupported method: " + functionIdInt);
                    break;
                }
            } // switch
                  // Null only when the default case was taken; every other case allocates a reply.
                  return retVal;
              }



     /// <summary>
     /// Adds one reference to the count that REMOVE_REF amounts are later subtracted from.
     /// </summary>
     public void IncreaseReferenceCount()
     {
          mReferenceCount++;
     }

      /// <summary>
      /// Subtracts the amount a proxy reported and returns what remains; for example, 3 - 3 gives
      /// 0, meaning no counted references are left.
      /// </summary>
      public int DecreaseReferenceCount( int amount )
      {
         mReferenceCount -= amount;
         // A proxy reporting more references than were counted here trips this assertion.
         Dus.Assert(mReferenceCount >= 0, "Negative reference count");
         return mReferenceCount;
      }

      private void DecreaseReferenceCountLocked( int amount )
      {
         // Passes the stub, the amount and the interface type to the connection handler; the count
         // is not changed in this method itself.
         mConnection.DecreaseStubReferenceCount(this, amount, typeof(IServerSession));
      }

      private readonly byte mModuleId;
      private readonly ConnectionHandler mConnection;
      private readonly IInterfaceBrokers mBrokers;
      /// <summary>
      /// Keeps track of the number of times this object has been remote constructed.
      /// </summary>
      private int mReferenceCount = 1;
   }
} // Namespace
