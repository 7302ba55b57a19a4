/*
 * Marshals IWasteBin references as a 4-byte id instead of the object. On the server, Encode gets
 * or creates a stub for the object and interface type and sends its id, and Decode maps a received
 * id back to the wrapped object through the broker. On the client, Encode sends the proxy's stub
 * id, and Decode gets or creates a proxy for the id.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    public static partial class WasteBinMarshaller
    {
        public static int SizeOf( IWasteBin value )
        {
            int result = 0;
            // IWasteBin is a referenced-based interface and the stub or proxy id is encoded as a 4-byte integer
            result += 4;
            return result;
        }

        public static void Encode( BinaryWriter toSend, IWasteBin wasteBin, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            if ( !ch.IsServer )
            {
                IProxy proxy = ( wasteBin as IProxy );
                toSend.Write( proxy.StubId );
                return;
            }
            // GetOrCreateStub uses this factory delegate, which captures wasteBin and brokers, to
            // build the stub when needed.
            IStub stub = ch.GetOrCreateStub( wasteBin, typeof( IWasteBin ), delegate( object key, int id, ConnectionHandler handler ) {
                return brokers.Systemconfig.MakeWasteBinStub( key, id, handler, brokers, wasteBin );
            } );
            toSend.Write( stub.Id );
        }

        public static IWasteBin Decode( BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            IWasteBin value = null;
            // The id is read before branching because both sides receive the same 4-byte id.
            int stubId = data.ReadInt32();
            if ( !ch.IsServer )
            {
                value = ( ch.GetOrCreateProxy( stubId, delegate( int streamStubId, ConnectionHandler handler ) {
                    return brokers.Systemconfig.MakeWasteBinProxy( streamStubId, handler, brokers );
                } ) as IWasteBin );
            }
            else
            {
                IStub stub = ch.GetStub( stubId );
                value = brokers.Systemconfig.GetWasteBinInstance( stub );
            }
            return value;
        }

    }
}
