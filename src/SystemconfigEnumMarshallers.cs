/*
 * Converts a set of enums to and from a fixed four-byte field on a binary stream, with one static
 * marshaller class per enum, all built to the same pattern. Encode writes the member's numeric
 * value as a little-endian Int32, Decode reads one Int32 and casts it back, and SizeOf reports 4
 * so that code which sums field sizes counts it correctly. Only the number is sent, with no member
 * name or type tag, so sender and receiver must agree on every member's numeric value.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class ModuleTypeMarshaller
    {
     
        public static int SizeOf(ModuleType value)
        {
            // Returns 4 whatever the value, because Encode always writes exactly one Int32. A
            // caller that sums sizes, as PrintModeMarshaller.SizeOf does, relies on this matching
            // the bytes written.
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ModuleType value, 
            ConnectionHandler ch)
        {
            // The Int32 cast is needed to select BinaryWriter.Write(Int32), since no overload
            // takes an enum. It writes little-endian, so a value of 2 goes out as bytes 02 00 00
            // 00.
            toSend.Write((Int32)value);

        }


       

        public static ModuleType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // Casting back does not check that the number names a defined member, so an unknown
            // value such as 99 is returned as ModuleType 99 and callers need a fallback.
            return (ModuleType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ActivationStateMarshaller
    {
     
        public static int SizeOf(ActivationState value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ActivationState value, 
            ConnectionHandler ch)
        {
            // A negative value is written in two's complement, so -1 becomes FF FF FF FF, and
            // Decode below restores -1 unchanged.
            toSend.Write((Int32)value);

        }


       

        public static ActivationState Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // ReadInt32 consumes four bytes and throws EndOfStreamException if the stream ends
            // first, so no value is returned for this field.
            return (ActivationState)data.ReadInt32();
        }

        
        
       
       
    }




    public static class SummaryFileTypeMarshaller
    {
     
        public static int SizeOf(SummaryFileType value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            SummaryFileType value, 
            ConnectionHandler ch)
        {
            // Only the number crosses the wire. Renumbering a member, or inserting one ahead of
            // members with implicit values, changes what this writes and breaks decoding on a peer
            // built with the old numbering.
            toSend.Write((Int32)value);

        }


       

        public static SummaryFileType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (SummaryFileType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class MriInfoMarshaller
    {
     
        public static int SizeOf(MriInfo value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            MriInfo value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static MriInfo Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // Reading advances data by exactly four bytes, which lets the next field's decoder in
            // a struct start at the right offset.
            return (MriInfo)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ModulePositionMarshaller
    {
     
        public static int SizeOf(ModulePosition value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ModulePosition value, 
            ConnectionHandler ch)
        {
            // Worked example: a value of 258 (0x102) is written as 02 01 00 00, and Decode reads
            // those bytes back as 258.
            toSend.Write((Int32)value);

        }


       

        public static ModulePosition Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (ModulePosition)data.ReadInt32();
        }

        
        
       
       
    }




    public static class WasteTypeMarshaller
    {
     
        public static int SizeOf(WasteType value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            WasteType value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static WasteType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // BinaryReader reads little-endian on every host rather than the machine's native
            // order, so peers on different architectures decode the same value.
            return (WasteType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ExternalFinisherTypeMarshaller
    {
     
        public static int SizeOf(ExternalFinisherType value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ExternalFinisherType value, 
            ConnectionHandler ch)
        {
            // No validation happens here; whatever value the enum variable holds, defined or not,
            // is written as it is.
            toSend.Write((Int32)value);

        }


       

        public static ExternalFinisherType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (ExternalFinisherType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ExternalSheetFinisherTypeMarshaller
    {
     
        public static int SizeOf(ExternalSheetFinisherType value)
        {
            // This must stay equal to the width Encode writes; changing one without the other
            // misaligns every field that follows in the stream.
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ExternalSheetFinisherType value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static ExternalSheetFinisherType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (ExternalSheetFinisherType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class RecoveryStrategyMarshaller
    {
     
        public static int SizeOf(RecoveryStrategy value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            RecoveryStrategy value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static RecoveryStrategy Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // Encode and Decode are exact inverses for every Int32, so a round trip never alters
            // the value, even for undefined members.
            return (RecoveryStrategy)data.ReadInt32();
        }

        
        
       
       
    }




    /// <summary>
    /// Uses the same four-byte layout as the other marshallers here. The stream carries no marker
    /// saying the value is an EngineGeneration, so the reader must expect it at this position.
    /// </summary>
    public static class EngineGenerationMarshaller
    {
     
        public static int SizeOf(EngineGeneration value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            EngineGeneration value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static EngineGeneration Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (EngineGeneration)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ScannerMarshaller
    {
     
        public static int SizeOf(Scanner value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            Scanner value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static Scanner Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // No range check happens here, so the returned Scanner may hold a value outside its
            // declared members.
            return (Scanner)data.ReadInt32();
        }

        
        
       
       
    }




    public static class PrinterMarshaller
    {
     
        public static int SizeOf(Printer value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            Printer value, 
            ConnectionHandler ch)
        {
            // Writes at whatever position toSend currently has; the caller owns the writer and
            // decides where this field lands.
            toSend.Write((Int32)value);

        }


       

        public static Printer Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (Printer)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ContinentMarshaller
    {
     
        public static int SizeOf(Continent value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            Continent value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static Continent Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // The same four bytes would decode under any other enum here too, so reading fields in
            // the wrong order fails silently rather than with an error.
            return (Continent)data.ReadInt32();
        }

        
        
       
       
    }




    public static class LanguageMarshaller
    {
     
        public static int SizeOf(Language value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            Language value, 
            ConnectionHandler ch)
        {
            // A value of 7 goes out as 07 00 00 00, and Decode later turns those bytes back into
            // the Language value 7.
            toSend.Write((Int32)value);

        }


       

        public static Language Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (Language)data.ReadInt32();
        }

        
        
       
       
    }




    public static class MeasurementUnitMarshaller
    {
     
        public static int SizeOf(MeasurementUnit value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            MeasurementUnit value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static MeasurementUnit Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // The cast from Int32 reinterprets the same number and cannot fail, so the only error
            // path is the read itself.
            return (MeasurementUnit)data.ReadInt32();
        }

        
        
       
       
    }




    public static class FamilyTypeMarshaller
    {
     
        public static int SizeOf(FamilyType value)
        {
            // Does not depend on value, so it gives the same 4 even for an undefined member.
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            FamilyType value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static FamilyType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (FamilyType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ProductNameMarshaller
    {
     
        public static int SizeOf(ProductName value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            ProductName value, 
            ConnectionHandler ch)
        {
            // The value is written as a number, not as text. The member's name never reaches the
            // stream, so renaming a member keeps the wire format while renumbering breaks it.
            toSend.Write((Int32)value);

        }


       

        public static ProductName Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (ProductName)data.ReadInt32();
        }

        
        
       
       
    }




    public static class LicenseNoticeMarshaller
    {
     
        public static int SizeOf(LicenseNotice value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            LicenseNotice value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static LicenseNotice Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // A value written by a peer with members this side does not define comes back as a
            // bare number rather than as an error.
            return (LicenseNotice)data.ReadInt32();
        }

        
        
       
       
    }




    public static class LicenseTypeMarshaller
    {
     
        public static int SizeOf(LicenseType value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            LicenseType value, 
            ConnectionHandler ch)
        {
            // The four bytes written here are what SizeOf above reports; the two must change
            // together.
            toSend.Write((Int32)value);

        }


       

        public static LicenseType Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (LicenseType)data.ReadInt32();
        }

        
        
       
       
    }




    public static class MediaKindMarshaller
    {
     
        public static int SizeOf(MediaKind value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            MediaKind value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static MediaKind Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // Reads from the current position of data, so calls must follow the same field order
            // the encoder used.
            return (MediaKind)data.ReadInt32();
        }

        
        
       
       
    }




    public static class ConsumableMarshaller
    {
     
        public static int SizeOf(Consumable value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            Consumable value, 
            ConnectionHandler ch)
        {
            // Example: a value of 16 (0x10) is written as 10 00 00 00.
            toSend.Write((Int32)value);

        }


       

        public static Consumable Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (Consumable)data.ReadInt32();
        }

        
        
       
       
    }




    public static class FaceDirectionMarshaller
    {
     
        public static int SizeOf(FaceDirection value)
        {
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            FaceDirection value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static FaceDirection Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // The position in data moves forward by four bytes even when the decoded number names
            // no member, so later fields still line up.
            return (FaceDirection)data.ReadInt32();
        }

        
        
       
       
    }




    public static class FeedDirectionMarshaller
    {
     
        public static int SizeOf(FeedDirection value)
        {
            // Reports 4 to match the single Int32 written below.
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            FeedDirection value, 
            ConnectionHandler ch)
        {
            // Writes the same layout as MediaFeedDirectionMarshaller below, so the bytes alone
            // cannot tell the two enums apart; only the field position does.
            toSend.Write((Int32)value);

        }


       

        public static FeedDirection Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            return (FeedDirection)data.ReadInt32();
        }

        
        
       
       
    }




    public static class MediaFeedDirectionMarshaller
    {
     
        public static int SizeOf(MediaFeedDirection value)
        {
            // Fixed at 4, matching the single ReadInt32 in Decode.
            return 
                    4 //enum
                ;
        }


        public static void Encode(
            BinaryWriter toSend, 
            MediaFeedDirection value, 
            ConnectionHandler ch)
        {
            toSend.Write((Int32)value);

        }


       

        public static MediaFeedDirection Decode(
            BinaryReader data,
            ConnectionHandler ch)
        {
          
            
            
            // Like the others, this returns the raw Int32 as the enum and relies on the sender's
            // numbering matching this build's.
            return (MediaFeedDirection)data.ReadInt32();
        }

        
        
       
       
    }




}
