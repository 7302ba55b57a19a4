/*
 * Encodes an int as four bytes via BinaryWriter and reads it back with ReadInt32, so SizeOf is
 * four.
 */
using System.IO;

namespace Ixvera.Proglibs.Ipc2
{
    /// @private
    /** \private */
internal static class IntMarshaller {
    internal static int SizeOf(int value) {
        return 4;
    }

    internal static void Encode(BinaryWriter toSend, int value, ConnectionHandler ch) {

        // Little-endian, as BinaryWriter writes integers.
        toSend.Write(value);

    }

    internal static int Decode(BinaryReader data, ConnectionHandler ch) {

        return data.ReadInt32();

    }
}
}
