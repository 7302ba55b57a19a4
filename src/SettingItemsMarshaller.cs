/*
 * Marshals a list of SettingItem as an Int32 count followed by each item through
 * SettingItemMarshaller, passing the brokers along to every element. SizeOf adds the same parts,
 * so it depends on SettingItemMarshaller.SizeOf agreeing with its Encode.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class SettingItemsMarshaller
	{
		public static Int32 SizeOf(List<SettingItem> value)
		{
			// Start from four bytes for the count, so an empty list measures 4.
			Int32 size = 4;
			foreach(SettingItem item in value)
			{
				size += SettingItemMarshaller.SizeOf(item);
			}
			return size;
		}

		public static void Encode(BinaryWriter toSend, List<SettingItem> settingItems, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			// Count and items are taken from this one copy, keeping the written count equal to the
			// items encoded.
			List<SettingItem> list = new List<SettingItem>(settingItems);
			int size = list.Count;
			toSend.Write(size);

			foreach (SettingItem item in list)
			{
				SettingItemMarshaller.Encode(toSend, item, ch, brokers);
			}
		}

		public static List<SettingItem> Decode(BinaryReader data, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			int size = data.ReadInt32();
			// A negative count is rejected as malformed input; zero returns an empty list.
			if (size < 0)
			{
				throw new InvalidDataException("Negative element count in SettingItems");
			}
			List<SettingItem> list = new List<SettingItem>();
			for (int i = 0; i < size; ++i)
			{
				list.Add(SettingItemMarshaller.Decode(data, ch, brokers));
			}
			return list;
		}
	}
}
