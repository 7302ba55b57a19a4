/*
 * Converts a printer configuration reference to and from a single 4-byte stub ID. On the client
 * side, an outgoing value is written as the ID of the proxy it already is, and an incoming ID
 * becomes a proxy. On the server side, an outgoing object gets a stub registered through the
 * connection handler, and an incoming ID is resolved back to the object behind its stub.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class PrinterConfigMarshaller
    {
        public static int SizeOf(IPrinterConfig value)
        {
            // Always 4 bytes, because the whole encoding is the Int32 stub ID that Encode writes.
            return 4;
        }

        public static void Encode(BinaryWriter toSend, IPrinterConfig printerConfig, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            if (!ch.IsServer)
            {
                var proxy = printerConfig as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                IStub stub = ch.GetOrCreateStub(printerConfig, typeof (IPrinterConfig),
                    (key, id, handler) => brokers.Systemconfig.MakePrinterConfigStub(key, id, handler, brokers, printerConfig));
                toSend.Write(stub.Id);
            }
        }

        public static IPrinterConfig Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IPrinterConfig result = null;
            int stubId = data.ReadInt32();
            if (!ch.IsServer)
            {
                result = ch.GetOrCreateProxy(stubId, (id, handler) => brokers.Systemconfig.MakePrinterConfigProxy(id, handler, brokers)) as IPrinterConfig;
            }
            else
            {
                IStub stub = ch.GetStub(stubId);
                result = brokers.Systemconfig.GetPrinterConfigInstance(stub);
            }
            return result;
        }
    }
}
