/*
 * Converts an ISettings reference to and from a four-byte stub id, the mirror image of the
 * client-interface marshaller. Settings objects live on the server, which registers them as stubs,
 * while the client holds proxies and sends back their StubId.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class SettingsMarshaller
    {
        public static int SizeOf(ISettings value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, ISettings settings, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            if (!ch.IsServer)
            {
                // On the client the value must be a proxy obtained from the server, since only its
                // stub id is written.
                IProxy proxy = settings as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(settings, typeof(ISettings), (key, id, handler) =>
                    brokers.Systemconfig.MakeSettingsStub(key, id, handler, brokers, settings));
                toSend.Write(stub.Id);
            }
        }
        public static ISettings Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ISettings obj = null;
            int stubId = data.ReadInt32();
            if (!ch.IsServer)
            {
                obj = ch.GetOrCreateProxy(stubId, (stubId2, handler) => brokers.Systemconfig.MakeSettingsProxy(stubId2, handler, brokers)) as ISettings;
            }
            else
            {
                // Server side: the id names a stub this side created, and the broker returns the
                // instance it wraps.
                IStub stub = ch.GetStub(stubId); // Not nullable
                obj = brokers.Systemconfig.GetSettingsInstance(stub); // Not nullable
            }
            return obj;
        }
    } // SettingsMarshaller
} // namespace Ixvera.IFace.Systemconfig
