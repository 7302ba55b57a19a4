/*
 * Carries an ILicenseNotifications reference across the connection as a single Int32 id. On the
 * client, Encode registers the local object as a stub and writes the stub id. On the server,
 * Decode turns that id into a proxy. When the server passes the object back, it writes the proxy's
 * StubId, and the client resolves the id to its own stub and the instance behind it.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class LicenseNotificationsMarshaller
    {
        public static int SizeOf(ILicenseNotifications value)
        {
            // The size is always one Int32, whatever the value.
            return sizeof(Int32);
        }

        public static void Encode(BinaryWriter toSend, ILicenseNotifications licenseNotifications, ConnectionHandler ch,  IInterfaceBrokers brokers)
        {
            if(ch.IsServer)
            {
                // On the server the value must be a proxy; any other object makes the as cast
                // yield null, and reading StubId then throws.
                var proxy              = licenseNotifications as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                // The lambda gives the object to the broker as the new stub's instance, and the
                // stub's Id is what goes on the wire.
                IStub stub = ch.GetOrCreateStub(licenseNotifications, typeof(ILicenseNotifications),
                                                (key, id, handler) =>  brokers.Systemconfig.MakeLicenseNotificationsStub(key, id, handler, brokers, licenseNotifications));
                toSend.Write(stub.Id);
            }
        }

        public static ILicenseNotifications Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ILicenseNotifications result = null;
            // The id is read before the branch, so both sides consume exactly 4 bytes.
            int proxyOrServerId = data.ReadInt32();
            if(ch.IsServer)
            {
                result = ch.GetOrCreateProxy(proxyOrServerId, (stubId, handler) => brokers.Systemconfig.MakeLicenseNotificationsProxy(stubId, handler, brokers)) as ILicenseNotifications;
            }
            else
            {
                // On the client, the id names one of its own stubs, and the broker maps that stub
                // back to the original local instance.
                IStub stub                      = ch.GetStub(proxyOrServerId);
                result                          = brokers.Systemconfig.GetLicenseNotificationsInstance(stub);
            }
            return result;
        }
    }
}
