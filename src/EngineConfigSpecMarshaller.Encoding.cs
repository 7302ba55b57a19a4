/*
 * Turns IEngineConfigSpec references into a 4-byte id on the wire and back, so the object itself
 * never crosses the connection. On the server, Encode sends the id of a stub that wraps the real
 * object, and Decode maps an incoming id back to that object. On the client, Encode sends the id
 * held by the proxy, and Decode turns an id into a proxy. SizeOf, Encode and Decode must agree on
 * that single int.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    public static partial class EngineConfigSpecMarshaller
    {
        /// <summary>
        /// This is 4 for any value, null included, because only the id is written.
        /// </summary>
        public static int SizeOf( IEngineConfigSpec value )
        {
            int result = 0;
            // IEngineConfigSpec is a referenced-based interface and the stub or proxy id is encoded as a 4-byte integer
            result += 4;
            return result;
        }

        public static void Encode( BinaryWriter toSend, IEngineConfigSpec engineConfigSpec, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            // On the client the value is expected to be a proxy received earlier, so its stub id
            // is sent back as it is.
            if ( !ch.IsServer )
            {
                IProxy proxy = ( engineConfigSpec as IProxy );
                toSend.Write( proxy.StubId );
                return;
            }
            // GetOrCreateStub uses this factory delegate to build the stub for this object and
            // interface type when it needs one.
            IStub stub = ch.GetOrCreateStub( engineConfigSpec, typeof( IEngineConfigSpec ), delegate( object key, int id, ConnectionHandler handler ) {
                return brokers.Systemconfig.MakeEngineConfigSpecStub( key, id, handler, brokers, engineConfigSpec );
            } );
            toSend.Write( stub.Id );
        }

        public static IEngineConfigSpec Decode( BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers )
        {
            IEngineConfigSpec value = null;
            int stubId = data.ReadInt32();
            if ( !ch.IsServer )
            {
                value = ( ch.GetOrCreateProxy( stubId, delegate( int streamStubId, ConnectionHandler handler ) {
                    return brokers.Systemconfig.MakeEngineConfigSpecProxy( streamStubId, handler, brokers );
                } ) as IEngineConfigSpec );
            }
            else
            {
                // On the server the id must name a stub that Encode registered, and the broker
                // returns the object that stub wraps.
                IStub stub = ch.GetStub( stubId );
                value = brokers.Systemconfig.GetEngineConfigSpecInstance( stub );
            }
            return value;
        }

    }
}
