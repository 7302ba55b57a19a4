/*
 * Writes a feature list as an Int32 element count followed by each string in Ipc2 string encoding,
 * and reads it back in that order. SizeOf sums the same parts, so it must change whenever Encode
 * does.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
	public static class FeatureListMarshaller
	{
		public static Int32 SizeOf(List<String> value)
		{
			// Four bytes cover the count prefix, so an empty list measures 4; two strings add
			// their own encoded sizes.
			Int32 size = 4;
			foreach(String item in value)
			{
				size += Proglibs.Ipc2.StringMarshaller.SizeOf(item);
			}
			return size;
		}

		public static void Encode(BinaryWriter toSend, List<String> featureList, Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
		{
			// The count and the items both come from this one copy, so the written count matches
			// the strings that follow.
			List<String> list = new List<String>(featureList);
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
			// A negative count can't come from Encode and is rejected; zero yields an empty list.
			if (size < 0)
			{
				throw new InvalidDataException("Negative element count in FeatureList");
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
