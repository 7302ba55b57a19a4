/*
 * Encodes a SmoothingTargetText as its Int32 value in four bytes; SizeOf returns that fixed width
 * and Decode reverses the cast.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SmoothingTargetTextMarshaller
	{
		public static Int32 SizeOf( SmoothingTargetText value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, SmoothingTargetText value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static SmoothingTargetText Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (SmoothingTargetText)data.ReadInt32();
		}
	}
}
