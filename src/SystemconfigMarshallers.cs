/*
 * Serializes lists of system-configuration values to and from a binary stream, one static class
 * per list type, all sharing one layout: a 4-byte Int32 element count followed by each element as
 * written by that element's own marshaller. SizeOf predicts the byte length of that layout, Encode
 * writes it through a BinaryWriter, and Decode reads it back from a BinaryReader in the same
 * order. A list survives a round trip only if both sides use classes with matching element
 * marshallers. The ConnectionHandler, and for some element types the IInterfaceBrokers, are handed
 * through to the element marshallers, and no class keeps state between calls.
 */
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Lists of plain strings: each element goes through StringMarshaller with only the connection
    /// handler, so the wire form is the count followed by the strings back to back.
    /// </summary>
    public static class StringListMarshaller
    {
        /// <summary>
        /// Adds each element's size to the count prefix; for example two strings sized 9 and 12 by
        /// StringMarshaller give 4 + 9 + 12 = 25, and an empty list gives 4. A null list throws
        /// when the loop enumerates it.
        /// </summary>
        public static int SizeOf(List<string> value)
        {
            // The 4 is the size of the Int32 count that Encode writes first, so this start value
            // and the Write(count) in Encode must use the same width.
            int result = 4;
            foreach (string itemValue in value)
            {
                result += StringMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<string> stringList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Snapshot the caller's list so the count written below and the elements enumerated
            // come from the same collection, even if the original is changed while elements are
            // encoded; a null argument throws ArgumentNullException here, before anything is
            // written.
            List<string> localList = new List<string>(stringList);
            int count = localList.Count;
            // BinaryWriter writes the int as 4 little-endian bytes, and Decode reads it back with
            // ReadInt32 to learn how many elements follow.
            toSend.Write(count);

            foreach (string stringParam in localList)
            {
                // Elements are written in list order and Decode adds them in the order read, so
                // order is kept across the round trip.
                StringMarshaller.Encode(toSend, stringParam, ch);
            }
        }

        public static List<string> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The count prefix must be the next four bytes of the stream; a stream that ends early
            // makes ReadInt32 throw EndOfStreamException.
            int count = data.ReadInt32();
            // Capacity is preset to the received count so adding elements does not regrow the
            // list; a negative count throws ArgumentOutOfRangeException, and zero yields an empty
            // list without reading any further bytes.
            List<string> stringList = new List<string>(count);

            for (int n = 0; n < count; ++n)
            {
                // Each call consumes one element's bytes, leaving the reader at the next element,
                // or after the last one at whatever follows the list.
                stringList.Add(StringMarshaller.Decode(data, ch));
            }

            return stringList;
        }
    }

    /// <summary>
    /// Lists of IWasteBin; unlike the string lists, the element marshaller here also receives the
    /// brokers object, which Encode and Decode forward unchanged for every bin.
    /// </summary>
    public static class WasteBinsMarshaller
    {
        /// <summary>
        /// For three bins the result is 4 plus the three values WasteBinMarshaller.SizeOf reports,
        /// so the total depends on each bin's own encoding.
        /// </summary>
        public static int SizeOf(List<IWasteBin> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += WasteBinMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<IWasteBin> wasteBins, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The copy holds the same IWasteBin references, not copies of the bins, so the bins
            // themselves are still what gets read during encoding.
            List<IWasteBin> localList = new List<IWasteBin>(wasteBins);
            int count = localList.Count;
            toSend.Write(count);

            foreach (IWasteBin wasteBin in localList)
            {
                WasteBinMarshaller.Encode(toSend, wasteBin, ch, brokers);
            }
        }

        public static List<IWasteBin> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<IWasteBin> wasteBins = new List<IWasteBin>(count);

            for (int n = 0; n < count; ++n)
            {
                // Whatever WasteBinMarshaller.Decode returns is added as is; the list holds
                // exactly count entries when the loop ends unless a read throws first.
                wasteBins.Add(WasteBinMarshaller.Decode(data, ch, brokers));
            }

            return wasteBins;
        }
    }

    /// <summary>
    /// Produces byte for byte the same layout as StringListMarshaller and ModuleNamesMarshaller, so
    /// a list encoded by any of the three can be decoded by another; only the parameter names
    /// differ.
    /// </summary>
    public static class OutputTrayNamesMarshaller
    {
        public static int SizeOf(List<string> value)
        {
            int result = 4;
            foreach (string itemValue in value)
            {
                result += StringMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<string> outputTrayNames, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<string> localList = new List<string>(outputTrayNames);
            int count = localList.Count;
            // An empty tray-name list goes out as just the four bytes of a zero count.
            toSend.Write(count);

            foreach (string outputTrayName in localList)
            {
                StringMarshaller.Encode(toSend, outputTrayName, ch);
            }
        }

        public static List<string> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<string> outputTrayNames = new List<string>(count);

            for (int n = 0; n < count; ++n)
            {
                outputTrayNames.Add(StringMarshaller.Decode(data, ch));
            }

            return outputTrayNames;
        }
    }

    /// <summary>
    /// Lists of IModule, with the brokers object forwarded to ModuleMarshaller on both encode and
    /// decode.
    /// </summary>
    public static class ModulesMarshaller
    {
        public static int SizeOf(List<IModule> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                // The total rests on ModuleMarshaller.SizeOf for each module; if that disagrees
                // with what ModuleMarshaller.Encode writes, this total is off by the same amount.
                result += ModuleMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<IModule> modules, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<IModule> localList = new List<IModule>(modules);
            int count = localList.Count;
            toSend.Write(count);

            foreach (IModule module in localList)
            {
                ModuleMarshaller.Encode(toSend, module, ch, brokers);
            }
        }

        public static List<IModule> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<IModule> modules = new List<IModule>(count);

            for (int n = 0; n < count; ++n)
            {
                // Nothing here marks element boundaries, so if ModuleMarshaller.Decode reads one
                // module short or long, every later module in this loop starts at the wrong
                // offset.
                modules.Add(ModuleMarshaller.Decode(data, ch, brokers));
            }

            return modules;
        }
    }

    /// <summary>
    /// Lists module names as strings in the shared count-then-strings layout.
    /// </summary>
    public static class ModuleNamesMarshaller
    {
        public static int SizeOf(List<string> value)
        {
            int result = 4;
            foreach (string itemValue in value)
            {
                result += StringMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<string> moduleNames, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<string> localList = new List<string>(moduleNames);
            int count = localList.Count;
            // The count is taken from the snapshot, so it matches the number of names the loop
            // below writes.
            toSend.Write(count);

            foreach (string moduleName in localList)
            {
                StringMarshaller.Encode(toSend, moduleName, ch);
            }
        }

        public static List<string> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<string> moduleNames = new List<string>(count);

            for (int n = 0; n < count; ++n)
            {
                moduleNames.Add(StringMarshaller.Decode(data, ch));
            }

            return moduleNames;
        }
    }

    /// <summary>
    /// Lists of IInputTray; each tray's bytes come from InputTrayMarshaller, which gets both the
    /// connection handler and the brokers.
    /// </summary>
    public static class InputTraysMarshaller
    {
        public static int SizeOf(List<IInputTray> value)
        {
            // Example: an empty tray list sizes to 4 and encodes as a zero count, which Decode
            // turns back into an empty list.
            int result = 4;
            foreach (var itemValue in value)
            {
                result += InputTrayMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<IInputTray> inputTrays, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<IInputTray> localList = new List<IInputTray>(inputTrays);
            int count = localList.Count;
            toSend.Write(count);

            foreach (IInputTray inputTray in localList)
            {
                InputTrayMarshaller.Encode(toSend, inputTray, ch, brokers);
            }
        }

        public static List<IInputTray> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            // Capacity follows the count read from the stream, before any tray is decoded.
            List<IInputTray> inputTrays = new List<IInputTray>(count);

            for (int n = 0; n < count; ++n)
            {
                inputTrays.Add(InputTrayMarshaller.Decode(data, ch, brokers));
            }

            return inputTrays;
        }
    }

    /// <summary>
    /// Lists of IOutputTray in the same count-then-elements layout, with OutputTrayMarshaller
    /// handling each tray.
    /// </summary>
    public static class OutputTraysMarshaller
    {
        public static int SizeOf(List<IOutputTray> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += OutputTrayMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<IOutputTray> outputTrays, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<IOutputTray> localList = new List<IOutputTray>(outputTrays);
            int count = localList.Count;
            toSend.Write(count);

            foreach (IOutputTray outputTray in localList)
            {
                // Each tray is written right after the previous one with no separator, so decoding
                // relies on OutputTrayMarshaller reading back exactly what it wrote.
                OutputTrayMarshaller.Encode(toSend, outputTray, ch, brokers);
            }
        }

        public static List<IOutputTray> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<IOutputTray> outputTrays = new List<IOutputTray>(count);

            for (int n = 0; n < count; ++n)
            {
                outputTrays.Add(OutputTrayMarshaller.Decode(data, ch, brokers));
            }

            return outputTrays;
        }
    }

    /// <summary>
    /// Lists of InputTrayMediaCapability values, with brokers forwarded to the element marshaller.
    /// </summary>
    public static class InputTrayMediaCapabilitiesMarshaller
    {
        public static int SizeOf(List<InputTrayMediaCapability> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                // With two capabilities sized 10 each by InputTrayMediaCapabilityMarshaller, the
                // result is 4 + 10 + 10 = 24.
                result += InputTrayMediaCapabilityMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<InputTrayMediaCapability> inputTrayMediaCapabilities, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<InputTrayMediaCapability> localList = new List<InputTrayMediaCapability>(inputTrayMediaCapabilities);
            int count = localList.Count;
            toSend.Write(count);

            foreach (InputTrayMediaCapability inputTrayMediaCapability in localList)
            {
                InputTrayMediaCapabilityMarshaller.Encode(toSend, inputTrayMediaCapability, ch, brokers);
            }
        }

        public static List<InputTrayMediaCapability> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<InputTrayMediaCapability> inputTrayMediaCapabilities = new List<InputTrayMediaCapability>(count);

            for (int n = 0; n < count; ++n)
            {
                inputTrayMediaCapabilities.Add(InputTrayMediaCapabilityMarshaller.Decode(data, ch, brokers));
            }

            return inputTrayMediaCapabilities;
        }
    }

    /// <summary>
    /// Treats the license overview as a list of LicenseInfo, encoded as a count and then one
    /// LicenseInfo per entry.
    /// </summary>
    public static class LicenseOverviewMarshaller
    {
        public static int SizeOf(List<LicenseInfo> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += LicenseInfoMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<LicenseInfo> licenseOverview, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The list passed in is only read to build this copy and is not modified, so callers
            // can keep using it.
            List<LicenseInfo> localList = new List<LicenseInfo>(licenseOverview);
            int count = localList.Count;
            toSend.Write(count);

            foreach (LicenseInfo licenseInfo in localList)
            {
                LicenseInfoMarshaller.Encode(toSend, licenseInfo, ch, brokers);
            }
        }

        public static List<LicenseInfo> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<LicenseInfo> licenseOverview = new List<LicenseInfo>(count);

            for (int n = 0; n < count; ++n)
            {
                licenseOverview.Add(LicenseInfoMarshaller.Decode(data, ch, brokers));
            }

            return licenseOverview;
        }
    }

    /// <summary>
    /// Lists of MediaKind; the element marshaller takes only the connection handler, so brokers is
    /// not passed further down from here.
    /// </summary>
    public static class MediaKindListMarshaller
    {
        public static int SizeOf(List<MediaKind> value)
        {
            int result = 4;
            foreach (MediaKind itemValue in value)
            {
                result += MediaKindMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<MediaKind> mediaKindList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<MediaKind> localList = new List<MediaKind>(mediaKindList);
            int count = localList.Count;
            toSend.Write(count);

            foreach (MediaKind mediaKind in localList)
            {
                MediaKindMarshaller.Encode(toSend, mediaKind, ch);
            }
        }

        public static List<MediaKind> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<MediaKind> mediaKindList = new List<MediaKind>(count);

            for (int n = 0; n < count; ++n)
            {
                mediaKindList.Add(MediaKindMarshaller.Decode(data, ch));
            }

            return mediaKindList;
        }
    }

    /// <summary>
    /// Lists of Consumable enum values, each written by ConsumableMarshaller with only the
    /// connection handler; duplicates are written and read back as separate entries.
    /// </summary>
    public static class ConsumablesMarshaller
    {
        public static int SizeOf(List<Consumable> value)
        {
            int result = 4;
            foreach (Consumable itemValue in value)
            {
                result += ConsumableMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<Consumable> consumables, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<Consumable> localList = new List<Consumable>(consumables);
            int count = localList.Count;
            toSend.Write(count);

            foreach (Consumable consumable in localList)
            {
                ConsumableMarshaller.Encode(toSend, consumable, ch);
            }
        }

        public static List<Consumable> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<Consumable> consumables = new List<Consumable>(count);

            for (int n = 0; n < count; ++n)
            {
                consumables.Add(ConsumableMarshaller.Decode(data, ch));
            }

            return consumables;
        }
    }

    /// <summary>
    /// Lists of SizesPerResolution entries, with brokers forwarded to SizesPerResolutionMarshaller
    /// in both directions.
    /// </summary>
    public static class SizesPerResolutionListMarshaller
    {
        public static int SizeOf(List<SizesPerResolution> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += SizesPerResolutionMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<SizesPerResolution> sizesPerResolutionList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<SizesPerResolution> localList = new List<SizesPerResolution>(sizesPerResolutionList);
            int count = localList.Count;
            toSend.Write(count);

            foreach (SizesPerResolution sizesPerResolution in localList)
            {
                SizesPerResolutionMarshaller.Encode(toSend, sizesPerResolution, ch, brokers);
            }
        }

        public static List<SizesPerResolution> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<SizesPerResolution> sizesPerResolutionList = new List<SizesPerResolution>(count);

            for (int n = 0; n < count; ++n)
            {
                sizesPerResolutionList.Add(SizesPerResolutionMarshaller.Decode(data, ch, brokers));
            }

            return sizesPerResolutionList;
        }
    }

    /// <summary>
    /// Lists of PrintResolution values, each handled by PrintResolutionMarshaller with the
    /// connection handler only.
    /// </summary>
    public static class PrintResolutionListMarshaller
    {
        public static int SizeOf(List<PrintResolution> value)
        {
            int result = 4;
            foreach (PrintResolution itemValue in value)
            {
                result += PrintResolutionMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<PrintResolution> printResolutionList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<PrintResolution> localList = new List<PrintResolution>(printResolutionList);
            int count = localList.Count;
            toSend.Write(count);

            foreach (PrintResolution printResolution in localList)
            {
                PrintResolutionMarshaller.Encode(toSend, printResolution, ch);
            }
        }

        public static List<PrintResolution> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<PrintResolution> printResolutionList = new List<PrintResolution>(count);

            for (int n = 0; n < count; ++n)
            {
                // A list decoded here has the same length and order as the one encoded, provided
                // PrintResolutionMarshaller reads back what it wrote.
                printResolutionList.Add(PrintResolutionMarshaller.Decode(data, ch));
            }

            return printResolutionList;
        }
    }

    /// <summary>
    /// Lists of PocAction entries, with brokers forwarded to PocActionMarshaller for each one.
    /// </summary>
    public static class PocActionsMarshaller
    {
        public static int SizeOf(List<PocAction> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += PocActionMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<PocAction> pocActions, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<PocAction> localList = new List<PocAction>(pocActions);
            int count = localList.Count;
            toSend.Write(count);

            foreach (PocAction pocAction in localList)
            {
                PocActionMarshaller.Encode(toSend, pocAction, ch, brokers);
            }
        }

        public static List<PocAction> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<PocAction> pocActions = new List<PocAction>(count);

            for (int n = 0; n < count; ++n)
            {
                pocActions.Add(PocActionMarshaller.Decode(data, ch, brokers));
            }

            return pocActions;
        }
    }

    /// <summary>
    /// Lists of FinishingActionValue enum members; crease and punch values may be mixed in one
    /// list, since nothing here checks which group a value belongs to.
    /// </summary>
    public static class FinishingActionValuesMarshaller
    {
        public static int SizeOf(List<FinishingActionValue> value)
        {
            int result = 4;
            foreach (FinishingActionValue itemValue in value)
            {
                result += FinishingActionValueMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<FinishingActionValue> finishingActionValues, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<FinishingActionValue> localList = new List<FinishingActionValue>(finishingActionValues);
            int count = localList.Count;
            toSend.Write(count);

            foreach (FinishingActionValue finishingActionValue in localList)
            {
                FinishingActionValueMarshaller.Encode(toSend, finishingActionValue, ch);
            }
        }

        public static List<FinishingActionValue> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<FinishingActionValue> finishingActionValues = new List<FinishingActionValue>(count);

            for (int n = 0; n < count; ++n)
            {
                finishingActionValues.Add(FinishingActionValueMarshaller.Decode(data, ch));
            }

            return finishingActionValues;
        }
    }

    /// <summary>
    /// Lists of FinishingAction entries, each encoded and decoded by FinishingActionMarshaller with
    /// the brokers object.
    /// </summary>
    public static class FinishingActionsMarshaller
    {
        public static int SizeOf(List<FinishingAction> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += FinishingActionMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<FinishingAction> finishingActions, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<FinishingAction> localList = new List<FinishingAction>(finishingActions);
            int count = localList.Count;
            toSend.Write(count);

            foreach (FinishingAction finishingAction in localList)
            {
                FinishingActionMarshaller.Encode(toSend, finishingAction, ch, brokers);
            }
        }

        public static List<FinishingAction> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<FinishingAction> finishingActions = new List<FinishingAction>(count);

            for (int n = 0; n < count; ++n)
            {
                finishingActions.Add(FinishingActionMarshaller.Decode(data, ch, brokers));
            }

            return finishingActions;
        }
    }

    /// <summary>
    /// Lists of PrintMode entries, each handled by PrintModeMarshaller with the connection handler
    /// and brokers.
    /// </summary>
    public static class PrintModeListMarshaller
    {
        public static int SizeOf(List<PrintMode> value)
        {
            int result = 4;
            foreach (var itemValue in value)
            {
                result += PrintModeMarshaller.SizeOf(itemValue);
            }
            return result;
        }

        public static void Encode(BinaryWriter toSend, List<PrintMode> printModeList, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            List<PrintMode> localList = new List<PrintMode>(printModeList);
            int count = localList.Count;
            toSend.Write(count);

            foreach (PrintMode printMode in localList)
            {
                PrintModeMarshaller.Encode(toSend, printMode, ch, brokers);
            }
        }

        public static List<PrintMode> Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            int count = data.ReadInt32();
            List<PrintMode> printModeList = new List<PrintMode>(count);

            for (int n = 0; n < count; ++n)
            {
                // After the last mode is read, the reader sits just past this list, ready for
                // whatever field the caller decodes next.
                printModeList.Add(PrintModeMarshaller.Decode(data, ch, brokers));
            }

            return printModeList;
        }
    }
}
