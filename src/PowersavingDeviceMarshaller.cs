/*
 * Marshals a PowersavingDevice as a four-byte Int32, with Decode casting the read integer back to
 * PowersavingDevice.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class PowersavingDeviceMarshaller
	{
		public static Int32 SizeOf( PowersavingDevice value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, PowersavingDevice value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static PowersavingDevice Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (PowersavingDevice)data.ReadInt32();
		}
	}
}
