/*
 * Carries a BitmapFormat as its Int32 value in four bytes; Encode and Decode must stay symmetric,
 * and SizeOf matches the written width.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class BitmapFormatMarshaller
	{
		public static Int32 SizeOf( BitmapFormat value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, BitmapFormat value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static BitmapFormat Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (BitmapFormat)data.ReadInt32();
		}
	}
}
