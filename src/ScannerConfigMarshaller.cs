/*
 * Gives an IScannerConfig a wire form of a single Int32 stub id. On a server, Encode registers the
 * object with the connection, making a stub through the broker if needed, and writes the stub id.
 * On a client it writes the proxy's StubId. Decode maps ids back: to a proxy on clients, to the
 * broker's instance for the stub on servers.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  public static class ScannerConfigMarshaller
  {
    public static int SizeOf(IScannerConfig value)
    {
      // The size is 4 for any value, including null, because only the id is sent.
      return 4; // StubId of the provided value.
    }

    public static void Encode(BinaryWriter toSend, IScannerConfig scannerConfig, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      if (!ch.IsServer)
      {
        IProxy proxy = scannerConfig as IProxy;
        toSend.Write(proxy.StubId);
      }
      else
      {
        IStub stub = ch.GetOrCreateStub(scannerConfig, typeof(IScannerConfig), 
            (key, id, handler) => brokers
                .Systemconfig
                .MakeScannerConfigStub(key, id, handler, brokers, scannerConfig));
        toSend.Write(stub.Id);
      }
    }

    public static IScannerConfig Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
    {
      IScannerConfig scannerConfig = null;
      int stubId = data.ReadInt32();
      if (!ch.IsServer)
      {
        scannerConfig =
            ch.GetOrCreateProxy(stubId, 
                (id, handler) => brokers.Systemconfig.MakeScannerConfigProxy(id, handler, brokers))
                    as IScannerConfig;
      }
      else
      {
        IStub stub = ch.GetStub(stubId);
        scannerConfig = brokers.Systemconfig.GetScannerConfigInstance(stub);
      }

      return scannerConfig;
    }
  }
}
