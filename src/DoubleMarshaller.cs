/*
 * Encodes a double as eight bytes through BinaryWriter, decodes it with ReadDouble, and reports
 * that fixed eight-byte size from SizeOf.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// @private
    /** \private */
internal static class DoubleMarshaller {
    internal static int SizeOf(double value) {
        return 8;
    }

    internal static void Encode(BinaryWriter toSend, double value, ConnectionHandler ch) {

        toSend.Write(value);

    }

    internal static double Decode(BinaryReader data, ConnectionHandler ch) {

        return data.ReadDouble();

    }
}
}
