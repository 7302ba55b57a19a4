/*
 * Encodes a bool as one byte and decodes it back; SizeOf returns that fixed width.
 */
using System.IO;

namespace Ixvera.Proglibs.Ipc2
{
    /// @private
    /** \private */
internal static class BoolMarshaller {
    internal static int SizeOf(bool value) {
        return 1;
    }

    internal static void Encode(BinaryWriter toSend, bool value, ConnectionHandler ch) {

        // Stored as 1 for true and 0 for false.
        toSend.Write(value);

    }

    internal static bool Decode(BinaryReader data, ConnectionHandler ch) {

        return data.ReadBoolean();

    }
}
}
