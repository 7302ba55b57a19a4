/*
 * Encodes a SettingItem as two strings, Key then Value, and decodes them in the same order. SizeOf
 * adds the two encoded string sizes so a buffer can be allocated before Encode writes into it.
 */
using Ixvera.Proglibs.Ipc2;
using System;
using System.IO;

namespace Ixvera.IFace.Systemconfig
{
    public static class SettingItemMarshaller
    {
        public static Int32 SizeOf(SettingItem value)
        {
            int sizeOfMessage = 0;
            sizeOfMessage += StringMarshaller.SizeOf(value.Key);
            sizeOfMessage += StringMarshaller.SizeOf(value.Value);
            return sizeOfMessage;
        }

        public static void Encode(BinaryWriter toSend, SettingItem item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            StringMarshaller.Encode(toSend, item.Key, ch);
            StringMarshaller.Encode(toSend, item.Value, ch);
        }

        public static SettingItem Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Key must be read before Value to match Encode; if only one side swapped the order,
            // the two fields would trade places.
            var result = new SettingItem();
            result.Key = StringMarshaller.Decode(data, ch);
            result.Value = StringMarshaller.Decode(data, ch);
            return result;
        }
    }
}
