/*
 * Serializes a LicenseSummaryFileCreationResult as a plain four-byte Int32; SizeOf reports that
 * fixed width and Decode reverses the cast from the integer read.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class LicenseSummaryFileCreationResultMarshaller
	{
		public static Int32 SizeOf( LicenseSummaryFileCreationResult value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, LicenseSummaryFileCreationResult value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static LicenseSummaryFileCreationResult Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (LicenseSummaryFileCreationResult)data.ReadInt32();
		}
	}
}
