/*
 * Encodes a long as eight bytes through BinaryWriter and reads it back with ReadInt64; SizeOf
 * returns that fixed eight-byte width.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// @private
    /** \private */
internal static class LongMarshaller {
    internal static int SizeOf(long value) {
        return 8;
    }

    internal static void Encode(BinaryWriter toSend, long value, ConnectionHandler ch) {

        toSend.Write(value);

    }

    internal static long Decode(BinaryReader data, ConnectionHandler ch) {

        return data.ReadInt64();

    }
}
}
