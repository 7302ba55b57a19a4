/*
 * Converts a PrintMode to and from a binary stream by passing seven of its fields, one after
 * another, to the matching field marshallers, and reports how many bytes that encoding takes.
 * SizeOf, Encode and Decode walk the same fields in the same order, and no header or length prefix
 * is written. The three must therefore change together, or the reader will misalign.
 */
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class PrintModeMarshaller
    {
     
        public static int SizeOf(PrintMode value)
        {
            // The total is the sum of each field's own SizeOf, taken in the order Encode writes
            // them. A field added to Encode but not here makes the reported size too small.
            return 
                0 // struct (it's like a union without tag
                + PrintResolutionMarshaller.SizeOf(value.Resolution)
                + DoubleMarshaller.SizeOf(value.ResolutionX)
                + DoubleMarshaller.SizeOf(value.ResolutionY)
                + StringMarshaller.SizeOf(value.EcId)
                + StringMarshaller.SizeOf(value.CslId)
                + IntMarshaller.SizeOf(value.BitsPerChannel)
                + StringMarshaller.SizeOf(value.PresentationName)
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            PrintMode item, 
            ConnectionHandler ch, IInterfaceBrokers brokers)
        {
        //struct (it's like a union without tag)
            PrintResolutionMarshaller.Encode(toSend, item.Resolution, ch);
            DoubleMarshaller.Encode(toSend, item.ResolutionX, ch);
            DoubleMarshaller.Encode(toSend, item.ResolutionY, ch);
            StringMarshaller.Encode(toSend, item.EcId, ch);
            StringMarshaller.Encode(toSend, item.CslId, ch);
            IntMarshaller.Encode(toSend, item.BitsPerChannel, ch);
            StringMarshaller.Encode(toSend, item.PresentationName, ch);

        }


       

        public static PrintMode Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Fields are filled one at a time from the stream. If any nested Decode throws, the
            // exception propagates and the partly filled item is never returned.
            PrintMode item = new PrintMode();
            

        //struct (it's like a union without tag)
            item.Resolution = PrintResolutionMarshaller.Decode(data , ch);
            item.ResolutionX = DoubleMarshaller.Decode(data , ch);
            item.ResolutionY = DoubleMarshaller.Decode(data , ch);
            item.EcId = StringMarshaller.Decode(data , ch);
            item.CslId = StringMarshaller.Decode(data , ch);
            item.BitsPerChannel = IntMarshaller.Decode(data , ch);
            item.PresentationName = StringMarshaller.Decode(data , ch);
            return item;
        }

        
        
       
       
    }














}
