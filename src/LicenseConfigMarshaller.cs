/*
 * Marshals an ILicenseConfig with the roles reversed from the client-callback marshallers: the
 * server wraps its object in a stub and writes that id, and the client reads the id into a proxy.
 * When the client passes the proxy back, its StubId is written. The server's Decode then returns
 * the object behind that stub.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Writes an ILicenseConfig as a 4-byte stub id and reads it back; the object itself never
    /// crosses the connection.
    /// </summary>
    public static class LicenseConfigMarshaller
    {
        public static int SizeOf(ILicenseConfig value)
        {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, ILicenseConfig licenseConfig, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // On the client, the value must be a proxy obtained from Decode, since only its StubId
            // is written.
            if (!ch.IsServer)
            {
                var proxy = licenseConfig as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(licenseConfig, typeof (ILicenseConfig),
                    (key, id, handler) => brokers.Systemconfig.MakeLicenseConfigStub(key, id, handler, brokers, licenseConfig));
                toSend.Write(stub.Id);
            }
        }

        public static ILicenseConfig Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            ILicenseConfig result = null;
            int stubId = data.ReadInt32();
            if (!ch.IsServer)
            {
                result = ch.GetOrCreateProxy(stubId, (id, handler) => brokers.Systemconfig.MakeLicenseConfigProxy(id, handler, brokers)) as ILicenseConfig;
            }
            else
            {
                IStub stub = ch.GetStub(stubId);
                result = brokers.Systemconfig.GetLicenseConfigInstance(stub);
            }
            return result;
        }
    }
}
