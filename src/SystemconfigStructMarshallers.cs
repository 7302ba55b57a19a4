/*
 * Serializes the systemconfig value types field by field onto a BinaryWriter and reads them back.
 * Each marshaller's SizeOf, Encode and Decode must agree on field order and byte count. Decode
 * builds its result with an object initializer, whose assignments run top to bottom, so reads
 * happen in the same order as the writes. Nullable fields are preceded by a one-byte presence flag
 * written with BinaryWriter.Write(bool). Nested types go to their own marshallers, with brokers
 * passed on where those marshallers take it.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// MinX, MaxX, MinZ and MaxZ, one Int32 each.
    /// </summary>
    public static class SizesMarshaller
    {
        public static int SizeOf(Sizes value)
        {
            // The value is not inspected; the size is always four times the encoded size of one
            // int.
            return 4 * IntMarshaller.SizeOf(0);
        }

        public static void Encode(BinaryWriter toSend, Sizes item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Adding or reordering a field means changing SizeOf, Encode and Decode together,
            // otherwise every later value is read at the wrong offset.
            IntMarshaller.Encode(toSend, item.MinX, ch);
            IntMarshaller.Encode(toSend, item.MaxX, ch);
            IntMarshaller.Encode(toSend, item.MinZ, ch);
            IntMarshaller.Encode(toSend, item.MaxZ, ch);
        }

        public static Sizes Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new Sizes
            {
                MinX = IntMarshaller.Decode(data, ch),
                MaxX = IntMarshaller.Decode(data, ch),
                MinZ = IntMarshaller.Decode(data, ch),
                MaxZ = IntMarshaller.Decode(data, ch)
            };
        }
    }

    /// <summary>
    /// The resolution, then its Sizes.
    /// </summary>
    public static class SizesPerResolutionMarshaller
    {
        public static int SizeOf(SizesPerResolution value)
        {
            // A sum of the two parts. The Sizes part is always four ints, so any variation comes
            // from the resolution part.
            return PrintResolutionMarshaller.SizeOf(value.Resolution) + SizesMarshaller.SizeOf(value.Sizes);
        }

        public static void Encode(BinaryWriter toSend, SizesPerResolution item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            PrintResolutionMarshaller.Encode(toSend, item.Resolution, ch);
            // The resolution marshaller takes no brokers, while SizesMarshaller is called with its
            // full signature.
            SizesMarshaller.Encode(toSend, item.Sizes, ch, brokers);
        }

        public static SizesPerResolution Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Resolution is decoded first because Encode wrote it first; Sizes then takes the next
            // four ints.
            return new SizesPerResolution
            {
                Resolution = PrintResolutionMarshaller.Decode(data, ch),
                Sizes = SizesMarshaller.Decode(data, ch, brokers)
            };
        }
    }

    /// <summary>
    /// A single Int32, MaxCoverage, sized by IntMarshaller.
    /// </summary>
    public static class TonerCoverageMarshaller
    {
        public static int SizeOf(TonerCoverage value)
        {
            return IntMarshaller.SizeOf(value.MaxCoverage);
        }

        public static void Encode(BinaryWriter toSend, TonerCoverage item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IntMarshaller.Encode(toSend, item.MaxCoverage, ch);
        }

        public static TonerCoverage Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new TonerCoverage { MaxCoverage = IntMarshaller.Decode(data, ch) };
        }
    }

    /// <summary>
    /// Every field is optional: a presence flag, then the value when present, as in
    /// TrayLimitsMarshaller.
    /// </summary>
    public static class TrayNamesOptionalMarshaller
    {
        public static int SizeOf(TrayNamesOptional value)
        {
            // One flag byte per field, ten in all, plus the payload of each field that is not
            // null. For example, all fields null gives 10 bytes. With only TrayNumber set, it
            // gives 10 plus IntMarshaller.SizeOf of that number.
            return SizeOf(value.InternalName) + SizeOf(value.PresentationName) + SizeOf(value.Mri)
                + 1 + (value.TrayNumber == null ? 0 : IntMarshaller.SizeOf(value.TrayNumber.Value))
                + SizeOf(value.Jdf) + SizeOf(value.Ojt) + SizeOf(value.Xpif)
                + SizeOf(value.Xjt) + SizeOf(value.Kdk) + SizeOf(value.Ps);
        }

        public static void Encode(BinaryWriter toSend, TrayNamesOptional item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // String fields use the three-argument private overload and name lists use the
            // four-argument one. Overload resolution picks between them by the field's type.
            Encode(toSend, item.InternalName, ch);
            Encode(toSend, item.PresentationName, ch);
            Encode(toSend, item.Mri, ch);
            // TrayNumber is the only int? field, so its flag is written here directly instead of
            // through a helper.
            int? trayNumber = item.TrayNumber;
            toSend.Write(trayNumber != null);
            if (trayNumber != null)
                IntMarshaller.Encode(toSend, trayNumber.Value, ch);
            Encode(toSend, item.Jdf, ch, brokers);
            Encode(toSend, item.Ojt, ch, brokers);
            Encode(toSend, item.Xpif, ch, brokers);
            Encode(toSend, item.Xjt, ch, brokers);
            Encode(toSend, item.Kdk, ch, brokers);
            Encode(toSend, item.Ps, ch, brokers);
        }

        public static TrayNamesOptional Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Each field reads its flag first and its value only when the flag is true, in the
            // order Encode wrote them. An absent field becomes null.
            return new TrayNamesOptional
            {
                InternalName = data.ReadBoolean() ? StringMarshaller.Decode(data, ch) : null,
                PresentationName = data.ReadBoolean() ? StringMarshaller.Decode(data, ch) : null,
                Mri = data.ReadBoolean() ? StringMarshaller.Decode(data, ch) : null,
                TrayNumber = data.ReadBoolean() ? IntMarshaller.Decode(data, ch) : (int?)null,
                Jdf = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null,
                Ojt = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null,
                Xpif = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null,
                Xjt = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null,
                Kdk = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null,
                Ps = data.ReadBoolean() ? OutputTrayNamesMarshaller.Decode(data, ch, brokers) : null
            };
        }

        /// <summary>
        /// An empty string is not null, so it costs the flag byte plus a full StringMarshaller
        /// encoding, and it decodes as an empty string rather than null.
        /// </summary>
        private static int SizeOf(string value) => 1 + (value == null ? 0 : StringMarshaller.SizeOf(value));

        /// <summary>
        /// Name lists are sized by OutputTrayNamesMarshaller; a null list costs only its flag byte.
        /// </summary>
        private static int SizeOf(List<string> value) => 1 + (value == null ? 0 : OutputTrayNamesMarshaller.SizeOf(value));

        private static void Encode(BinaryWriter toSend, string value, ConnectionHandler ch)
        {
            // The flag comes first so that Decode knows whether a value follows.
            toSend.Write(value != null);
            if (value != null)
                StringMarshaller.Encode(toSend, value, ch);
        }

        private static void Encode(BinaryWriter toSend, List<string> value, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            toSend.Write(value != null);
            // A non-null empty list is still flagged as present and passed to
            // OutputTrayNamesMarshaller.
            if (value != null)
                OutputTrayNamesMarshaller.Encode(toSend, value, ch, brokers);
        }
    }

    /// <summary>
    /// A presence flag, then the string when Value is not null.
    /// </summary>
    public static class OptionalStringMarshaller
    {
        public static int SizeOf(OptionalString value)
        {
            // A null Value encodes as a single false byte. Any non-null string, even an empty one,
            // adds its StringMarshaller size.
            return 1 + (value.Value == null ? 0 : StringMarshaller.SizeOf(value.Value));
        }

        public static void Encode(BinaryWriter toSend, OptionalString item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            string value = item.Value;
            toSend.Write(value != null);
            if (value != null)
                StringMarshaller.Encode(toSend, value, ch);
        }

        public static OptionalString Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // A false flag yields an OptionalString whose Value is null; the string is read only
            // after a true flag.
            return new OptionalString { Value = data.ReadBoolean() ? StringMarshaller.Decode(data, ch) : null };
        }
    }

    /// <summary>
    /// Id, Name, Enabled.
    /// </summary>
    public static class PocActionMarshaller
    {
        public static int SizeOf(PocAction value)
        {
            // Depends on Name through StringMarshaller.SizeOf, so it has to be computed for each
            // value.
            return IntMarshaller.SizeOf(value.Id) + StringMarshaller.SizeOf(value.Name) + BoolMarshaller.SizeOf(value.Enabled);
        }

        public static void Encode(BinaryWriter toSend, PocAction item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IntMarshaller.Encode(toSend, item.Id, ch);
            StringMarshaller.Encode(toSend, item.Name, ch);
            BoolMarshaller.Encode(toSend, item.Enabled, ch);
        }

        public static PocAction Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Fields are read as Id, Name, Enabled to match Encode; a reordering on one side
            // shifts every later read.
            return new PocAction
            {
                Id = IntMarshaller.Decode(data, ch),
                Name = StringMarshaller.Decode(data, ch),
                Enabled = BoolMarshaller.Decode(data, ch)
            };
        }
    }

    /// <summary>
    /// The action type, then its list of values.
    /// </summary>
    public static class FinishingActionMarshaller
    {
        public static int SizeOf(FinishingAction value)
        {
            // The list part is sized from value.Values, so the total changes with the list's
            // contents.
            return FinishingActionTypeMarshaller.SizeOf(value.Type) + FinishingActionValuesMarshaller.SizeOf(value.Values);
        }

        public static void Encode(BinaryWriter toSend, FinishingAction item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            FinishingActionTypeMarshaller.Encode(toSend, item.Type, ch);
            FinishingActionValuesMarshaller.Encode(toSend, item.Values, ch, brokers);
        }

        /// <summary>
        /// Type is read before Values, so the list's decoding starts right after the type's bytes.
        /// </summary>
        public static FinishingAction Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new FinishingAction
            {
                Type = FinishingActionTypeMarshaller.Decode(data, ch),
                Values = FinishingActionValuesMarshaller.Decode(data, ch, brokers)
            };
        }
    }

    /// <summary>
    /// MediaKind then FeedDirection, each through its own marshaller and without brokers.
    /// </summary>
    public static class InputTrayMediaCapabilityMarshaller
    {
        public static int SizeOf(InputTrayMediaCapability value)
        {
            return MediaKindMarshaller.SizeOf(value.MediaKind) + MediaFeedDirectionMarshaller.SizeOf(value.FeedDirection);
        }

        public static void Encode(BinaryWriter toSend, InputTrayMediaCapability item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            MediaKindMarshaller.Encode(toSend, item.MediaKind, ch);
            MediaFeedDirectionMarshaller.Encode(toSend, item.FeedDirection, ch);
        }

        public static InputTrayMediaCapability Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new InputTrayMediaCapability
            {
                MediaKind = MediaKindMarshaller.Decode(data, ch),
                FeedDirection = MediaFeedDirectionMarshaller.Decode(data, ch)
            };
        }
    }

    /// <summary>
    /// Name, State, Notice, then the expiration as an Int64.
    /// </summary>
    public static class LicenseInfoMarshaller
    {
        public static int SizeOf(LicenseInfo value)
        {
            // The four parts are summed in the same order that Encode writes them.
            return LicenseNameMarshaller.SizeOf(value.Name) + ActivationStateMarshaller.SizeOf(value.State)
                + LicenseNoticeMarshaller.SizeOf(value.Notice) + LongMarshaller.SizeOf(value.Expiration);
        }

        public static void Encode(BinaryWriter toSend, LicenseInfo item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            LicenseNameMarshaller.Encode(toSend, item.Name, ch);
            ActivationStateMarshaller.Encode(toSend, item.State, ch);
            LicenseNoticeMarshaller.Encode(toSend, item.Notice, ch);
            LongMarshaller.Encode(toSend, item.Expiration, ch);
        }

        public static LicenseInfo Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new LicenseInfo
            {
                Name = LicenseNameMarshaller.Decode(data, ch),
                State = ActivationStateMarshaller.Decode(data, ch),
                Notice = LicenseNoticeMarshaller.Decode(data, ch),
                Expiration = LongMarshaller.Decode(data, ch)
            };
        }
    }

    /// <summary>
    /// Only Enabled goes on the wire.
    /// </summary>
    public static class DdiInfoMarshaller
    {
        public static int SizeOf(DdiInfo value)
        {
            return BoolMarshaller.SizeOf(value.Enabled);
        }

        public static void Encode(BinaryWriter toSend, DdiInfo item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            BoolMarshaller.Encode(toSend, item.Enabled, ch);
        }

        public static DdiInfo Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new DdiInfo { Enabled = BoolMarshaller.Decode(data, ch) };
        }
    }

    /// <summary>
    /// Sample, then Dev.
    /// </summary>
    public static class BstModificationMarshaller
    {
        public static int SizeOf(BstModification value)
        {
            return BoolMarshaller.SizeOf(value.Sample) + BoolMarshaller.SizeOf(value.Dev);
        }

        public static void Encode(BinaryWriter toSend, BstModification item, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            BoolMarshaller.Encode(toSend, item.Sample, ch);
            BoolMarshaller.Encode(toSend, item.Dev, ch);
        }

        public static BstModification Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            return new BstModification
            {
                Sample = BoolMarshaller.Decode(data, ch),
                Dev = BoolMarshaller.Decode(data, ch)
            };
        }
    }
}
