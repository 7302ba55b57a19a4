/*
 * Dispatches IEngineConfigSpec calls on the server side. Receive reads the module byte and the
 * function id, decodes the arguments in the order the proxy wrote them, calls the wrapped Instance
 * and returns a reply buffer. Setter calls reply with an empty buffer, and Commit encodes its
 * CommitResult into the reply. A remove-reference message lowers the stub's count by the amount
 * the proxy sends.
 */
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class EngineConfigSpecStub : IStub
    {
        /// <summary>
        /// The server object that calls are forwarded to; only the constructor sets it.
        /// </summary>
        internal IEngineConfigSpec Instance
        {
            get;
            private set;
        }

        public bool LogCall( int methodId )
        {
            // The answer is the same for every method id.
            return true; // log everything
        }

        public ByteStream Receive( Ixvera.Proglibs.Ipc2.ByteStream data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch )
        {
            ByteStream result = null;
            // The module byte is read so the reader reaches the method id; its value is not
            // checked here, and the stub id written ahead of it is not read in this method.
            byte moduleId = ByteMarshaller.Decode( data.Reader, ch );
            int methodId = IntMarshaller.Decode( data.Reader, ch );
            switch ( (FunctionID)methodId )
            {
                case FunctionID.ENGINECONFIGSPEC__REMOVE_REF:
                    {
                        int amount = IntMarshaller.Decode( data.Reader, ch );
                        // The amount is the proxy's own count, so one message can drop several
                        // references.
                        DecreaseReferenceCountLocked( amount );
                        result = ch.Allocate( 0 );
                        ch.Free( data );
                    }
                    break;
                case FunctionID.ENGINECONFIGSPEC_SET_RESOURCE:
                    {
                        string mri = StringMarshaller.Decode( data.Reader, ch );
                        bool present = BoolMarshaller.Decode( data.Reader, ch );
                        // The request buffer is freed once all arguments are decoded and before
                        // the instance runs, so nothing may read data after this point.
                        ch.Free( data );
                        Instance.SetResource( mri, present );
                        int sendSize = 0;
                        result = ch.Allocate( sendSize );
                    }
                    break;
                case FunctionID.ENGINECONFIGSPEC_SET_DUOTRAY:
                    {
                        string mri = StringMarshaller.Decode( data.Reader, ch );
                        bool duotray = BoolMarshaller.Decode( data.Reader, ch );
                        ch.Free( data );
                        Instance.SetDuotray( mri, duotray );
                        int sendSize = 0;
                        result = ch.Allocate( sendSize );
                    }
                    break;
                case FunctionID.ENGINECONFIGSPEC_SET_SCANNER_TYPE:
                    {
                        Scanner scannerType = ScannerMarshaller.Decode( data.Reader, ch );
                        ch.Free( data );
                        Instance.SetScannerType( scannerType );
                        int sendSize = 0;
                        result = ch.Allocate( sendSize );
                    }
                    break;
                case FunctionID.ENGINECONFIGSPEC_COMMIT:
                    {
                        ch.Free( data );
                        CommitResult sndResult = Instance.Commit();
                        int sendSize = 0;
                        // The reply is sized from the returned result before it is allocated and
                        // written.
                        sendSize += CommitResultMarshaller.SizeOf( sndResult );
                        result = ch.Allocate( sendSize );
                        CommitResultMarshaller.Encode( result.Writer, sndResult, ch );
                    }
                    break;
                default:
                    {
                        ch.Free( data );
                        // An unknown id frees the request and reports a fatal error; result is
                        // still null at this point.
                        Ixvera.Proglibs.Dus.Dus.Fatal( "Unsupported method: " + methodId );
                    }
                    break;
            }
            return result;
        }
    }
}
