/*
 * Converts an IControllerConfigClient to and from a 4-byte id, with the direction chosen by
 * ch.IsServer. On the client, the object is registered under a stub and the stub's id is written;
 * the server reads that id into a proxy. When the server passes the proxy back, its StubId is
 * written, and the client's Decode looks up that stub to return the original object. Example: the
 * client writes stub 7, the server holds a proxy with StubId 7, and a returned 7 resolves to the
 * same client instance.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class ControllerConfigClientMarshaller
    {
        public static int SizeOf(IControllerConfigClient value)
        {
            return sizeof(Int32);
        }

        public static void Encode(BinaryWriter toSend, IControllerConfigClient controllerConfigClient, ConnectionHandler ch,  IInterfaceBrokers brokers)
        {
            if(ch.IsServer)
            {
                var proxy              = controllerConfigClient as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(controllerConfigClient, typeof(IControllerConfigClient),
                                                (key, id, handler) =>  brokers.Systemconfig.MakeControllerConfigClientStub(key, id, handler, brokers, controllerConfigClient));
                toSend.Write(stub.Id);
            }
        }

        public static IControllerConfigClient Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IControllerConfigClient result = null;
            int proxyOrServerId = data.ReadInt32();
            if(ch.IsServer)
            {
                result = ch.GetOrCreateProxy(proxyOrServerId, (stubId, handler) => brokers.Systemconfig.MakeControllerConfigClientProxy(stubId, handler, brokers)) as IControllerConfigClient;
            }
            else
            {
                IStub stub                      = ch.GetStub(proxyOrServerId);
                result                          = brokers.Systemconfig.GetControllerConfigClientInstance(stub);
            }
            return result;
        }
    }
}
