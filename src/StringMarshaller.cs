/*
 * Frames a string as a four-byte byte count followed by its UTF-8 bytes, and reads the same
 * framing back.
 */
using System.IO;

namespace Ixvera.Proglibs.Ipc2
{
    /// @private
    /** \private */
internal static class StringMarshaller {
    internal static int SizeOf(string value) {
        // Example: "é" is two UTF-8 bytes, giving 6.
        return 4 + System.Text.Encoding.UTF8.GetByteCount(value);
    }

    internal static void Encode(BinaryWriter toSend, string value, ConnectionHandler ch) {

        var bytes = System.Text.Encoding.UTF8.GetBytes(value);
        // Plain int prefix, not BinaryWriter's variable-length string prefix.
        toSend.Write(bytes.Length);
        toSend.Write(bytes);

    }

    internal static string Decode(BinaryReader data, ConnectionHandler ch) {

        var len = data.ReadInt32();
        var bytes = data.ReadBytes(len);
        return System.Text.Encoding.UTF8.GetString(bytes);
      
    }
}
}
