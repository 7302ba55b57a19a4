/*
 * Encodes a FinishingActionValue as its Int32 value in four bytes and restores it on Decode by
 * casting the integer back.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class FinishingActionValueMarshaller
	{
		public static Int32 SizeOf( FinishingActionValue value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, FinishingActionValue value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static FinishingActionValue Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (FinishingActionValue)data.ReadInt32();
		}
	}
}
