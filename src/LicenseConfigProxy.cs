/*
 * Forwards license configuration calls over an IPC connection and returns the results. Each method
 * sizes a buffer from a fixed header plus its encoded arguments, and writes the stub id, module
 * id, message code and arguments in that order. It then sends the buffer, decodes any result from
 * the reply and frees the reply. A reference count and a disposed flag tie the proxy to its remote
 * stub: ReleaseReferences, called directly or from the finalizer, sends that count and unregisters
 * the proxy. GC.KeepAlive at the end of each call stops the finalizer from running while a request
 * is still in flight.
 */
using System;
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;


namespace Ixvera.IFace.Systemconfig
{
   /// <summary>
   /// Implements ILicenseConfig by turning each interface call into one request/reply exchange on
   /// the shared connection, and IProxy for the lifetime calls. Instances are built internally with
   /// a stub id that the connection handler also uses as the key when the proxy is removed.
   /// </summary>
   internal class LicenseConfigProxy : ILicenseConfig, IProxy
   {
      /// <summary>
      /// Set by ReleaseReferences before it sends anything and read only by the finalizer, so an
      /// explicit release stops the finalizer from releasing a second time.
      /// </summary>
      bool mDisposed = false;
      /// <summary>
      /// The shared connection. It allocates request buffers, sends them, frees replies and keeps
      /// the proxy registration that ReleaseReferences removes. Its IsConnected state decides
      /// whether a release message is sent at all.
      /// </summary>
      ConnectionHandler mConnectionHandler;
      /// <summary>
      /// Assigned once in the constructor. It is written as the first int of every request header
      /// and is passed to RemoveProxy as the registration key when the proxy is released.
      /// </summary>
      public int StubId { get; private set; }

      /// <summary>
      /// Starts at 1 for the reference that exists from construction and grows by one per
      /// IncreaseReferenceCount. The whole count goes out in a single release message; for example,
      /// a proxy created and then increased twice sends 3.
      /// </summary>
      int mReferenceCount = 1;

      /// <summary>
      /// Handed only to marshallers of composite or interface values: the overview and feature list
      /// decoders, the client, observer and optional string encoders. The int, byte, bool, string
      /// and enum-like marshallers never receive it.
      /// </summary>
      readonly IInterfaceBrokers mBrokers;

      /// <summary>
      /// Looked up once from the handler under the key "systemconfig". It is written as the single
      /// byte between the stub id and the message code in every header, including the release
      /// message.
      /// </summary>
      byte mModuleId;

      /// <summary>
      /// Only stores its arguments and resolves the module id; nothing is sent here, so the first
      /// traffic on the connection for this proxy happens on its first interface call.
      /// </summary>
      internal LicenseConfigProxy(int stubId, ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
      {
         StubId = stubId;
         mConnectionHandler = connectionHandler;
         mBrokers = brokers;

         // Depends on mConnectionHandler having been assigned on the line above. Resolving the id
         // here means every later header reuses the same byte instead of looking it up per call.
         mModuleId = mConnectionHandler.GetModuleId("systemconfig");
      }

      /// <summary>
      /// Covers proxies that were never released explicitly, so the reference count is still sent
      /// and the proxy still unregistered when the garbage collector reclaims it.
      /// </summary>
      ~LicenseConfigProxy()
      {
         try
         {
            // Skips the release when ReleaseReferences has already run, so the count is not sent a
            // second time.
            if (!mDisposed)
            {
               ReleaseReferences();
            }
         }
         catch (Exception)
         {
            // Any exception from the release is swallowed, because an exception escaping a
            // finalizer would terminate the process. If Send throws, RemoveProxy is not reached
            // either, so the proxy stays registered.
            return;
         }
      }

      /// <summary>
      /// Ends the proxy's life in three steps: marks it disposed, sends the reference count when a
      /// connection exists, and unregisters it from the handler in every case.
      /// </summary>
      public void ReleaseReferences()
      {
         // Set before the send, so even if the send below throws, a later finalizer run sees the
         // flag and does not try again.
         mDisposed = true;
         // With no live connection no message can go out, so only the local unregistration at the
         // end runs.
         if (mConnectionHandler.IsConnected)
         {
            // 13 bytes: the 9-byte header used by every call (stub id int, module id byte, message
            // code int) plus one more int for the reference count. The difference of 13 - 9 = 4 is
            // the size of that int.
            var writeBuffer = mConnectionHandler.Allocate(13);
            IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
            ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
            // Code 253, the lowest value in the enum, tells the receiver that this message is the
            // release and not one of the interface calls.
            IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cReleaseReferences, mConnectionHandler);
            IntMarshaller.Encode(writeBuffer.Writer, mReferenceCount, mConnectionHandler);

            // The release has no result, so the returned buffer is freed without being decoded or
            // checked.
            var readBuffer = mConnectionHandler.Send(writeBuffer, true);
            mConnectionHandler.Free(readBuffer);
         }

         // Runs whether or not the message went out, so a disconnected proxy is still dropped from
         // the handler's registry under its StubId.
         mConnectionHandler.RemoveProxy(StubId);
      }

      /// <summary>
      /// Adds one to the count that ReleaseReferences later sends.
      /// </summary>
      public void IncreaseReferenceCount()
      {
         // Locking on this makes each of several concurrent increments count, since ++ on a field
         // is a read, add and write that threads could otherwise interleave.
         lock (this)
         {
            mReferenceCount++;
         }
      }

      /// <summary>
      /// Message codes sent as the third header field of every request. Each method here that sends
      /// a message has its own code, and the release uses 253. The enum is int-based because the
      /// codes run from 253 to 315, past the 255 that a byte could hold, and IntMarshaller writes
      /// them as full ints. Renumbering a member changes the bytes sent for that call.
      /// </summary>
      internal enum CallbackInterfaceMessageType : int{
         cReleaseReferences = 253,
         cSetLicenseFile = 254,
         cGetLicenseType = 255,
         cGetLicenseOverview = 256,
         cGetLicensedSpeedDuplexPpm = 257,
         cGetLicensedSpeedSimplexPpm = 258,
         cIsBaseLicensed = 259,
         cIsDpPsLicensed = 260,
         cIsDpAppePdfLicensed = 261,
         cIsDpPpmlLicensed = 262,
         cIsDpPclLicensed = 263,
         cIsDpXpsLicensed = 264,
         cIsTpPclLicensed = 265,
         cIsTpIpdsLicensed = 266,
         cIsScanToFileLicensed = 267,
         cIsEshreddingLicensed = 268,
         cIsStreamingLicensed = 269,
         cIsDplinkLicensed = 270,
         cIsJapanesePsFontsLicensed = 271,
         cIsSimpleChinesePsFontsLicensed = 272,
         cIsTraditionalChinesePsFontsLicensed = 273,
         cIsKoreanPsFontsLicensed = 274,
         cIsKodakTicketLicensed = 275,
         cIsMultipleQueuesLicensed = 276,
         cIsDocboxLicensed = 277,
         cIsPageProgrammingLicensed = 278,
         cIsScheduleLicensed = 279,
         cIsAccountingLicensed = 280,
         cIsResetBillingCounterLicensed = 281,
         cIsBlackSheetsLicensed = 282,
         cIsMicrLicensed = 283,
         cIsColorScanningLicensed = 284,
         cIsRemoteServicesLicensed = 285,
         cIsRemoteMeterReadingLicensed = 286,
         cIsConfigurablePocLicensed = 287,
         cIsCanonServiceInteroperabilityLicensed = 288,
         cIsEcoModeLicensed = 289,
         cIsAdvancedColorLicensed = 290,
         cIsTpIpdspdfLicensed = 291,
         cIsAppeTrappingLicensed = 292,
         cIsExtendedKomLicensed = 293,
         cIsRegionCnLicensed = 294,
         cIsRegionKrLicensed = 295,
         cIsRemoteManagerLicensed = 296,
         cIsIntegrityCheckLicensed = 297,
         cIsRollPlannerLicensed = 298,
         cIsEncryptedDiskLicensed = 299,
         cIsPinCuringLicensed = 300,
         cGetVolumePacCounter = 301,
         cIsVolumePacLicensed = 302,
         cIsTunableProcessLicensed = 303,
         cIsMo7Licensed = 304,
         cGetVolumePacProductCode = 305,
         cGetLicenseContainerId = 306,
         cGetContainerId = 307,
         cCreateContainerContextFiles = 308,
         cCreateContainerSummaryFile = 309,
         cGetAllFeatures = 310,
         cIsFeatureLicensed = 311,
         cEnableLicenseForFeature = 312,
         cDisableLicenseForFeature = 313,
         cRegisterLicenseObserver = 314,
         /// <summary>
         /// Last code, 315. The members run consecutively from 253, giving 63 codes: the release
         /// plus one for each of the 62 interface methods below.
         /// </summary>
         cRegisterSpeedObserver = 315,
      }
      /// <summary>
      /// Sends the license file string with code 254 and decodes a LicenseInstallResult from the
      /// reply. This is the first method whose request carries an argument after the header.
      /// </summary>
      public LicenseInstallResult SetLicenseFile(string licenseFile)
      {
         int length = 9;
         // The buffer is allocated once at this exact size, so the string passed to SizeOf here
         // must be the same one encoded below. Otherwise the writes would not match the
         // allocation.
         length += StringMarshaller.SizeOf(licenseFile);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cSetLicenseFile, mConnectionHandler);
         // Arguments follow the header in parameter order; this string is the only payload of the
         // request.
         StringMarshaller.Encode(writeBuffer.Writer, licenseFile, mConnectionHandler);

         // Returns the reply buffer. Every method with a result checks it with the assertion that
         // follows before decoding.
         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         // A null reply is what the assertion message ties to a lost connection. Decoding follows
         // right after, so the method relies on the reply being present.
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.SetLicenseFile' has a return value or out params!");
         // The result type has its own marshaller, which reads the value from the start of the
         // reply's reader.
         LicenseInstallResult rvValue = LicenseInstallResultMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         // Free comes only after decoding, because the decoder reads from this buffer. The result
         // is held in rvValue across the free.
         mConnectionHandler.Free(readBuffer);
         // Keeps this proxy reachable until the reply is handled. Without it the GC could treat
         // the proxy as dead after its last field read, and the finalizer could send the release
         // while this call is still running.
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Header-only request with code 255 in a 9-byte buffer. The reply decodes to a LicenseType
      /// through its own marshaller instead of a plain int.
      /// </summary>
      public LicenseType GetLicenseType()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetLicenseType, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetLicenseType' has a return value or out params!");
         LicenseType rvValue = LicenseTypeMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 256, no arguments. The reply is a list of LicenseInfo, and its decoder, unlike the
      /// scalar ones, also receives mBrokers.
      /// </summary>
      public List<LicenseInfo> GetLicenseOverview()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetLicenseOverview, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetLicenseOverview' has a return value or out params!");
         // Returns whatever list the decoder builds; this method does no further checking on it.
         List<LicenseInfo> rvValue = LicenseOverviewMarshaller.Decode(readBuffer.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 257, no arguments. The reply is a single int read by IntMarshaller, the same decoder
      /// used for the simplex speed and the volume counter.
      /// </summary>
      public int GetLicensedSpeedDuplexPpm()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetLicensedSpeedDuplexPpm, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetLicensedSpeedDuplexPpm' has a return value or out params!");
         int rvValue = IntMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Same exchange as the duplex query but with code 258; the code sent is the only difference
      /// between the two speed requests.
      /// </summary>
      public int GetLicensedSpeedSimplexPpm()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetLicensedSpeedSimplexPpm, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetLicensedSpeedSimplexPpm' has a return value or out params!");
         int rvValue = IntMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 259, header only, with a bool reply read by BoolMarshaller. Every IsXxxLicensed query
      /// below uses this same 9-byte request and bool reply, except IsFeatureLicensed, which adds a
      /// string argument.
      /// </summary>
      public bool IsBaseLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsBaseLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsBaseLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Sends code 260 with no payload and returns the decoded bool.
      /// </summary>
      public bool IsDpPsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         // The module id byte sits between the two ints. Swapping these two writes would shift
         // every field after the stub id.
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDpPsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         // The assertion text names this method, so a lost connection here can be told apart from
         // one in the other flag queries.
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDpPsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 261; the request is the bare header and the result is one bool.
      /// </summary>
      public bool IsDpAppePdfLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDpAppePdfLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDpAppePdfLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 262; same header-only request, with the flag read from the reply.
      /// </summary>
      public bool IsDpPpmlLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         // The int cast turns the enum member into the value 262, which IntMarshaller writes like
         // any other int.
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDpPpmlLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDpPpmlLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 263, no arguments; returns the bool decoded from the reply.
      /// </summary>
      public bool IsDpPclLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDpPclLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDpPclLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 264; a 9-byte request and a bool reply, like the other fixed flag queries.
      /// </summary>
      public bool IsDpXpsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDpXpsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDpXpsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 265, header only; the result is a single decoded bool.
      /// </summary>
      public bool IsTpPclLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsTpPclLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsTpPclLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 266; same request layout, answered with one bool.
      /// </summary>
      public bool IsTpIpdsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsTpIpdsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsTpIpdsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 267, no payload; returns the flag from the reply.
      /// </summary>
      public bool IsScanToFileLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsScanToFileLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsScanToFileLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 268; the bare header is sent and one bool is decoded.
      /// </summary>
      public bool IsEshreddingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsEshreddingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsEshreddingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 269, header only; returns the decoded bool.
      /// </summary>
      public bool IsStreamingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsStreamingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsStreamingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 270; 9-byte request, bool reply.
      /// </summary>
      public bool IsDplinkLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDplinkLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDplinkLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 271, no arguments; the reply carries a single bool.
      /// </summary>
      public bool IsJapanesePsFontsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsJapanesePsFontsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsJapanesePsFontsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 272; same layout as the neighbouring font queries, differing only in the code.
      /// </summary>
      public bool IsSimpleChinesePsFontsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsSimpleChinesePsFontsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsSimpleChinesePsFontsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 273, header only; returns one bool.
      /// </summary>
      public bool IsTraditionalChinesePsFontsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsTraditionalChinesePsFontsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsTraditionalChinesePsFontsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 274; the request is the header alone and the reply is one bool.
      /// </summary>
      public bool IsKoreanPsFontsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsKoreanPsFontsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsKoreanPsFontsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 275, no payload; the decoded flag is returned.
      /// </summary>
      public bool IsKodakTicketLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsKodakTicketLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsKodakTicketLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 276; header-only request with a bool reply.
      /// </summary>
      public bool IsMultipleQueuesLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsMultipleQueuesLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsMultipleQueuesLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 277; sends the bare header and returns the bool from the reply.
      /// </summary>
      public bool IsDocboxLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsDocboxLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsDocboxLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 278, no arguments; one bool is decoded.
      /// </summary>
      public bool IsPageProgrammingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsPageProgrammingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsPageProgrammingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 279; 9-byte request, bool result.
      /// </summary>
      public bool IsScheduleLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsScheduleLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsScheduleLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 280, header only; returns the flag read from the reply.
      /// </summary>
      public bool IsAccountingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsAccountingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsAccountingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 281; same request layout, bool reply.
      /// </summary>
      public bool IsResetBillingCounterLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsResetBillingCounterLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsResetBillingCounterLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 282, no payload; returns one decoded bool.
      /// </summary>
      public bool IsBlackSheetsLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsBlackSheetsLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsBlackSheetsLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 283; header-only request answered with a bool.
      /// </summary>
      public bool IsMicrLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsMicrLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsMicrLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 284, no arguments; the reply holds the flag.
      /// </summary>
      public bool IsColorScanningLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsColorScanningLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsColorScanningLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 285; sends the header and returns the decoded bool.
      /// </summary>
      public bool IsRemoteServicesLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRemoteServicesLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRemoteServicesLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 286, header only; bool reply.
      /// </summary>
      public bool IsRemoteMeterReadingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRemoteMeterReadingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRemoteMeterReadingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 287; 9-byte request, one bool returned.
      /// </summary>
      public bool IsConfigurablePocLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsConfigurablePocLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsConfigurablePocLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 288, no payload; returns the bool from the reply.
      /// </summary>
      public bool IsCanonServiceInteroperabilityLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsCanonServiceInteroperabilityLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsCanonServiceInteroperabilityLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 289; header-only request and a single bool.
      /// </summary>
      public bool IsEcoModeLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsEcoModeLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsEcoModeLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 290, no arguments; returns the decoded flag.
      /// </summary>
      public bool IsAdvancedColorLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsAdvancedColorLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsAdvancedColorLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 291; same layout as the other flag queries.
      /// </summary>
      public bool IsTpIpdspdfLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsTpIpdspdfLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsTpIpdspdfLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 292, header only; one bool decoded from the reply.
      /// </summary>
      public bool IsAppeTrappingLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsAppeTrappingLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsAppeTrappingLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 293; the bare header is sent and a bool comes back.
      /// </summary>
      public bool IsExtendedKomLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsExtendedKomLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsExtendedKomLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 294, no payload; returns the decoded bool.
      /// </summary>
      public bool IsRegionCnLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRegionCnLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRegionCnLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 295; same request as the previous region query apart from the code.
      /// </summary>
      public bool IsRegionKrLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRegionKrLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRegionKrLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 296, header only; bool reply.
      /// </summary>
      public bool IsRemoteManagerLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRemoteManagerLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRemoteManagerLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 297; 9-byte request, one bool result.
      /// </summary>
      public bool IsIntegrityCheckLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsIntegrityCheckLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsIntegrityCheckLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 298, no arguments; returns the flag read from the reply.
      /// </summary>
      public bool IsRollPlannerLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsRollPlannerLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsRollPlannerLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 299; header-only request with a bool reply.
      /// </summary>
      public bool IsEncryptedDiskLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsEncryptedDiskLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsEncryptedDiskLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 300, no payload; one bool decoded.
      /// </summary>
      public bool IsPinCuringLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsPinCuringLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsPinCuringLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 301, header only. Unlike the flag queries around it, the reply is an int read by
      /// IntMarshaller.
      /// </summary>
      public int GetVolumePacCounter()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetVolumePacCounter, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetVolumePacCounter' has a return value or out params!");
         int rvValue = IntMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 302; back to the header-only request with a bool reply.
      /// </summary>
      public bool IsVolumePacLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsVolumePacLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsVolumePacLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 303; same layout, returns one bool.
      /// </summary>
      public bool IsTunableProcessLicensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsTunableProcessLicensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsTunableProcessLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 304, no arguments; returns the decoded bool.
      /// </summary>
      public bool IsMo7Licensed()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsMo7Licensed, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsMo7Licensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 305, header only. The reply is a string decoded by StringMarshaller, not a bool.
      /// </summary>
      public string GetVolumePacProductCode()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetVolumePacProductCode, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetVolumePacProductCode' has a return value or out params!");
         string rvValue = StringMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 306; no arguments, with a string read from the reply.
      /// </summary>
      public string GetLicenseContainerId()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetLicenseContainerId, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetLicenseContainerId' has a return value or out params!");
         string rvValue = StringMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 307. Unlike the two string queries before it, it sends a string argument, so the
      /// buffer is 9 plus the encoded size of productCode, and a string is decoded from the reply.
      /// </summary>
      public string GetContainerId(string productCode)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(productCode);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetContainerId, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, productCode, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetContainerId' has a return value or out params!");
         string rvValue = StringMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 308. Sends a folder string and a client object and expects no result, so the reply is
      /// freed without a null check or decode.
      /// </summary>
      public void CreateContainerContextFiles(string folder, ICreateContainerContextFilesClient client)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(folder);
         // The client's encoded size is added just like a value argument's. Both sizes must match
         // the two encode calls below, which write the arguments in this same order.
         length += CreateContainerContextFilesClientMarshaller.SizeOf(client);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cCreateContainerContextFiles, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, folder, mConnectionHandler);
         // The client encoder also receives mBrokers, as interface-typed arguments do throughout
         // this proxy.
         CreateContainerContextFilesClientMarshaller.Encode(writeBuffer.Writer, client, mConnectionHandler, mBrokers);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         mConnectionHandler.Free(readBuffer);
         // Nothing after the encode line uses client, so without this the GC could collect it
         // while Send is still running.
         GC.KeepAlive(client);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Code 309 with five arguments written in parameter order: folder, summary type, client,
      /// optional product code and the bool. The length is 9 plus the five SizeOf results, summed
      /// in the same order as the encodes.
      /// </summary>
      public void CreateContainerSummaryFile(string folder, SummaryFileType type, ICreateContainerContextFilesClient client, OptionalString productCode, bool enforceUserInformationPresence)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(folder);
         length += SummaryFileTypeMarshaller.SizeOf(type);
         length += CreateContainerContextFilesClientMarshaller.SizeOf(client);
         length += OptionalStringMarshaller.SizeOf(productCode);
         length += BoolMarshaller.SizeOf(enforceUserInformationPresence);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cCreateContainerSummaryFile, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, folder, mConnectionHandler);
         SummaryFileTypeMarshaller.Encode(writeBuffer.Writer, type, mConnectionHandler);
         CreateContainerContextFilesClientMarshaller.Encode(writeBuffer.Writer, client, mConnectionHandler, mBrokers);
         // The optional string's encoder is the only string encoder here that also takes mBrokers.
         OptionalStringMarshaller.Encode(writeBuffer.Writer, productCode, mConnectionHandler, mBrokers);
         BoolMarshaller.Encode(writeBuffer.Writer, enforceUserInformationPresence, mConnectionHandler);

         // No result is declared, so the reply buffer goes straight to Free, as in the other void
         // methods.
         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(client);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Code 310, header only. The reply is decoded by FeatureListMarshaller into a list of
      /// strings, and that decoder also receives mBrokers.
      /// </summary>
      public List<string> GetAllFeatures()
      {
         int length = 9;
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cGetAllFeatures, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.GetAllFeatures' has a return value or out params!");
         List<string> rvValue = FeatureListMarshaller.Decode(readBuffer.Reader, mConnectionHandler, mBrokers);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 311. Unlike the fixed flag queries it names the feature as a string argument, so the
      /// buffer is 9 plus that string's encoded size; the bool reply is read as in IsBaseLicensed.
      /// </summary>
      public bool IsFeatureLicensed(string featureName)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(featureName);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cIsFeatureLicensed, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, featureName, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.IsFeatureLicensed' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 312. Sends the feature name and returns the bool decoded from the reply.
      /// </summary>
      public bool EnableLicenseForFeature(string featureName)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(featureName);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cEnableLicenseForFeature, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, featureName, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.EnableLicenseForFeature' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Same layout as EnableLicenseForFeature, but sends code 313.
      /// </summary>
      public bool DisableLicenseForFeature(string featureName)
      {
         int length = 9;
         length += StringMarshaller.SizeOf(featureName);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cDisableLicenseForFeature, mConnectionHandler);
         StringMarshaller.Encode(writeBuffer.Writer, featureName, mConnectionHandler);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         Dus.Assert(readBuffer != null, "The connection was lost unexpectedly during method call but 'LicenseConfig.DisableLicenseForFeature' has a return value or out params!");
         bool rvValue = BoolMarshaller.Decode(readBuffer.Reader, mConnectionHandler);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(this);
         return rvValue;
      }
      /// <summary>
      /// Code 314. The observer is encoded by LicenseNotificationsMarshaller with mBrokers, and the
      /// call returns nothing, so the reply is only freed.
      /// </summary>
      public void RegisterLicenseObserver(ILicenseNotifications observer)
      {
         int length = 9;
         length += LicenseNotificationsMarshaller.SizeOf(observer);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cRegisterLicenseObserver, mConnectionHandler);
         LicenseNotificationsMarshaller.Encode(writeBuffer.Writer, observer, mConnectionHandler, mBrokers);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         mConnectionHandler.Free(readBuffer);
         // The observer is not used after encoding, so this keeps it reachable until the exchange
         // has finished.
         GC.KeepAlive(observer);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Code 315, the last in the enum. Same shape as RegisterLicenseObserver, using the speed
      /// notifications marshaller for the observer.
      /// </summary>
      public void RegisterSpeedObserver(ISpeedNotifications observer)
      {
         int length = 9;
         length += SpeedNotificationsMarshaller.SizeOf(observer);
         var writeBuffer = mConnectionHandler.Allocate(length);
         IntMarshaller.Encode(writeBuffer.Writer, this.StubId, mConnectionHandler);
         ByteMarshaller.Encode(writeBuffer.Writer, this.mModuleId, mConnectionHandler);
         IntMarshaller.Encode(writeBuffer.Writer, (int)CallbackInterfaceMessageType.cRegisterSpeedObserver, mConnectionHandler);
         SpeedNotificationsMarshaller.Encode(writeBuffer.Writer, observer, mConnectionHandler, mBrokers);

         var readBuffer = mConnectionHandler.Send(writeBuffer, true);
         mConnectionHandler.Free(readBuffer);
         GC.KeepAlive(observer);
         GC.KeepAlive(this);
      }
   }
}
