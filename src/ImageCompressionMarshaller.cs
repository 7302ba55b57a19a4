/*
 * Writes an ImageCompression value as a four-byte Int32 and reads it back by casting; SizeOf
 * matches that fixed width.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class ImageCompressionMarshaller
	{
		public static Int32 SizeOf( ImageCompression value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, ImageCompression value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static ImageCompression Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (ImageCompression)data.ReadInt32();
		}
	}
}
