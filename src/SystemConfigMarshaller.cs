/*
 * Converts an ISystemConfig reference to and from a 4-byte stub id on the wire, with behavior that
 * depends on which side of the connection runs it. The server writes the id of a stub wrapping its
 * implementation, and the client reads that id back as a proxy; in the other direction, the client
 * writes its proxy's stub id and the server resolves it to the original implementation.
 */
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Provides methods for encoding and decoding objects of type ISystemConfig.
    /// NOTE: do not use these methods, as they are used internally when communicating with the DUS server
    /// </summary>
    public static class SystemConfigMarshaller
    {
        public static int SizeOf(ISystemConfig value)
        {
            // Always 4 bytes whatever the value, because only the stub id is written.
            return sizeof(int);
        }

        public static void Encode(BinaryWriter toSend, ISystemConfig systemConfig, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            if(!ch.IsServer)
            {
                var proxy = systemConfig as Ixvera.Proglibs.Ipc2.IProxy;
                // On the client the value has to be a proxy; a local ISystemConfig that is not an
                // IProxy makes proxy null and this line throws.
                toSend.Write(proxy.StubId);
            }
            else
            {
                // The implementation serves as the key, so encoding the same object again can
                // reuse an existing stub and its id.
                var stub = ch.GetOrCreateStub(systemConfig, typeof(ISystemConfig), (key, id, handler) => brokers.Systemconfig.MakeSystemConfigStub(key, id, handler, brokers, systemConfig));
                toSend.Write(stub.Id);
            }
        }

        public static ISystemConfig Decode(BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ISystemConfig value = null;
            int stubId = data.ReadInt32();
            if(!ch.IsServer)
            {
                var proxy = ch.GetOrCreateProxy(stubId, (s, handler) => brokers.Systemconfig.MakeSystemConfigProxy(s, handler, brokers)) as ISystemConfig;
                value = proxy;
            }
            else
            {
                var stub = ch.GetStub(stubId);
                value = brokers.Systemconfig.GetSystemConfigInstance(stub);
            }
            return value;
        }
    }
}
