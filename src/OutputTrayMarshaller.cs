/*
 * Converts an IOutputTray reference into one Int32 id and back. Clients write a proxy's StubId and
 * servers write the Id of a stub they fetch or create. Decode reverses this: clients get a proxy
 * for the id, and servers return the stub's instance.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  public static class OutputTrayMarshaller
  {
    public static int SizeOf(IOutputTray value)
    {
      // The size is fixed, because only the id is written, and BinaryWriter.Write(int) takes four
      // bytes.
      return 4;
    }

    public static void Encode(BinaryWriter toSend, IOutputTray outputTray, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      if (!ch.IsServer)
      {
        var proxy = outputTray as IProxy;
        toSend.Write(proxy.StubId);
      }
      else
      {
        var stub = ch.GetOrCreateStub(outputTray, typeof(IOutputTray), (key, id, handler) => brokers.Systemconfig.MakeOutputTrayStub(key, id, handler, brokers, outputTray));
        toSend.Write(stub.Id);
      }
    }

    public static IOutputTray Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IOutputTray result = null;

      int id = data.ReadInt32();

      if (!ch.IsServer)
      {
        result = ch.GetOrCreateProxy(id, (stubId, handler) => brokers.Systemconfig.MakeOutputTrayProxy(stubId, handler, brokers)) as IOutputTray;
      }
      else
      {
        var stub = ch.GetStub(id);
        result = brokers.Systemconfig.GetOutputTrayInstance(stub);
      }

      return result;
    }
  }
}
