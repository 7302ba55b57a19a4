/*
 * Encodes a PrintSharpness as a fixed four-byte Int32 and decodes it by casting the integer back.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class PrintSharpnessMarshaller
	{
		public static Int32 SizeOf( PrintSharpness value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, PrintSharpness value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static PrintSharpness Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (PrintSharpness)data.ReadInt32();
		}
	}
}
