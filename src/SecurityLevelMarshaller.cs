/*
 * Carries a SecurityLevel as its Int32 value in four bytes; Decode casts the integer read back to
 * SecurityLevel.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SecurityLevelMarshaller
	{
		public static Int32 SizeOf( SecurityLevel value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, SecurityLevel value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static SecurityLevel Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (SecurityLevel)data.ReadInt32();
		}
	}
}
