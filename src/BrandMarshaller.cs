/*
 * Writes a Brand as a four-byte Int32 and reads it back by casting the integer, so SizeOf is
 * always 4.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class BrandMarshaller
	{
		public static Int32 SizeOf( Brand value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, Brand value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static Brand Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (Brand)data.ReadInt32();
		}
	}
}
