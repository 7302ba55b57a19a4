/*
 * Sends a SheetOrder as a four-byte Int32 and decodes it by casting the integer back to
 * SheetOrder.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SheetOrderMarshaller
	{
		public static Int32 SizeOf( SheetOrder value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, SheetOrder value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static SheetOrder Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (SheetOrder)data.ReadInt32();
		}
	}
}
