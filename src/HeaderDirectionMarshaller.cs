/*
 * Sends a HeaderDirection as a fixed four-byte Int32, so SizeOf is constant and Decode reads
 * exactly four bytes.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class HeaderDirectionMarshaller
	{
		public static Int32 SizeOf( HeaderDirection value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, HeaderDirection value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static HeaderDirection Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (HeaderDirection)data.ReadInt32();
		}
	}
}
