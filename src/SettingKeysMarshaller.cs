/*
 * Writes a list of setting keys as an Int32 count followed by each key in Ipc2 string encoding,
 * and Decode reads them back in the same order. SizeOf sums the count prefix and each string's
 * encoded size.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SettingKeysMarshaller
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

		public static void Encode(BinaryWriter toSend, List<String> settingKeys, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			// Both the count and the strings come from this copy, so the count matches what
			// follows.
			List<String> list = new List<String>(settingKeys);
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
			// A negative count is rejected; zero gives an empty list without reading further.
			if (size < 0)
			{
				throw new InvalidDataException("Negative element count in SettingKeys");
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
