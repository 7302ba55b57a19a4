/*
 * Writes a PrintingMode as a four-byte Int32 and reads it back with a cast; SizeOf matches that
 * width.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class PrintingModeMarshaller
	{
		public static Int32 SizeOf( PrintingMode value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, PrintingMode value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static PrintingMode Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (PrintingMode)data.ReadInt32();
		}
	}
}
