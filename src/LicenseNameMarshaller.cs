/*
 * Defines the licence names and carries each on the wire as its underlying int, four bytes long,
 * in the same way as the plain integer marshallers.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Members take implicit values from their position, Base being 0 and PrintheadPac 40, so
    /// reordering or inserting members changes the numbers both ends exchange.
    /// </summary>
    public enum LicenseName {
        Base,
        DpPs,
        DpAppePdf,
        DpPpml,
        DpPcl,
        DpXps,
        TpPcl,
        TpIpds,
        Scan2file,
        Eshredding,
        Streaming,
        Dplink,
        FontJapanese,
        FontSimplifiedChinese,
        FontTraditionalChinese,
        FontKorean,
        KodakTicket,
        MultipleQueues,
        Docbox,
        PageProgramming,
        Accounting,
        Schedule,
        ResetBillingCounters,
        BlackSheets,
        Micr,
        ColorScanning,
        RemoteServices,
        RemoteMeterReading,
        RemoteManager,
        CanonServiceInteroperability,
        ConfigurablePoc,
        EcoMode,
        AdvancedColorManagement,
        TpIpdspdf,
        AppeTrapping,
        ExtendedKom,
        RegionCn,
        RegionKr,
        IntegrityCheck,
        VolumePac,
        PrintheadPac
    }

    public static class LicenseNameMarshaller {
        public static int SizeOf(LicenseName value) {
            return 4;
        }

        public static void Encode(BinaryWriter toSend, LicenseName value, ConnectionHandler ch) {

            toSend.Write((int)value);

        }

        public static LicenseName Decode(BinaryReader data, ConnectionHandler ch) {

            // Any integer casts to LicenseName, so a value with no named member, such as 41, comes
            // back unchanged rather than failing.
            return (LicenseName) data.ReadInt32();

        }
    }
}
