/*
 * Serves remote calls on one IOutputTray instance. Receive reads a method id and decodes any
 * arguments, then frees the request buffer. It calls the instance and writes the result into a
 * reply sized beforehand from the marshaller's SizeOf. Getters answer with one encoded value,
 * setters with an empty reply, and an unknown id is reported through Dus.Fatal. The stub also
 * keeps a reference count starting at 1; a REMOVE_REF call lowers it in bulk by passing the amount
 * on to the connection handler with the interface type.
 */
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
  /// <summary>
  /// Key holds the object this stub is registered under and Id is the number remote callers address
  /// it by; both are fixed at construction.
  /// </summary>
  internal class OutputTrayStub : IStub
  {
    private readonly byte mModuleId;
    private readonly ConnectionHandler mConnection;
    private readonly IInterfaceBrokers mBrokers;
    /// <summary>
    /// Starts at 1, so it reaches 0 only after decreases totalling one more than the increases; two
    /// increases give 3, and a REMOVE_REF of 3 brings it to 0.
    /// </summary>
    private int mReferenceCount = 1;
    
    internal OutputTrayStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, IOutputTray instance)
    {
      mModuleId = ch.GetModuleId("systemconfig");
      Key = key;
      Id = id;
      mConnection = ch;
      mBrokers = brokers;
      Instance = instance;
    }

    internal IOutputTray Instance { get; }

    public int Id { get; }

    public object Key { get; }

    /// <summary>
    /// Returns true for every method id, so this stub excludes no call from logging.
    /// </summary>
    public bool LogCall(int methodId)
    {
      return true;
    }

    public ByteStream Receive(ByteStream data, ConnectionHandler ch)
    {
      ByteStream toSend = null;
      // The leading byte is read and its value is not used; reading it moves the reader onto the
      // method id that follows.
      ByteMarshaller.Decode(data.Reader, ch);
      int methodId = IntMarshaller.Decode(data.Reader, ch);
      FunctionID fid = (FunctionID)methodId;
      switch (fid)
      {
        // REMOVE_REF carries the number of references to drop and gets an empty reply; unlike the
        // other cases, the request is freed only after the reply is allocated.
        case FunctionID.OUTPUTTRAY__REMOVE_REF:
          int amount = IntMarshaller.Decode(data.Reader, ch);
          // The decrease goes through the connection handler rather than straight to
          // DecreaseReferenceCount.
          DecreaseReferenceCountLocked(amount);
          toSend = ch.Allocate(0); // No return parameters.
          ch.Free(data);
          break;
        case FunctionID.OUTPUTTRAY_GET_NAMES:
        {
          // Each case frees the request only after its last argument is read; this call has none,
          // so it is freed before the instance is called.
          ch.Free(data);
          TrayNames value = Instance.GetNames();
          int msgSize = 0;
          msgSize += TrayNamesMarshaller.SizeOf(value);
          // The reply buffer gets exactly the size the marshaller reports for this value, so
          // SizeOf and Encode must agree on the byte count.
          toSend = ch.Allocate(msgSize); // No corrections
          // Sizes, TrayNames, TrayLimits, StackLimits and IModule values are encoded with the
          // brokers as an extra argument, while int, bool and enum values are not.
          TrayNamesMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_MODULE:
        {
          ch.Free(data);
          IModule value = Instance.GetModule();
          int msgSize = 0;
          msgSize += ModuleMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          ModuleMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_NUMBER_OF_STACKS:
        {
          ch.Free(data);
          int value = Instance.GetNumberOfStacks();
          int msgSize = 0;
          msgSize += IntMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          IntMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_STACK_DETAILS:
        {
          // The stack index is the only argument, so it is decoded before the request is freed and
          // then passed to the instance as received.
          int i = IntMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          // GetStackDetails hands back its result through an out parameter, and that int is
          // encoded as the reply's only value.
          Instance.GetStackDetails(i, out var name);
          int msgSize = 0;
          msgSize += IntMarshaller.SizeOf(name);
          toSend = ch.Allocate(msgSize); // No corrections
          IntMarshaller.Encode(toSend.Writer, name, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_TRAY_LIMITS:
        {
          ch.Free(data);
          TrayLimits value = Instance.GetTrayLimits();
          int msgSize = 0;
          msgSize += TrayLimitsMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          TrayLimitsMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_STACK_LIMITS:
        {
          // Same order as stack details: decode the index, free the request, then encode the
          // limits for that stack.
          int i = IntMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          StackLimits value = Instance.GetStackLimits(i);
          int msgSize = 0;
          msgSize += StackLimitsMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          StackLimitsMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_MAX_SHEETS:
        {
          ch.Free(data);
          int value = Instance.GetMaxSheets();
          int msgSize = 0;
          msgSize += IntMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          IntMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_MAX_SHEETS_IN_STAPLED_SET:
        {
          ch.Free(data);
          int result = Instance.GetPreferredMaxSheetsInStapledSet();
          int msgSize = 0;
          msgSize += IntMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          IntMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_HAS_HEIGHT_SENSOR:
        {
          ch.Free(data);
          bool value = Instance.HasHeightSensor();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_HAS_EMPTY_SENSOR:
        {
          ch.Free(data);
          bool result = Instance.HasEmptySensor();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_HAS_FULL_SENSOR:
        {
          ch.Free(data);
          bool result = Instance.HasFullSensor();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_SUPPORTED_PAPER_DIMENSIONS:
        {
          ch.Free(data);
          Sizes value = Instance.GetSupportedPaperDimensions();
          int msgSize = 0;
          msgSize += SizesMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          SizesMarshaller.Encode(toSend.Writer, value, ch, mBrokers);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_FACE_DIRECTION:
        {
          ch.Free(data);
          FaceDirection value = Instance.GetPreferredFaceDirection();
          int msgSize = 0;
          msgSize += FaceDirectionMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          FaceDirectionMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_SET_PREFERRED_FACE_DIRECTION:
        {
          // Setters decode their single enum argument, free the request, apply the value and
          // answer with a zero-length reply that carries no data.
          FaceDirection direction = FaceDirectionMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          Instance.SetPreferredFaceDirection(direction);
          int msgSize = 0;
          toSend = ch.Allocate(msgSize); // No corrections
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_FEED_DIRECTION:
        {
          ch.Free(data);
          FeedDirection value = Instance.GetPreferredFeedDirection();
          int msgSize = 0;
          msgSize += FeedDirectionMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          FeedDirectionMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_SET_PREFERRED_FEED_DIRECTION:
        {
          FeedDirection direction = FeedDirectionMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          Instance.SetPreferredFeedDirection(direction);
          int msgSize = 0;
          toSend = ch.Allocate(msgSize); // No corrections
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_HEADER_DIRECTION:
        {
          ch.Free(data);
          HeaderDirection value = Instance.GetPreferredHeaderDirection();
          int msgSize = 0;
          msgSize += HeaderDirectionMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          HeaderDirectionMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_SET_PREFERRED_HEADER_DIRECTION:
        {
          HeaderDirection direction = HeaderDirectionMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          Instance.SetPreferredHeaderDirection(direction);
          int msgSize = 0;
          toSend = ch.Allocate(msgSize); // No corrections
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_SHEET_ORDER:
        {
          ch.Free(data);
          SheetOrder value = Instance.GetPreferredSheetOrder();
          int msgSize = 0;
          msgSize += SheetOrderMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          SheetOrderMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_SET_PREFERRED_SHEET_ORDER:
        {
          SheetOrder order = SheetOrderMarshaller.Decode(data.Reader, ch);
          ch.Free(data);
          Instance.SetPreferredSheetOrder(order);
          int msgSize = 0;
          toSend = ch.Allocate(msgSize); // No corrections
          break;
        }
        case FunctionID.OUTPUTTRAY_IS_OFFSET_STACKING_SUPPORTED:
        {
          ch.Free(data);
          bool value = Instance.IsOffsetStackingSupported();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_GET_PREFERRED_STOP_BOUNDARY_WHEN_FULL:
        {
          ch.Free(data);
          // Enum results such as this one use a marshaller that takes no brokers.
          StopBoundaryWhenFull value = Instance.GetPreferredStopBoundaryWhenFull();
          int msgSize = 0;
          msgSize += StopBoundaryWhenFullMarshaller.SizeOf(value);
          toSend = ch.Allocate(msgSize); // No corrections
          StopBoundaryWhenFullMarshaller.Encode(toSend.Writer, value, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_IS_PRESENT:
        {
          ch.Free(data);
          bool result = Instance.IsPresent();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        case FunctionID.OUTPUTTRAY_IS_ENABLED:
        {
          ch.Free(data);
          bool result = Instance.IsEnabled();
          int msgSize = 0;
          msgSize += BoolMarshaller.SizeOf(result);
          toSend = ch.Allocate(msgSize); // No corrections
          BoolMarshaller.Encode(toSend.Writer, result, ch);
          break;
        }
        // An unknown id still frees the request before Dus.Fatal is given the numeric id, and
        // toSend is left null on this path.
        default:
          ch.Free(data);
          Dus.Fatal(string.Concat("Unsupported method: ", methodId));
          break;
      }
      return toSend;
    }

    /// <summary>
    /// Adds exactly one reference; removals come in amounts through DecreaseReferenceCount.
    /// </summary>
    public void IncreaseReferenceCount()
    {
      mReferenceCount++;
    }

    /// <summary>
    /// Subtracts the amount and returns what is left, so the caller can see when it reaches 0; with
    /// a count of 3, an amount of 3 returns 0, while 4 leaves -1 and trips the assertion.
    /// </summary>
    public int DecreaseReferenceCount(int amount)
    {
      mReferenceCount -= amount;
      Dus.Assert(mReferenceCount >= 0, "Negative reference count");
      return mReferenceCount;
    }

    /// <summary>
    /// Hands the decrease to the connection handler together with this stub and typeof(IOutputTray)
    /// instead of changing mReferenceCount itself.
    /// </summary>
    private void DecreaseReferenceCountLocked(int amount)
    {
      mConnection.DecreaseStubReferenceCount(this, amount, typeof(IOutputTray));
    }
  }
}
