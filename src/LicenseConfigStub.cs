/*
 * Serves remote calls on a license configuration object. Receive reads one byte, which it decodes
 * and drops, and then an integer method id from the request. It switches on that id, decodes any
 * arguments, frees the request buffer, calls the matching method on the wrapped ILicenseConfig and
 * encodes the return value into a reply buffer sized by the marshaller's SizeOf. Methods with no
 * return value get a zero-length reply. Values that are objects or collections (callbacks,
 * observers, optional strings, the license overview and feature lists) go through marshallers that
 * also take the interface brokers given at construction. A reference count starts at one; a
 * remove-ref request hands its amount to the connection handler instead of changing the count
 * directly.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Wraps one ILicenseConfig behind the IStub members. Key and Id identify the stub, Receive
    /// dispatches incoming calls to Instance, and the reference-count methods maintain
    /// mReferenceCount.
    /// </summary>
    internal class LicenseConfigStub : IStub
    {
        /// <summary>
        /// Stores its arguments unchanged and asks the handler once for the module id of the name
        /// systemconfig. The handler is kept as mConnection for reference-count removal, while
        /// Receive works with the handler passed to it on each call.
        /// </summary>
        internal LicenseConfigStub(object key, int id, ConnectionHandler ch,
            IInterfaceBrokers brokers, ILicenseConfig instance)
        {
            this.mModuleId = ch.GetModuleId("systemconfig");
            this.Key = key;
            this.Id = id;
            this.mConnection = ch;
            this.mBrokers = brokers;
            this.Instance = instance;
        }

        /// <summary>
        /// Target of every dispatched call. It is get-only and set once in the constructor, so all
        /// requests on this stub reach the same object.
        /// </summary>
        internal ILicenseConfig Instance { get; }

        /// <summary>
        /// Set once from the constructor argument; the stub never derives or changes it.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Set once from the constructor argument and only exposed, never read inside this class.
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Returns true whatever methodId is passed, so calls of every kind on this stub are
        /// reported as loggable.
        /// </summary>
        public bool LogCall(int methodId)
        {
            return true;
        }

        /// <summary>
        /// Reads the request in a fixed order: the dropped byte, the int method id, then that
        /// method's arguments in their encoded order. Each branch frees the request after its last
        /// Decode, so no read from data.Reader may move below the Free. The reply is allocated from
        /// ch and returned; when the method has a result, its size is the marshaller's SizeOf of
        /// that result, and Encode fills that space.
        /// </summary>
        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            // Only the default branch leaves this unassigned; every case allocates a reply, even
            // if it is empty.
            ByteStream result = null;
            // The decoded byte is not stored. This call only advances the reader past it, so the
            // method id that follows is read from the right position. Without it, the id and every
            // later field would be read one byte off.
            ByteMarshaller.Decode(data.Reader, ch);
            // Read as an int directly after the dropped byte; its value selects the case below.
            int methodId = IntMarshaller.Decode(data.Reader, ch);

            // A C# enum cast does not check the range, so any int becomes a FunctionID. A value
            // with no matching case, for example one not declared in FunctionID, lands in the
            // default branch.
            FunctionID functionId = (FunctionID)methodId;
            // Each case has its own braces so locals such as retVal can be declared again with a
            // different type: bool in the flag checks, int in the speed queries, string in the id
            // queries.
            switch (functionId)
            {
                // Reads the amount to remove and passes it on to the connection handler; the reply
                // is an empty buffer. Here the request is freed after the count change. This order
                // is harmless because the only argument has already been decoded.
                case FunctionID.LICENSECONFIG__REMOVE_REF:
                    {
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        // The decrement goes through the handler, with this stub as the target,
                        // rather than through a direct call to DecreaseReferenceCount.
                        DecreaseReferenceCountLocked(amount);
                        // A zero-size reply is still allocated, so this path returns a buffer like
                        // every other void call.
                        result = ch.Allocate(0);
                        ch.Free(data);
                        break;
                    }
                // The uri is decoded before the request is freed, because decoding reads from the
                // request buffer. The install outcome is returned as a single
                // LicenseInstallResult.
                case FunctionID.LICENSECONFIG_SET_LICENSE_FILE:
                    {
                        string uri = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        // The stub does not inspect what SetLicenseFile returns; whatever the
                        // outcome, it is encoded as is.
                        LicenseInstallResult retVal = Instance.SetLicenseFile(uri);

                        // The size starts at zero and adds one term per returned value. With a
                        // single result it equals that value's SizeOf, and the same pattern
                        // repeats in every case below.
                        int resultSize1 = 0;
                        resultSize1 += LicenseInstallResultMarshaller.SizeOf(retVal);

                        // The buffer is sized from SizeOf of this same retVal, so retVal must not
                        // change between the size call and Encode.
                        result = ch.Allocate(resultSize1);
                        LicenseInstallResultMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // Takes no arguments, so the request is freed right after the header is read.
                case FunctionID.LICENSECONFIG_GET_LICENSE_TYPE:
                    {
                        ch.Free(data);

                        LicenseType retVal = Instance.GetLicenseType();

                        int resultSize2 = 0;
                        resultSize2 += LicenseTypeMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize2);
                        LicenseTypeMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // The list and its marshaller also receive mBrokers, which the plain value
                // marshallers do not take. SizeOf is called on the same list before allocation, so
                // the buffer matches what Encode writes.
                case FunctionID.LICENSECONFIG_GET_LICENSE_OVERVIEW:
                    {
                        ch.Free(data);

                        // The returned list goes straight to SizeOf and Encode; this code makes no
                        // copy of it.
                        List<LicenseInfo> retVal = Instance.GetLicenseOverview();

                        int resultSize3 = 0;
                        resultSize3 += LicenseOverviewMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize3);
                        LicenseOverviewMarshaller.Encode(result.Writer, retVal, ch, this.mBrokers);
                        break;
                    }
                // Both speed queries return an int, sized and written by IntMarshaller, as is
                // GetVolumePacCounter further down.
                case FunctionID.LICENSECONFIG_GET_LICENSED_SPEED_DUPLEX_PPM:
                    {
                        ch.Free(data);

                        int retVal = Instance.GetLicensedSpeedDuplexPpm();

                        int resultSize4 = 0;
                        resultSize4 += IntMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize4);
                        IntMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_GET_LICENSED_SPEED_SIMPLEX_PPM:
                    {
                        ch.Free(data);

                        int retVal = Instance.GetLicensedSpeedSimplexPpm();

                        int resultSize5 = 0;
                        resultSize5 += IntMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize5);
                        IntMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // Template for every IS_..._LICENSED case that follows: no arguments, one bool
                // from Instance, sized by BoolMarshaller.SizeOf and encoded into a buffer of that
                // size. Adding a flag means copying one such block with its own FunctionID value
                // and Instance method.
                case FunctionID.LICENSECONFIG_IS_BASE_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsBaseLicensed();

                        int resultSize6 = 0;
                        resultSize6 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize6);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DP_PS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDpPsLicensed();

                        int resultSize7 = 0;
                        resultSize7 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize7);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DP_APPE_PDF_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDpAppePdfLicensed();

                        int resultSize8 = 0;
                        resultSize8 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize8);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DP_PPML_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDpPpmlLicensed();

                        int resultSize9 = 0;
                        resultSize9 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize9);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DP_PCL_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDpPclLicensed();

                        int resultSize10 = 0;
                        resultSize10 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize10);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DP_XPS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDpXpsLicensed();

                        int resultSize11 = 0;
                        resultSize11 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize11);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_TP_PCL_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsTpPclLicensed();

                        int resultSize12 = 0;
                        resultSize12 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize12);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_TP_IPDS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsTpIpdsLicensed();

                        int resultSize13 = 0;
                        resultSize13 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize13);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_SCAN_TO_FILE_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsScanToFileLicensed();

                        int resultSize14 = 0;
                        resultSize14 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize14);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ESHREDDING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsEshreddingLicensed();

                        int resultSize15 = 0;
                        resultSize15 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize15);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_STREAMING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsStreamingLicensed();

                        int resultSize16 = 0;
                        resultSize16 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize16);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DPLINK_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDplinkLicensed();

                        int resultSize17 = 0;
                        resultSize17 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize17);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // The four font checks are separate FunctionID values, each calling its own
                // Instance method; no case reuses another's result.
                case FunctionID.LICENSECONFIG_IS_JAPANESE_PS_FONTS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsJapanesePsFontsLicensed();

                        int resultSize18 = 0;
                        resultSize18 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize18);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_SIMPLE_CHINESE_PS_FONTS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsSimpleChinesePsFontsLicensed();

                        int resultSize19 = 0;
                        resultSize19 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize19);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_TRADITIONAL_CHINESE_PS_FONTS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsTraditionalChinesePsFontsLicensed();

                        int resultSize20 = 0;
                        resultSize20 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize20);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_KOREAN_PS_FONTS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsKoreanPsFontsLicensed();

                        int resultSize21 = 0;
                        resultSize21 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize21);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_KODAK_TICKET_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsKodakTicketLicensed();

                        int resultSize22 = 0;
                        resultSize22 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize22);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_MULTIPLE_QUEUES_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsMultipleQueuesLicensed();

                        int resultSize23 = 0;
                        resultSize23 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize23);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_DOCBOX_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsDocboxLicensed();

                        int resultSize24 = 0;
                        resultSize24 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize24);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_PAGE_PROGRAMMING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsPageProgrammingLicensed();

                        int resultSize25 = 0;
                        resultSize25 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize25);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_SCHEDULE_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsScheduleLicensed();

                        int resultSize26 = 0;
                        resultSize26 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize26);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ACCOUNTING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsAccountingLicensed();

                        int resultSize27 = 0;
                        resultSize27 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize27);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_RESET_BILLING_COUNTER_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsResetBillingCounterLicensed();

                        int resultSize28 = 0;
                        resultSize28 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize28);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_BLACK_SHEETS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsBlackSheetsLicensed();

                        int resultSize29 = 0;
                        resultSize29 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize29);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_MICR_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsMicrLicensed();

                        int resultSize30 = 0;
                        resultSize30 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize30);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_COLOR_SCANNING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsColorScanningLicensed();

                        int resultSize31 = 0;
                        resultSize31 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize31);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_REMOTE_SERVICES_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRemoteServicesLicensed();

                        int resultSize32 = 0;
                        resultSize32 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize32);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_REMOTE_METER_READING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRemoteMeterReadingLicensed();

                        int resultSize33 = 0;
                        resultSize33 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize33);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_CONFIGURABLE_POC_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsConfigurablePocLicensed();

                        int resultSize34 = 0;
                        resultSize34 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize34);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_CANON_SERVICE_INTEROPERABILITY_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsCanonServiceInteroperabilityLicensed();

                        int resultSize35 = 0;
                        resultSize35 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize35);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ECO_MODE_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsEcoModeLicensed();

                        int resultSize36 = 0;
                        resultSize36 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize36);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ADVANCED_COLOR_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsAdvancedColorLicensed();

                        int resultSize37 = 0;
                        resultSize37 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize37);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_TP_IPDSPDF_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsTpIpdspdfLicensed();

                        int resultSize38 = 0;
                        resultSize38 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize38);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_APPE_TRAPPING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsAppeTrappingLicensed();

                        int resultSize39 = 0;
                        resultSize39 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize39);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_EXTENDED_KOM_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsExtendedKomLicensed();

                        int resultSize40 = 0;
                        resultSize40 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize40);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // The two region checks follow the same bool template, each with its own Instance
                // method.
                case FunctionID.LICENSECONFIG_IS_REGION_CN_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRegionCnLicensed();

                        int resultSize41 = 0;
                        resultSize41 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize41);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_REGION_KR_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRegionKrLicensed();

                        int resultSize42 = 0;
                        resultSize42 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize42);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_REMOTE_MANAGER_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRemoteManagerLicensed();

                        int resultSize43 = 0;
                        resultSize43 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize43);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_INTEGRITY_CHECK_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsIntegrityCheckLicensed();

                        int resultSize44 = 0;
                        resultSize44 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize44);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ROLL_PLANNER_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsRollPlannerLicensed();

                        int resultSize45 = 0;
                        resultSize45 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize45);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_ENCRYPTED_DISK_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsEncryptedDiskLicensed();

                        int resultSize46 = 0;
                        resultSize46 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize46);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_PIN_CURING_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsPinCuringLicensed();

                        int resultSize47 = 0;
                        resultSize47 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize47);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // Sits among the bool checks but returns an int, so it uses IntMarshaller.
                // Swapping in BoolMarshaller would change what is written into the reply.
                case FunctionID.LICENSECONFIG_GET_VOLUME_PAC_COUNTER:
                    {
                        ch.Free(data);

                        int retVal = Instance.GetVolumePacCounter();

                        int resultSize48 = 0;
                        resultSize48 += IntMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize48);
                        IntMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_VOLUME_PAC_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsVolumePacLicensed();

                        int resultSize49 = 0;
                        resultSize49 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize49);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_TUNABLE_PROCESS_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsTunableProcessLicensed();

                        int resultSize50 = 0;
                        resultSize50 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize50);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_IS_MO7_LICENSED:
                    {
                        ch.Free(data);

                        bool retVal = Instance.IsMo7Licensed();

                        int resultSize51 = 0;
                        resultSize51 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize51);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // String results are sized with StringMarshaller.SizeOf of the returned value, so
                // the reply size is computed from the string itself rather than fixed.
                case FunctionID.LICENSECONFIG_GET_VOLUME_PAC_PRODUCT_CODE:
                    {
                        ch.Free(data);

                        string retVal = Instance.GetVolumePacProductCode();

                        int resultSize52 = 0;
                        resultSize52 += StringMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize52);
                        StringMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_GET_LICENSE_CONTAINER_ID:
                    {
                        ch.Free(data);

                        string retVal = Instance.GetLicenseContainerId();

                        int resultSize53 = 0;
                        resultSize53 += StringMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize53);
                        StringMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // Same string reply as the two previous cases, but it first reads a container
                // argument. The decode, free, call order holds here as in every argument case.
                case FunctionID.LICENSECONFIG_GET_CONTAINER_ID:
                    {
                        string container = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        string retVal = Instance.GetContainerId(container);

                        int resultSize54 = 0;
                        resultSize54 += StringMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize54);
                        StringMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // Decodes a directory string and then a callback object, in that order, which must
                // match the order in the request. The callback decoder takes mBrokers.
                // CreateContainerContextFiles returns nothing, so the reply is allocated with size
                // zero.
                case FunctionID.LICENSECONFIG_CREATE_CONTAINER_CONTEXT_FILES:
                    {
                        string ddaContextDir = StringMarshaller.Decode(data.Reader, ch);
                        ICreateContainerContextFilesClient callback = CreateContainerContextFilesClientMarshaller.Decode(data.Reader, ch, this.mBrokers);
                        ch.Free(data);

                        // The reply holds no data, so it reports nothing about the outcome of this
                        // call.
                        Instance.CreateContainerContextFiles(ddaContextDir, callback);

                        int resultSize55 = 0;
                        result = ch.Allocate(resultSize55);
                        break;
                    }
                // Reads five arguments strictly in sequence: containerId, summaryType, callback,
                // preferredPath and forceDownload. Inserting, removing or reordering a Decode here
                // shifts every later field, so the order must match how the request was encoded.
                case FunctionID.LICENSECONFIG_CREATE_CONTAINER_SUMMARY_FILE:
                    {
                        string containerId = StringMarshaller.Decode(data.Reader, ch);
                        SummaryFileType summaryType = SummaryFileTypeMarshaller.Decode(data.Reader, ch);
                        ICreateContainerContextFilesClient callback = CreateContainerContextFilesClientMarshaller.Decode(data.Reader, ch, this.mBrokers);
                        // OptionalString is decoded with mBrokers like the callback, while the
                        // plain string, enum and bool decoders take only the handler.
                        OptionalString preferredPath = OptionalStringMarshaller.Decode(data.Reader, ch, this.mBrokers);
                        bool forceDownload = BoolMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        Instance.CreateContainerSummaryFile(containerId, summaryType, callback, preferredPath, forceDownload);

                        int resultSize56 = 0;
                        result = ch.Allocate(resultSize56);
                        break;
                    }
                // Feature names come back as a list of strings encoded by FeatureListMarshaller
                // with mBrokers. SizeOf is taken on the same list before allocation.
                case FunctionID.LICENSECONFIG_GET_ALL_FEATURES:
                    {
                        ch.Free(data);

                        List<string> retVal = Instance.GetAllFeatures();

                        int resultSize57 = 0;
                        resultSize57 += FeatureListMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize57);
                        FeatureListMarshaller.Encode(result.Writer, retVal, ch, this.mBrokers);
                        break;
                    }
                // The three feature-key cases share one layout: a string key in, a bool out. They
                // differ only in the Instance method called, which is a query, an enable or a
                // disable.
                case FunctionID.LICENSECONFIG_IS_FEATURE_LICENSED:
                    {
                        string key = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        // The key is passed unchanged; the stub adds no check of its own, so an
                        // unknown key gets whatever bool IsFeatureLicensed returns.
                        bool retVal = Instance.IsFeatureLicensed(key);

                        int resultSize58 = 0;
                        resultSize58 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize58);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_ENABLE_LICENSE_FOR_FEATURE:
                    {
                        string key = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        bool retVal = Instance.EnableLicenseForFeature(key);

                        int resultSize59 = 0;
                        resultSize59 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize59);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                case FunctionID.LICENSECONFIG_DISABLE_LICENSE_FOR_FEATURE:
                    {
                        string key = StringMarshaller.Decode(data.Reader, ch);
                        ch.Free(data);

                        bool retVal = Instance.DisableLicenseForFeature(key);

                        int resultSize60 = 0;
                        resultSize60 += BoolMarshaller.SizeOf(retVal);

                        result = ch.Allocate(resultSize60);
                        BoolMarshaller.Encode(result.Writer, retVal, ch);
                        break;
                    }
                // The observer is decoded with mBrokers and passed to Instance as is. The stub
                // keeps no reference to it, and the reply is empty.
                case FunctionID.LICENSECONFIG_REGISTER_LICENSE_OBSERVER:
                    {
                        ILicenseNotifications observer = LicenseNotificationsMarshaller.Decode(data.Reader, ch, this.mBrokers);
                        ch.Free(data);

                        Instance.RegisterLicenseObserver(observer);

                        int resultSize61 = 0;
                        result = ch.Allocate(resultSize61);
                        break;
                    }
                // Speed observers take the same path through their own marshaller and registration
                // method.
                case FunctionID.LICENSECONFIG_REGISTER_SPEED_OBSERVER:
                    {
                        ISpeedNotifications observer = SpeedNotificationsMarshaller.Decode(data.Reader, ch, this.mBrokers);
                        ch.Free(data);

                        Instance.RegisterSpeedObserver(observer);

                        int resultSize62 = 0;
                        result = ch.Allocate(resultSize62);
                        break;
                    }
                // Ids without a case still free the request, so the buffer is released on this
                // path too. Dus.Fatal then gets a message with the raw id; an id of 999, for
                // example, produces the text "Unsupported method: 999".
                default:
                    ch.Free(data);
                    Dus.Fatal($"Unsupported method: {methodId}");
                    break;
            }

            // On every path the request buffer has already been freed, so the only buffer handed
            // back is the reply allocated from ch.
            return result;
        }

        /// <summary>
        /// Raises the count by one, with no upper check and no involvement of the connection
        /// handler.
        /// </summary>
        public void IncreaseReferenceCount()
        {
            this.mReferenceCount++;
        }

        /// <summary>
        /// Subtracts amount, then asserts the result is not negative and returns it; the field is
        /// changed before the check. From the initial 1 and two increments the count is 3.
        /// DecreaseReferenceCount(3) then returns 0, and a further call with 1 gives -1 and fails
        /// the assertion. An amount of zero returns the count unchanged.
        /// </summary>
        public int DecreaseReferenceCount(int amount)
        {
            this.mReferenceCount -= amount;
            Dus.Assert(this.mReferenceCount >= 0, "Negative reference count");
            return this.mReferenceCount;
        }

        /// <summary>
        /// Does not touch mReferenceCount itself. It passes this stub, the amount and the
        /// ILicenseConfig type to the handler stored at construction.
        /// </summary>
        private void DecreaseReferenceCountLocked(int amount)
        {
            this.mConnection.DecreaseStubReferenceCount(this, amount, typeof(ILicenseConfig));
        }

        /// <summary>
        /// Module id that the handler returns for systemconfig, read once in the constructor.
        /// </summary>
        private readonly byte mModuleId;
        /// <summary>
        /// Handler captured at construction and used only by DecreaseReferenceCountLocked; Receive
        /// works with the handler passed to each call.
        /// </summary>
        private readonly ConnectionHandler mConnection;
        /// <summary>
        /// Passed to every marshaller that handles object or collection values: observers,
        /// callbacks, optional strings, the license overview and feature lists.
        /// </summary>
        private readonly IInterfaceBrokers mBrokers;
        /// <summary>
        /// Starts at one, so a new stub begins with one reference counted; DecreaseReferenceCount
        /// asserts the count never drops below zero.
        /// </summary>
        private int mReferenceCount = 1;
    }
}
