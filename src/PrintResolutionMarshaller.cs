/*
 * Sends a PrintResolution as its Int32 value in four bytes; SizeOf is constant and Decode mirrors
 * Encode.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class PrintResolutionMarshaller
	{
		public static Int32 SizeOf( PrintResolution value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, PrintResolution value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static PrintResolution Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (PrintResolution)data.ReadInt32();
		}
	}
}
