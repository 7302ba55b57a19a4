/*
 * Server-side dispatcher for one IScannerConfig instance, answering the requests the scanner proxy
 * builds. Receive skips the module byte and reads the function id. It frees the request, calls the
 * instance and encodes its one return value into a reply sized by the marshaller. REMOVE_REF
 * requests lower the reference count through the connection handler by the amount the proxy sends,
 * and unknown ids go to Dus.Fatal.
 */
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  internal class ScannerConfigStub : IStub
  {
    private readonly byte mModuleId;
    private readonly ConnectionHandler mConnection;
    private readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// Starts at 1; with two increases the count is 3, and the proxy's REMOVE_REF of 3 clears it.
    /// </summary>
    private int mReferenceCount = 1;
    
    internal ScannerConfigStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IScannerConfig instance)
    {
      mModuleId = ch.GetModuleId("systemconfig");
      Key = key;
      Id = id;
      mConnection = ch;
      mBrokers = brokers;
      Instance = instance;
    }

    internal IScannerConfig Instance { get; }

    public int Id { get; }

    public object Key { get; }

    public bool LogCall(int methodId)
    {
      return true;
    }

    public ByteStream Receive(ByteStream data, ConnectionHandler ch)
    {
      ByteStream toSend = null;
      // The module-id byte is read only to move past it; the function id follows.
      ByteMarshaller.Decode(data.Reader, ch);
      int methodId = IntMarshaller.Decode(data.Reader, ch);
      FunctionID fid = (FunctionID)methodId;
      switch (fid)
      {
        // The amount is read before the request is freed, and the reply is an empty buffer.
        case FunctionID.SCANNERCONFIG__REMOVE_REF:
          int amount = IntMarshaller.Decode(data.Reader, ch);
          DecreaseReferenceCountLocked(amount);
          toSend = ch.Allocate(0); // No return parameters.
          ch.Free(data);
          break;
        case FunctionID.SCANNERCONFIG_GET_SCANNER:
        {
          // None of the scanner queries take arguments, so the request is freed before the
          // instance is called.
          ch.Free(data);
          Scanner value = Instance.GetScanner();
          int msgSize = 0;
          msgSize += ScannerMarshaller.SizeOf(value);
          // The buffer gets exactly the marshaller's SizeOf, which Encode must fill.
          toSend = ch.Allocate(msgSize); // No corrections
          ScannerMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.SCANNERCONFIG_IS_SCANNER_PRESENT:
        {
          ch.Free(data);
          bool result = Instance.IsScannerPresent();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.SCANNERCONFIG_IS_ADF_PRESENT:
        {
          ch.Free(data);
          bool result = Instance.IsAdfPresent();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.SCANNERCONFIG_GET_SUPPORTED_SCAN_SIZE_GLASSPLATEN:
        {
          ch.Free(data);
          Sizes value = Instance.GetSupportedScanSizeGlassplaten();
          int msgSize = 0;
          msgSize += SizesMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          SizesMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.SCANNERCONFIG_GET_SUPPORTED_SCAN_SIZE_ADF:
        {
          ch.Free(data);
          Sizes value = Instance.GetSupportedScanSizeAdf();
          int msgSize = 0;
          msgSize += SizesMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          SizesMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        // The request is freed even for an unknown id, and toSend stays null on this path.
        default:
          ch.Free(data);
          Dus.Fatal(string.Concat("Unsupported method: ", methodId));
          break;
      }
      return toSend;
    }

    public void IncreaseReferenceCount()
    {
      mReferenceCount++;
    }

    public int DecreaseReferenceCount(int amount)
    {
      // With a count of 3 and an amount of 3 this returns 0; a larger amount drives it negative
      // and trips the assertion.
      mReferenceCount -= amount;
      Dus.Assert(mReferenceCount >= 0, "Negative reference count");
      return mReferenceCount;
    }

    private void DecreaseReferenceCountLocked(int amount)
    {
      // Passes the decrease to the connection handler with this stub and typeof(IScannerConfig)
      // instead of changing the count directly.
      mConnection.DecreaseStubReferenceCount(this, amount, typeof(IScannerConfig));
    }
  }
}
