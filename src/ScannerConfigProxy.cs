/*
 * Client-side object that forwards IScannerConfig calls to a remote stub addressed by the stub id
 * it was created with. Each query builds a 9-byte request of stub id, module id and function id.
 * It sends the request through the connection handler, decodes the single reply value and frees
 * the reply. References taken through this proxy are counted locally. ReleaseReferences returns
 * them to the stub in one REMOVE_REF message, and the finalizer also calls it if it has not
 * already run.
 */
using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  internal class ScannerConfigProxy : IScannerConfig, IProxy
  {
    /// <summary>
    /// Set by ReleaseReferences before anything else, so the finalizer skips a second release after
    /// an explicit call.
    /// </summary>
    private bool mDisposed;
    private ConnectionHandler mConnectionHandler;
    private readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// Looked up once from the connection handler and written as the one-byte second field of every
    /// request.
    /// </summary>
    private byte mModuleId;

    public int StubId { get; }

    /// <summary>
    /// Starts at 1 and is sent whole by ReleaseReferences, so after two increases the stub receives
    /// a REMOVE_REF of 3.
    /// </summary>
    private int mReferenceCount = 1;
    internal ScannerConfigProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
    {
      StubId = stubId;
      mConnectionHandler = connectionHandler;
      mBrokers = brokers;
      mModuleId = mConnectionHandler.GetModuleId("systemconfig");
    }

    /// <summary>
    /// Runs only when the object is collected; exceptions from the release are dropped so none
    /// escapes the finalizer.
    /// </summary>
    ~ScannerConfigProxy()
    {
      try
      {
        if (!mDisposed)
        {
          ReleaseReferences();
        }
      }
      catch(Exception)
      {
        // Ignore any exceptions; the connection may be gone.
      }
    }

    public void ReleaseReferences()
    {
      mDisposed = true;
      // With no connection nothing is sent, but the proxy is still removed from the handler below.
      if(mConnectionHandler.IsConnected) 
      {
        // 13 bytes: the 9-byte header of stub id (4), module id (1) and function id (4), plus the
        // 4-byte reference count.
        ByteStream toSend = mConnectionHandler.Allocate(13);
        IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
        ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
        IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG__REMOVE_REF, mConnectionHandler);
        IntMarshaller.Encode(toSend.Writer, mReferenceCount, mConnectionHandler);

        ByteStream reply = mConnectionHandler.Send(toSend, true);
        // The reply carries no values and is only freed.
        mConnectionHandler.Free(reply);
      }
      mConnectionHandler.RemoveProxy(StubId);
    }

    public void IncreaseReferenceCount()
    {
      // The lock keeps concurrent increments from being lost.
      lock (this)
      {
        mReferenceCount++;
      }
    }

    public Scanner GetScanner()
    {
      // 9 bytes: stub id (4), module id (1) and function id (4); this method sends no arguments,
      // so nothing is added.
      int msgSize = 9;
      ByteStream toSend = mConnectionHandler.Allocate(msgSize);
      IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG_GET_SCANNER, mConnectionHandler);

      ByteStream reply = mConnectionHandler.Send(toSend, true);
      Dus.Assert(reply!=null, "The connection was lost unexpectedly during method call but 'ScannerConfig.GetScanner' has a return value or out params!");
      Scanner value = ScannerMarshaller.Decode(reply.Reader, mConnectionHandler);
      mConnectionHandler.Free(reply);
      // Keeps this proxy reachable until the reply is decoded, so the finalizer cannot send
      // REMOVE_REF for the stub while the call is still in progress.
      GC.KeepAlive(this);
      return value;
    }

    public bool IsScannerPresent()
    {
      int msgSize = 9;
      ByteStream toSend = mConnectionHandler.Allocate(msgSize);
      IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG_IS_SCANNER_PRESENT, mConnectionHandler);

      ByteStream reply = mConnectionHandler.Send(toSend, true);
      Dus.Assert(reply!=null, "The connection was lost unexpectedly during method call but 'ScannerConfig.IsScannerPresent' has a return value or out params!");
      bool result = BoolMarshaller.Decode(reply.Reader, mConnectionHandler);
      mConnectionHandler.Free(reply);
      GC.KeepAlive(this);
      return result;
    }

    public bool IsAdfPresent()
    {
      int msgSize = 9;
      ByteStream toSend = mConnectionHandler.Allocate(msgSize);
      IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG_IS_ADF_PRESENT, mConnectionHandler);

      ByteStream reply = mConnectionHandler.Send(toSend, true);
      Dus.Assert(reply!=null, "The connection was lost unexpectedly during method call but 'ScannerConfig.IsAdfPresent' has a return value or out params!");
      bool result = BoolMarshaller.Decode(reply.Reader, mConnectionHandler);
      mConnectionHandler.Free(reply);
      GC.KeepAlive(this);
      return result;
    }

    public Sizes GetSupportedScanSizeGlassplaten()
    {
      int msgSize = 9;
      ByteStream toSend = mConnectionHandler.Allocate(msgSize);
      IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG_GET_SUPPORTED_SCAN_SIZE_GLASSPLATEN, mConnectionHandler);

      ByteStream reply = mConnectionHandler.Send(toSend, true);
      Dus.Assert(reply!=null, "The connection was lost unexpectedly during method call but 'ScannerConfig.GetSupportedScanSizeGlassplaten' has a return value or out params!");
      // Sizes results are decoded with the brokers as well, unlike the bool and Scanner results.
      Sizes result = SizesMarshaller.Decode(reply.Reader, mConnectionHandler, mBrokers);
      mConnectionHandler.Free(reply);
      GC.KeepAlive(this);
      return result;
    }

    public Sizes GetSupportedScanSizeAdf()
    {
      int msgSize = 9;
      ByteStream toSend = mConnectionHandler.Allocate(msgSize);
      IntMarshaller.Encode(toSend.Writer, StubId, mConnectionHandler);
      ByteMarshaller.Encode(toSend.Writer, mModuleId, mConnectionHandler);
      IntMarshaller.Encode(toSend.Writer, (int)FunctionID.SCANNERCONFIG_GET_SUPPORTED_SCAN_SIZE_ADF, mConnectionHandler);

      ByteStream reply = mConnectionHandler.Send(toSend, true);
      Dus.Assert(reply!=null, "The connection was lost unexpectedly during method call but 'ScannerConfig.GetSupportedScanSizeAdf' has a return value or out params!");
      Sizes result = SizesMarshaller.Decode(reply.Reader, mConnectionHandler, mBrokers);
      mConnectionHandler.Free(reply);
      GC.KeepAlive(this);
      return result;
    }

  }
}
