/*
 * Writes a list of setting values as an Int32 count followed by each string in Ipc2 string
 * encoding; SettingValuesListMarshaller uses it for each inner list, so a format change here
 * alters that format too.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SettingValuesMarshaller
	{
		public static Int32 SizeOf(List<String> value)
		{
			// The count prefix takes four bytes, so an empty list measures 4.
			Int32 size = 4;
			foreach(String item in value)
			{
				size += Proglibs.Ipc2.StringMarshaller.SizeOf(item);
			}
			return size;
		}

		public static void Encode(BinaryWriter toSend, List<String> settingValues, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			// Count and strings are taken from this one copy, so the written count matches the
			// strings encoded.
			List<String> list = new List<String>(settingValues);
			int size = list.Count;
			toSend.Write(size);

			foreach (String item in list)
			{
				Proglibs.Ipc2.StringMarshaller.Encode(toSend, item, ch);
			}
		}

		public static List<String> Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			int size = data.ReadInt32();
			// A negative count is rejected as invalid; zero yields an empty list.
			if (size < 0)
			{
				throw new InvalidDataException("Negative element count in SettingValues");
			}
			List<String> list = new List<String>();
			for (int i = 0; i < size; ++i)
			{
				list.Add(Proglibs.Ipc2.StringMarshaller.Decode(data, ch));
			}
			return list;
		}
	}
}
