/*
 * Forwards IEngineConfigSpec calls over the connection on the client side. Each method sizes a
 * buffer and writes a header of stub id, module id and function id, followed by its arguments. It
 * then sends the buffer, waits for the reply and frees it. Only Commit reads the reply, decoding a
 * CommitResult from it. Arguments are written in the order the stub's Receive reads them, so both
 * sides must change together.
 */
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class EngineConfigSpecProxy
    {

        public void SetResource( string mri, bool present )
        {
            int sendSize = 0;
            // The 9 bytes cover the three header fields; the sizes of mri and present are added on
            // top.
            sendSize += 9;
            sendSize += StringMarshaller.SizeOf( mri );
            sendSize += BoolMarshaller.SizeOf( present );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.ENGINECONFIGSPEC_SET_RESOURCE, mConnectionHandler );
            StringMarshaller.Encode( toSend.Writer, mri, mConnectionHandler );
            BoolMarshaller.Encode( toSend.Writer, present, mConnectionHandler );
            // Every call in this class passes true here. The reply is freed without being read
            // because the method returns nothing.
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            mConnectionHandler.Free( fromRecv );
            // Keeps the proxy reachable until the reply is handled. Otherwise its finalizer, which
            // releases the stub reference and removes the proxy, could run during the call.
            System.GC.KeepAlive( this );
        }
        public void SetDuotray( string mri, bool duotray )
        {
            int sendSize = 0;
            sendSize += 9;
            sendSize += StringMarshaller.SizeOf( mri );
            sendSize += BoolMarshaller.SizeOf( duotray );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.ENGINECONFIGSPEC_SET_DUOTRAY, mConnectionHandler );
            StringMarshaller.Encode( toSend.Writer, mri, mConnectionHandler );
            BoolMarshaller.Encode( toSend.Writer, duotray, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            mConnectionHandler.Free( fromRecv );
            System.GC.KeepAlive( this );
        }
        public void SetScannerType( Scanner scannerType )
        {
            int sendSize = 0;
            // The header plus the encoded scanner type, which the stub decodes with the same
            // marshaller.
            sendSize += 9;
            sendSize += ScannerMarshaller.SizeOf( scannerType );
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.ENGINECONFIGSPEC_SET_SCANNER_TYPE, mConnectionHandler );
            ScannerMarshaller.Encode( toSend.Writer, scannerType, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            mConnectionHandler.Free( fromRecv );
            System.GC.KeepAlive( this );
        }
        public CommitResult Commit()
        {
            int sendSize = 0;
            // With no arguments, the whole message is the 9-byte header.
            sendSize += 9;
            ByteStream toSend = mConnectionHandler.Allocate( sendSize );
            IntMarshaller.Encode( toSend.Writer, StubId, mConnectionHandler );
            ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
            IntMarshaller.Encode( toSend.Writer, (int)FunctionID.ENGINECONFIGSPEC_COMMIT, mConnectionHandler );
            ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
            // A reply is required because the result is decoded from it; the assert fires if the
            // connection dropped.
            Ixvera.Proglibs.Dus.Dus.Assert( fromRecv != null, "The connection was lost unexpectedly during method call but 'EngineConfigSpec.Commit' has a return value or out params!" );
            CommitResult _result = CommitResultMarshaller.Decode( fromRecv.Reader, mConnectionHandler );
            // The result is fully decoded before the reply buffer is freed.
            mConnectionHandler.Free( fromRecv );
            System.GC.KeepAlive( this );
            return _result;
        }

    }
}
