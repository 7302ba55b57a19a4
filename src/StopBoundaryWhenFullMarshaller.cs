/*
 * Marshals a StopBoundaryWhenFull as a fixed four-byte Int32, with Decode casting the read integer
 * back to the enum.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class StopBoundaryWhenFullMarshaller
	{
		public static Int32 SizeOf( StopBoundaryWhenFull value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, StopBoundaryWhenFull value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static StopBoundaryWhenFull Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (StopBoundaryWhenFull)data.ReadInt32();
		}
	}
}
