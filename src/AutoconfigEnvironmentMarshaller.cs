/*
 * Sends an AutoconfigEnvironment over the Ipc2 connection as a fixed four-byte Int32; SizeOf
 * reports that width and Decode casts the read integer back.
 */
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class AutoconfigEnvironmentMarshaller
	{
		public static Int32 SizeOf( AutoconfigEnvironment value)
		{
			return 4;
		}

		public static void Encode(BinaryWriter toSend, AutoconfigEnvironment value, Proglibs.Ipc2.ConnectionHandler ch)
		{
			toSend.Write((Int32)value);
		}

		public static AutoconfigEnvironment Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch)
		{
			return (AutoconfigEnvironment)data.ReadInt32();
		}
	}
}
