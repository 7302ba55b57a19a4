/*
 * Turns an IControllerConfig reference into a 4-byte stub id on the wire and back. A server
 * registers the object with the connection, creating a stub through the broker only if none
 * exists, and writes that stub's id. A client writes its proxy's StubId instead. Decode reverses
 * both: clients wrap the id in a proxy, servers resolve it to the instance behind the stub.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  public static class ControllerConfigMarshaller
  {
    public static int SizeOf(IControllerConfig value)
    {
      // The size is the same for every value, including null, because only the Int32 id is
      // written.
      return 4; // StubId of the provided value.
    }

    public static void Encode(BinaryWriter toSend, IControllerConfig controllerConfig, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      if (!ch.IsServer)
      {
        // On the client side the value must be a proxy, since its StubId is the only thing sent.
        IProxy proxy = controllerConfig as IProxy;
        toSend.Write(proxy.StubId);
      }
      else
      {
        IStub stub = ch.GetOrCreateStub(controllerConfig, typeof(IControllerConfig), 
            (key, id, handler) => brokers
                .Systemconfig
                .MakeControllerConfigStub(key, id, handler, brokers, controllerConfig));
        toSend.Write(stub.Id);
      }
    }

    public static IControllerConfig Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IControllerConfig controllerConfig = null;
      int stubId = data.ReadInt32();
      if (!ch.IsServer)
      {
        controllerConfig =
            ch.GetOrCreateProxy(stubId, 
                (id, handler) => brokers.Systemconfig.MakeControllerConfigProxy(id, handler, brokers))
                    as IControllerConfig;
      }
      else
      {
        IStub stub = ch.GetStub(stubId);
        controllerConfig = brokers.Systemconfig.GetControllerConfigInstance(stub);
      }

      return controllerConfig;
    }
  }
}
