/*
 * Marshals a list of string lists: an outer Int32 count, then each inner list through
 * SettingValuesMarshaller with its own count prefix. For example, [[a], []] measures 4 + (4 + size
 * of a) + 4.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SettingValuesListMarshaller
	{
		public static Int32 SizeOf(List<List<String>> value)
		{
			// Four bytes for the outer count; each inner list adds its own four-byte prefix plus
			// its strings.
			Int32 size = 4;
			foreach(List<String> item in value)
			{
				size += SettingValuesMarshaller.SizeOf(item);
			}
			return size;
		}

		public static void Encode(BinaryWriter toSend, List<List<String>> settingValuesList, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			// The outer count and the inner lists are both read from this copy, keeping them
			// consistent.
			List<List<String>> list = new List<List<String>>(settingValuesList);
			int size = list.Count;
			toSend.Write(size);

			foreach (List<String> item in list)
			{
				SettingValuesMarshaller.Encode(toSend, item, ch, brokers);
			}
		}

		public static List<List<String>> Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			int size = data.ReadInt32();
			// A negative outer count is rejected; inner counts are checked by
			// SettingValuesMarshaller.Decode.
			if (size < 0)
			{
				throw new InvalidDataException("Negative element count in SettingValuesList");
			}
			List<List<String>> list = new List<List<String>>();
			for (int i = 0; i < size; ++i)
			{
				list.Add(SettingValuesMarshaller.Decode(data, ch, brokers));
			}
			return list;
		}
	}
}
