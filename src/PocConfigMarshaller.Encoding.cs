/*
 * Writes and reads IPocConfig references as a single 4-byte id. On the server, an object is
 * registered as a stub and its id is sent, and ids that come back are turned into the stub's
 * instance by the broker. On the client, an outgoing value must be a proxy whose stub id is sent,
 * and incoming ids become proxies that are reused or made by the broker.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    public static partial class PocConfigMarshaller
    {
        /// <summary>
        /// This is fixed at 4 for any value, null included.
        /// </summary>
        public static int SizeOf( IPocConfig value )
        {
            int result = 0;
            // IPocConfig is a referenced-based interface and the stub or proxy id is encoded as a 4-byte integer
            result += 4;
            return result;
        }

        public static void Encode( BinaryWriter toSend, IPocConfig pocConfig, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            if ( !ch.IsServer )
            {
                // A value that is not an IProxy gives null here, and reading StubId from null then
                // throws.
                IProxy proxy = ( pocConfig as IProxy );
                toSend.Write( proxy.StubId );
                return;
            }
            IStub stub = ch.GetOrCreateStub( pocConfig, typeof( IPocConfig ), delegate( object key, int id, ConnectionHandler handler ) {
                return brokers.Systemconfig.MakePocConfigStub( key, id, handler, brokers, pocConfig );
            } );
            toSend.Write( stub.Id );
        }

        public static IPocConfig Decode( BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            IPocConfig value = null;
            int stubId = data.ReadInt32();
            if ( !ch.IsServer )
            {
                value = ( ch.GetOrCreateProxy( stubId, delegate( int streamStubId, ConnectionHandler handler ) {
                    return brokers.Systemconfig.MakePocConfigProxy( streamStubId, handler, brokers );
                } ) as IPocConfig );
            }
            else
            {
                IStub stub = ch.GetStub( stubId );
                value = brokers.Systemconfig.GetPocConfigInstance( stub );
            }
            return value;
        }

    }
}
