/*
 * Writes a ThinLineControl as a four-byte Int32 and restores it on Decode with a cast; SizeOf is
 * constant.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class ThinLineControlMarshaller
	{
		public static Int32 SizeOf( ThinLineControl value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, ThinLineControl value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static ThinLineControl Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (ThinLineControl)data.ReadInt32();
		}
	}
}
