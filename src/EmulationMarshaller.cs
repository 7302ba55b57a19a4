/*
 * Sends an Emulation value as a four-byte Int32 and decodes it by casting the read integer back to
 * Emulation.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class EmulationMarshaller
	{
		public static Int32 SizeOf( Emulation value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, Emulation value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static Emulation Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (Emulation)data.ReadInt32();
		}
	}
}
