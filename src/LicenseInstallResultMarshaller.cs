/*
 * Carries a LicenseInstallResult as its Int32 value in four bytes; Decode casts the received
 * integer straight back to the enum type.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class LicenseInstallResultMarshaller
	{
		public static Int32 SizeOf( LicenseInstallResult value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, LicenseInstallResult value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static LicenseInstallResult Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (LicenseInstallResult)data.ReadInt32();
		}
	}
}
