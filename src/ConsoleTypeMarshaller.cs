/*
 * Encodes a ConsoleType as its Int32 value in four bytes; SizeOf returns that fixed width and
 * Decode reverses the cast.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class ConsoleTypeMarshaller
	{
		public static Int32 SizeOf( ConsoleType value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, ConsoleType value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static ConsoleType Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (ConsoleType)data.ReadInt32();
		}
	}
}
