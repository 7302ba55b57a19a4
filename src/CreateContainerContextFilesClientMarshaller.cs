/*
 * Converts an ICreateContainerContextFilesClient reference to and from a four-byte stub id on the
 * wire. Objects of this interface live on the client side. There, Encode registers the object as a
 * stub and sends its id, and the server's Decode turns that id into a proxy. In the other
 * direction, the server sends the proxy's StubId and the client's Decode maps it back to the
 * original instance through its stub.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class CreateContainerContextFilesClientMarshaller
    {
        public static int SizeOf(ICreateContainerContextFilesClient value)
        {
            // Only the int stub id is written, never any object state, so the size is fixed.
            return 4;
        }

        public static void Encode(BinaryWriter toSend, ICreateContainerContextFilesClient createContainerContextFilesClient, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            if (ch.IsServer)
            {
                // On the server the value is expected to be a proxy received earlier, so its own
                // stub id is sent back.
                IProxy proxy = createContainerContextFilesClient as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(createContainerContextFilesClient, typeof(ICreateContainerContextFilesClient), (key, id, handler) =>
                    brokers.Systemconfig.MakeCreateContainerContextFilesClientStub(key, id, handler, brokers, createContainerContextFilesClient));
                toSend.Write(stub.Id);
            }
        }
        public static ICreateContainerContextFilesClient Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ICreateContainerContextFilesClient obj = null;
            int stubId = data.ReadInt32();
            if (ch.IsServer)
            {
                obj = ch.GetOrCreateProxy(stubId, (stubId2, handler) => brokers.Systemconfig.MakeCreateContainerContextFilesClientProxy(stubId2, handler, brokers)) as ICreateContainerContextFilesClient;
            }
            else
            {
                // Client side: the id names a stub this side created, and the broker returns the
                // instance it wraps.
                IStub stub = ch.GetStub(stubId); // Not nullable
                obj = brokers.Systemconfig.GetCreateContainerContextFilesClientInstance(stub); // Not nullable
            }
            return obj;
        }
    } // CreateContainerContextFilesClientMarshaller
} // namespace Ixvera.IFace.Systemconfig
