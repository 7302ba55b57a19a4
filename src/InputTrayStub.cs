/*
 * Serves remote calls on one IInputTray object. Receive reads a leading byte and an int function
 * id from the request, calls the matching getter on Instance, and writes the result into a
 * response stream allocated from the marshallers' SizeOf values. The stub also keeps a reference
 * count that starts at 1. A remove-ref request passes the client's count to the stored connection,
 * while IncreaseReferenceCount and DecreaseReferenceCount change the local counter.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

/// <summary>
/// Server stub for interface IInputTray.
/// </summary>
namespace Ixvera.IFace.Systemconfig
{
  internal class InputTrayStub : IStub
  {
    readonly byte              mModuleId;
    readonly ConnectionHandler mConnection;
    readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// Starts at 1, so a newly made stub counts as referenced once; DecreaseReferenceCount asserts
    /// it never falls below zero.
    /// </summary>
    int                        mReferenceCount = 1;

    internal InputTrayStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IInputTray instance)
    {
      mModuleId   = ch.GetModuleId("systemconfig");
      Key         = key;
      Id          = id;
      mConnection = ch;
      mBrokers    = brokers;
      Instance    = instance;
    }

    /// <summary>
    /// The object that every handled call in Receive is forwarded to; being get-only, it is fixed
    /// at construction.
    /// </summary>
    internal IInputTray Instance { get; }

    /// <summary>
    /// A unique stub Id.
    /// </summary>
    public int Id { get; }

    /// <summary>
    /// Set once from the constructor's key argument; the stub itself never reads it.
    /// </summary>
    public object Key { get; }

    /// <summary>
    /// Logs a method call.
    /// </summary>
    /// <param name="methodId">Id of the method.</param>
    /// <returns>True if it should be logged.</returns>
    public bool LogCall(int methodId)
    {
      // Every method id is logged; methodId is not consulted.
      bool result = true;

      return result;
    }

    /// <summary>
    /// Handles a function call or an event from a client.
    /// </summary>
    /// <param name="data">the data received from the client.</param>
    /// <param name="ch">The connection before.</param>
    /// <returns>The response or null if there should be no response.</returns>
    public ByteStream Receive(ByteStream data, ConnectionHandler ch)
    {
      ByteStream responseStream = null;

      // The leading byte is decoded and discarded, which moves the reader past it so that the next
      // int read is the function id.
      ByteMarshaller.Decode(data.Reader, ch);

      int baseFunctionId = IntMarshaller.Decode(data.Reader, ch);

      // Cast without a range check; an id with no matching case falls to the default branch.
      FunctionID functionId = (FunctionID) baseFunctionId;

      switch (functionId)
      {
        case FunctionID.INPUTTRAY__REMOVE_REF:

          // The count to drop is the only argument this request carries, so it must be read before
          // data is freed below.
          int refcount = IntMarshaller.Decode(data.Reader, ch);

          DecreaseReferenceCountLocked(refcount);

          // A zero-length response is still allocated, so the client gets an empty reply rather
          // than the null that means no response.
          responseStream = ch.Allocate(0);
          ch.Free(data);

          break;

        case FunctionID.INPUTTRAY_GET_NAME:
        {
          // No argument follows the function id in getter requests, so the request buffer is
          // released before the implementation is called; every getter case below keeps this
          // order.
          ch.Free(data);

          string name = Instance.GetName();

          // The length is summed from each value's SizeOf before allocation, and the stream is
          // allocated with exactly this length, so every value encoded below needs its matching
          // SizeOf term.
          int remoteCallResponseLength = 0;

          remoteCallResponseLength += StringMarshaller.SizeOf(name);

          responseStream = ch.Allocate(remoteCallResponseLength);

          StringMarshaller.Encode(responseStream.Writer, name, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_PS_NAME:
        {
          ch.Free(data);

          string result = Instance.GetPsName();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += StringMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          StringMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_JDF_NAME:
        {
          ch.Free(data);

          string result = Instance.GetJdfName();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += StringMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          StringMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_PRESENTATION_NAME:
        {
          ch.Free(data);

          string result = Instance.GetPresentationName();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += StringMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          StringMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_TRAY_NUMBER:
        {
          ch.Free(data);

          int result = Instance.GetTrayNumber();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += IntMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          IntMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_TRAY_PRESENTATION_NUMBER:
        {
          ch.Free(data);

          int result = Instance.GetTrayPresentationNumber();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += IntMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          IntMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_MRI:
        {
          ch.Free(data);

          string result = Instance.GetMri();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += StringMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          StringMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_MODULE:
        {
          ch.Free(data);

          IModule result = Instance.GetModule();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += ModuleMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          // Here and in the two list cases below, the encoder also takes mBrokers, which the int,
          // string and bool encoders do not.
          ModuleMarshaller.Encode(responseStream.Writer, result, ch, mBrokers);

          break;
        }

        case FunctionID.INPUTTRAY_GET_MAX_SHEETS:
        {
          ch.Free(data);

          int result = Instance.GetMaxSheets();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += IntMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          IntMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_SUPPORTED_SHEET_DIMENSIONS:
        {
          ch.Free(data);

          int outMinWidthMm, outMaxWidthMm, outMinLengthMm, outMaxLengthMm;

          // One call fills all four out values, which are then sized and written in the order min
          // width, max width, min length, max length; a reader of this sequential stream must take
          // them in that order.
          Instance.GetSupportedSheetDimensions(out outMinWidthMm, out outMaxWidthMm, out outMinLengthMm, out outMaxLengthMm);

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += IntMarshaller.SizeOf(outMinWidthMm);
          remoteCallResponseLength += IntMarshaller.SizeOf(outMaxWidthMm);
          remoteCallResponseLength += IntMarshaller.SizeOf(outMinLengthMm);
          remoteCallResponseLength += IntMarshaller.SizeOf(outMaxLengthMm);

          responseStream = ch.Allocate(remoteCallResponseLength);

          IntMarshaller.Encode(responseStream.Writer, outMinWidthMm, ch);
          IntMarshaller.Encode(responseStream.Writer, outMaxWidthMm, ch);
          IntMarshaller.Encode(responseStream.Writer, outMinLengthMm, ch);
          IntMarshaller.Encode(responseStream.Writer, outMaxLengthMm, ch);
          break;
        }

        case FunctionID.INPUTTRAY_IS_ALWAYS_OPEN_TRAY:
        {
          ch.Free(data);

          bool result = Instance.IsAlwaysOpenTray();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_IS_INSERT_TRAY:
        {
          ch.Free(data);

          bool result = Instance.IsInsertTray();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_IS_DUO_TRAY:
        {
          ch.Free(data);

          bool result = Instance.IsDuoTray();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_SUPPORTED_PAPER_WEIGHTS:
        {
          ch.Free(data);

          int outMinSheetWeightGsm, outMaxSheetWeightGsm;

          // Written minimum first, then maximum, matching the order in which they are sized.
          Instance.GetSupportedPaperWeights(out outMinSheetWeightGsm, out outMaxSheetWeightGsm);

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += IntMarshaller.SizeOf(outMinSheetWeightGsm);
          remoteCallResponseLength += IntMarshaller.SizeOf(outMaxSheetWeightGsm);

          responseStream = ch.Allocate(remoteCallResponseLength);

          IntMarshaller.Encode(responseStream.Writer, outMinSheetWeightGsm, ch);
          IntMarshaller.Encode(responseStream.Writer, outMaxSheetWeightGsm, ch);
          break;
        }

        case FunctionID.INPUTTRAY_GET_SUPPORTED_INPUTS:
        {
          ch.Free(data);

          List<MediaKind> result = Instance.GetSupportedInputs();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += MediaKindListMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          MediaKindListMarshaller.Encode(responseStream.Writer, result, ch, mBrokers);

          break;
        }

        case FunctionID.INPUTTRAY_IS_PRESENT:
        {
          ch.Free(data);

          bool result = Instance.IsPresent();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_IS_ENABLED:
        {
          ch.Free(data);

          bool result = Instance.IsEnabled();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_HAS_HEIGHT_SENSOR:
        {
          ch.Free(data);

          bool result = Instance.HasHeightSensor();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_HAS_EMPTY_SENSOR:
        {
          ch.Free(data);

          bool result = Instance.HasEmptySensor();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_CAN_BE_OPENED_VIA_SOFTWARE:
        {
          ch.Free(data);

          bool result = Instance.CanBeOpenedViaSoftware();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += BoolMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          BoolMarshaller.Encode(responseStream.Writer, result, ch);

          break;
        }

        case FunctionID.INPUTTRAY_GET_MEDIA_CAPABILITIES:
        {
          ch.Free(data);

          List<InputTrayMediaCapability> result = Instance.GetMediaCapabilities();

          int remoteCallResponseLength = 0;

          remoteCallResponseLength += InputTrayMediaCapabilitiesMarshaller.SizeOf(result);

          responseStream = ch.Allocate(remoteCallResponseLength);

          InputTrayMediaCapabilitiesMarshaller.Encode(responseStream.Writer, result, ch, mBrokers);

          break;
        }

        default:
          // The request is freed even for an unknown id, and Dus.Fatal is given the raw integer so
          // that the unmatched value appears in its message.
          ch.Free(data);
          Dus.Fatal("Unsupported method: " + baseFunctionId);
          break;
      }

      // Every handled case assigns a stream, so null is returned only after the default branch,
      // and only if Dus.Fatal returns.
      return responseStream;
    }

    /// <summary>
    /// Increase the reference count.
    /// </summary>
    public void IncreaseReferenceCount()
    {
      // Adds exactly one, whereas DecreaseReferenceCount can subtract several at once.
      mReferenceCount = (mReferenceCount + 1);
    }

    /// <summary>
    /// Decrease the reference count.
    /// </summary>
    /// <returns>The new value.</returns>
    public int DecreaseReferenceCount(int amount)
    {
      // Example: a count of 3 decreased by 2 leaves 1, which is returned; decreasing 1 by 2 gives
      // -1 and trips the assert.
      mReferenceCount = (mReferenceCount - amount);
      Dus.Assert((mReferenceCount >= 0), "Negative reference count");
      return mReferenceCount;
    }

    void DecreaseReferenceCountLocked(int amount)
    {
      // Does not touch mReferenceCount directly; it hands this stub, the amount and
      // typeof(IInputTray) to the connection stored at construction, not to the ch passed to
      // Receive.
      mConnection.DecreaseStubReferenceCount(this, amount, typeof(IInputTray));
    }
  }
}
