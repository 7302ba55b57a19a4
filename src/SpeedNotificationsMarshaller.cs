/*
 * Carries an ISpeedNotifications reference across the connection as a single Int32 id. On the
 * client, Encode creates or reuses a stub for the local object and writes its id. On the server,
 * Decode turns the id into a proxy. When the server writes the proxy's StubId back, the client
 * resolves it to the stub and the original instance.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class SpeedNotificationsMarshaller
    {
        public static int SizeOf(ISpeedNotifications value)
        {
            // The size is always one Int32 id, whatever the value.
            return sizeof(Int32);
        }

        public static void Encode(BinaryWriter toSend, ISpeedNotifications speedNotifications, ConnectionHandler ch,  IInterfaceBrokers brokers)
        {
            if(ch.IsServer)
            {
                // On the server the value must be a proxy; any other object gives null from the as
                // cast, and reading StubId throws.
                var proxy              = speedNotifications as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                // The broker builds the stub around this object, and only the stub's Id is
                // written.
                IStub stub = ch.GetOrCreateStub(speedNotifications, typeof(ISpeedNotifications),
                                                (key, id, handler) =>  brokers.Systemconfig.MakeSpeedNotificationsStub(key, id, handler, brokers, speedNotifications));
                toSend.Write(stub.Id);
            }
        }

        public static ISpeedNotifications Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ISpeedNotifications result = null;
            // Read before the branch, so 4 bytes are consumed on either side.
            int proxyOrServerId = data.ReadInt32();
            if(ch.IsServer)
            {
                result = ch.GetOrCreateProxy(proxyOrServerId, (stubId, handler) => brokers.Systemconfig.MakeSpeedNotificationsProxy(stubId, handler, brokers)) as ISpeedNotifications;
            }
            else
            {
                // On the client, the id names its own stub, which the broker maps back to the
                // local instance.
                IStub stub                      = ch.GetStub(proxyOrServerId);
                result                          = brokers.Systemconfig.GetSpeedNotificationsInstance(stub);
            }
            return result;
        }
    }
}
