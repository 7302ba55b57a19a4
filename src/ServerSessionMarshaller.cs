/*
 * Converts a server session reference to and from a single 4-byte stub ID. On the client side, an
 * outgoing value is written as the ID of the proxy it already is, and an incoming ID is turned
 * into a reused or newly made proxy. On the server side, an outgoing object gets a stub registered
 * or reused through the connection handler, and an incoming ID is looked up and mapped back to its
 * instance.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Marshals a ServerSession
    /// </summary>
    public static class ServerSessionMarshaller
    {
        public static int SizeOf(IServerSession value)
        {
            // Always 4 bytes, matching the single Int32 stub ID written by Encode.
            return 4;
        }

        public static void Encode(BinaryWriter toSend, IServerSession serverSession, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            if (!ch.IsServer)
            {
                var proxy = serverSession as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(serverSession, typeof (IServerSession),
                    (key, id, handler) => brokers.Systemconfig.MakeServerSessionStub(key, id, handler, brokers, serverSession));
                toSend.Write(stub.Id);
            }
        }

        public static IServerSession Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IServerSession result = null;
            int stubId = data.ReadInt32();
            if (!ch.IsServer)
            {
                result = ch.GetOrCreateProxy(stubId, (id, handler) => brokers.Systemconfig.MakeServerSessionProxy(id, handler, brokers)) as IServerSession;
            }
            else
            {
                IStub stub = ch.GetStub(stubId);
                result = brokers.Systemconfig.GetServerSessionInstance(stub);
            }
            return result;
        }
    }
}
