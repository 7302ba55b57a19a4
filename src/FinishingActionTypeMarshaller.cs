/*
 * Marshals a FinishingActionType as a four-byte Int32; the ConnectionHandler parameter keeps the
 * same signature as the other marshallers.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class FinishingActionTypeMarshaller
	{
		public static Int32 SizeOf( FinishingActionType value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, FinishingActionType value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static FinishingActionType Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (FinishingActionType)data.ReadInt32();
		}
	}
}
