/*
 * Marshals a CommitResult as a plain four-byte Int32; Decode casts whatever integer arrives
 * straight back to CommitResult without further checks.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class CommitResultMarshaller
	{
		public static Int32 SizeOf( CommitResult value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, CommitResult value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static CommitResult Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (CommitResult)data.ReadInt32();
		}
	}
}
