/*
 * Forwards IPocConfig calls on the client side. Each method builds a message of stub id, module
 * id, function id and arguments, sends it and waits for the reply. GetAvailableActions and
 * GetPocAction decode their results from the reply and pass the brokers to the decoders.
 * SetPocAction frees the reply unread.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class PocConfigProxy
    {

        public List<PocAction> GetAvailableActions( bool enabledOnly )
        {
            int sendSize = 0;
            // The 9-byte header plus the enabledOnly flag.
            sendSize += 9;
            sendSize += BoolMarshaller.SizeOf( enabledOnly );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.POCCONFIG_GET_AVAILABLE_ACTIONS, mConnectionHandler );
            BoolMarshaller.Encode( toSend.Writer, enabledOnly, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            // Both getters need the reply; a null reply means the connection was lost and fails
            // the assert.
            Ixvera.Proglibs.Dus.Dus.Assert( fromRecv != null, "The connection was lost unexpectedly during method call but 'PocConfig.GetAvailableActions' has a return value or out params!" );
            List<PocAction> _result_list = PocActionsMarshaller.Decode( fromRecv.Reader, mConnectionHandler, mBrokers );
            // The list is fully decoded before the reply buffer is freed.
            mConnectionHandler.Free( fromRecv );
            // Holds this proxy alive to the end of the call, so its finalizer cannot release the
            // stub reference in the middle of it.
            System.GC.KeepAlive( this );
            return _result_list;
        }
        public PocAction GetPocAction( int id )
        {
            int sendSize = 0;
            sendSize += 9;
            // The header plus the id, which the stub reads back before calling GetPocAction.
            sendSize += IntMarshaller.SizeOf( id );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.POCCONFIG_GET_POC_ACTION, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, id, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            Ixvera.Proglibs.Dus.Dus.Assert( fromRecv != null, "The connection was lost unexpectedly during method call but 'PocConfig.GetPocAction' has a return value or out params!" );
            PocAction _result = PocActionMarshaller.Decode( fromRecv.Reader, mConnectionHandler, mBrokers );
            mConnectionHandler.Free( fromRecv );
            System.GC.KeepAlive( this );
            return _result;
        }
        public void SetPocAction( int id, bool enable )
        {
            int sendSize = 0;
            sendSize += 9;
            // The header plus id and enable, written below in the same order the stub decodes
            // them.
            sendSize += IntMarshaller.SizeOf( id );
            sendSize += BoolMarshaller.SizeOf( enable );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.POCCONFIG_SET_POC_ACTION, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, id, mConnectionHandler );
            BoolMarshaller.Encode( toSend.Writer, enable, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            // There is no result, so the reply is freed without being read.
            mConnectionHandler.Free( fromRecv );
            System.GC.KeepAlive( this );
        }

    }
}
