/*
 * Carries an input-tray reference across the connection as one 32-bit stub id instead of copying
 * the tray. Encode and Decode mirror each other on ch.IsServer. The server writes the id of a stub
 * found or made for the tray, and reads ids back into the tray that stub holds. The client writes
 * its proxy's StubId and turns incoming ids into proxies.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class InputTrayMarshaller
    {
        public static int SizeOf(IInputTray value)
        {
            // The value is ignored because each Encode branch writes one id, matching the single
            // Int32 that Decode reads; callers use this to size the buffer before encoding.
            return 4;
        }

        public static void Encode(BinaryWriter toSend, IInputTray inputTray, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // On the client the tray is expected to be a proxy, and its StubId names the server
            // object. A non-proxy value makes proxy null.
            if(!ch.IsServer)
            {
                IProxy proxy = inputTray as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                // The factory lambda captures inputTray and brokers, so a stub built here wraps
                // this exact tray instance.
                IStub stub = ch.GetOrCreateStub(inputTray, typeof(IInputTray), (object key, int id, ConnectionHandler handler) => brokers.Systemconfig.MakeInputTrayStub(key, id, handler, brokers, inputTray));

                toSend.Write(stub.Id);
            }
        }

        public static IInputTray Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IInputTray value;

            Int32 stubId = data.ReadInt32();

            if(!ch.IsServer)
            {
                value = ch.GetOrCreateProxy(stubId, (int sId, ConnectionHandler handler) => brokers.Systemconfig.MakeInputTrayProxy(sId, handler, brokers)) as IInputTray;
            }
            else
            {
                IStub stub = ch.GetStub(stubId);
                // The stub looked up by id is handed to the broker, which gives back the tray
                // instance it wraps.
                value = brokers.Systemconfig.GetInputTrayInstance(stub);
            }

            return value;
        }
    }
}
