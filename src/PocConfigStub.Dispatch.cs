/*
 * Dispatches IPocConfig calls on the server side. Receive reads the module byte and the function
 * id, decodes the arguments, frees the request, calls Instance and builds the reply. The reply is
 * an empty buffer for SetPocAction and for reference removal, or an encoded list or single
 * PocAction for the getters. Unknown function ids are reported as fatal.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class PocConfigStub : IStub
    {
        /// <summary>
        /// The object this stub wraps; only the constructor sets it.
        /// </summary>
        internal IPocConfig Instance
        {
            get;
            private set;
        }

        public bool LogCall( int methodId )
        {
            return true; // log everything
        }

        public ByteStream Receive( Ixvera.Proglibs.Ipc2.ByteStream data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch )
        {
            ByteStream result = null;
            byte moduleId = ByteMarshaller.Decode( data.Reader, ch );
            int methodId = IntMarshaller.Decode( data.Reader, ch );
            switch ( (FunctionID)methodId )
            {
                case FunctionID.POCCONFIG__REMOVE_REF:
                    {
                        int amount = IntMarshaller.Decode( data.Reader, ch );
                        // Lowers the count by the amount the proxy reports.
                        DecreaseReferenceCountLocked( amount );
                        result = ch.Allocate( 0 );
                        // Here data is freed after the reply is allocated, unlike the other cases,
                        // where it is freed before the instance runs.
                        ch.Free( data );
                    }
                    break;
                case FunctionID.POCCONFIG_GET_AVAILABLE_ACTIONS:
                    {
                        bool enabledOnly = BoolMarshaller.Decode( data.Reader, ch );
                        // All arguments are read before this free; data must not be touched
                        // afterwards.
                        ch.Free( data );
                        List<PocAction> sndResult = Instance.GetAvailableActions( enabledOnly );
                        int sendSize = 0;
                        // The reply size comes from the returned list, and the list is then
                        // encoded into the reply with mBrokers.
                        sendSize += PocActionsMarshaller.SizeOf( sndResult );
                        result = ch.Allocate( sendSize );
                        PocActionsMarshaller.Encode( result.Writer, sndResult, ch, mBrokers );
                    }
                    break;
                case FunctionID.POCCONFIG_GET_POC_ACTION:
                    {
                        int id = IntMarshaller.Decode( data.Reader, ch );
                        ch.Free( data );
                        PocAction sndResult = Instance.GetPocAction( id );
                        int sendSize = 0;
                        // The same pattern, for a single PocAction.
                        sendSize += PocActionMarshaller.SizeOf( sndResult );
                        result = ch.Allocate( sendSize );
                        PocActionMarshaller.Encode( result.Writer, sndResult, ch, mBrokers );
                    }
                    break;
                case FunctionID.POCCONFIG_SET_POC_ACTION:
                    {
                        int id = IntMarshaller.Decode( data.Reader, ch );
                        bool enable = BoolMarshaller.Decode( data.Reader, ch );
                        ch.Free( data );
                        Instance.SetPocAction( id, enable );
                        int sendSize = 0;
                        result = ch.Allocate( sendSize );
                    }
                    break;
                default:
                    {
                        ch.Free( data );
                        // result stays null if Fatal returns.
                        Ixvera.Proglibs.Dus.Dus.Fatal( "Unsupported method: " + methodId );
                    }
                    break;
            }
            return result;
        }
    }
}
