/*
 * Passes a single byte straight through the writer and reader, so SizeOf is always one.
 */
using System;
using System.IO;

namespace Ixvera.Proglibs.Ipc2
{
    /// @private
    /** \private */
internal static class ByteMarshaller {
    internal static int SizeOf(Byte value) {
        return 1;
    }

    internal static void Encode(BinaryWriter toSend, Byte value, ConnectionHandler ch) {

        // The byte is written unchanged, with no prefix.
        toSend.Write(value);

    }

    internal static Byte Decode(BinaryReader data, ConnectionHandler ch) {

        return data.ReadByte();
      
    }
}
}
