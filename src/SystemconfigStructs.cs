using System.Collections.Generic;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// One setting of ISettings: its key and its value.
    /// </summary>
    public class SettingItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The values a setting may take, one list of values for each of its sub keys.
    /// </summary>
    public class PossibleValues
    {
        public List<string> SubKeys { get; set; }
        public List<List<string>> Values { get; set; }
    }

    public class PrintMode
    {
        public PrintResolution Resolution { get; set; }
        public double ResolutionX { get; set; }
        public double ResolutionY { get; set; }
        public string EcId { get; set; }
        public string CslId { get; set; }
        public int BitsPerChannel { get; set; }
        public string PresentationName { get; set; }
    }

    /// <summary>
    /// The names an output tray is known by, in each job ticket format.
    /// </summary>
    public class TrayNames
    {
        public string InternalName { get; set; }
        public string PresentationName { get; set; }
        public string Mri { get; set; }
        public int TrayNumber { get; set; }
        public List<string> Jdf { get; set; }
        public List<string> Ojt { get; set; }
        public List<string> Xpif { get; set; }
        public List<string> Xjt { get; set; }
        public List<string> Kdk { get; set; }
        public List<string> Ps { get; set; }
    }

    /// <summary>
    /// The TrayNames fields to look an output tray up by; null means the field is not given.
    /// </summary>
    public class TrayNamesOptional
    {
        public string InternalName { get; set; }
        public string PresentationName { get; set; }
        public string Mri { get; set; }
        public int? TrayNumber { get; set; }
        public List<string> Jdf { get; set; }
        public List<string> Ojt { get; set; }
        public List<string> Xpif { get; set; }
        public List<string> Xjt { get; set; }
        public List<string> Kdk { get; set; }
        public List<string> Ps { get; set; }
    }

    /// <summary>
    /// Limits of an output tray; null means the tray has no such limit.
    /// </summary>
    public class TrayLimits
    {
        public int? MaxSheets { get; set; }
        public int? MaxHeight { get; set; }
        public int? MaxZFoldedSheets { get; set; }
        public int? MaxStapledSets { get; set; }
        public int? MaxHeightUncoated { get; set; }
        public int? MaxHeightCoated { get; set; }
        public int? MaxHeightSmall { get; set; }
        public int? MaxHeightLarge { get; set; }
        public int? MaxSheetsUncoated { get; set; }
        public int? MaxSheetsCoated { get; set; }
        public int? MaxSheetsSmall { get; set; }
        public int? MaxSheetsLarge { get; set; }
        public int? LargeSheetXSize { get; set; }
        public int? LargeSheetZSize { get; set; }
        public string LargeSheetTray { get; set; }
        public bool? FullWhenUnequalZSize { get; set; }
        public bool? FullWhenLargeAfterSmall { get; set; }
        public bool? FullWhenContainsTabsChanged { get; set; }
    }

    /// <summary>
    /// Limits of one stack of an output tray; null means the stack has no such limit.
    /// </summary>
    public class StackLimits
    {
        public int? MaxSheets { get; set; }
        public int? MaxHeight { get; set; }
        public int? MaxZFoldedSheets { get; set; }
        public int? MaxStapledSets { get; set; }
        public int? MaxHeightUncoated { get; set; }
        public int? MaxHeightCoated { get; set; }
        public int? MaxHeightSmall { get; set; }
        public int? MaxHeightLarge { get; set; }
        public int? MaxSheetsUncoated { get; set; }
        public int? MaxSheetsCoated { get; set; }
        public int? MaxSheetsSmall { get; set; }
        public int? MaxSheetsLarge { get; set; }
        public int? LargeSheetXSize { get; set; }
        public int? LargeSheetZSize { get; set; }
    }

    /// <summary>
    /// A range of sheet sizes: the smallest and largest size in X and in Z.
    /// </summary>
    public class Sizes
    {
        public int MinX { get; set; }
        public int MaxX { get; set; }
        public int MinZ { get; set; }
        public int MaxZ { get; set; }
    }

    public class SizesPerResolution
    {
        public PrintResolution Resolution { get; set; }
        public Sizes Sizes { get; set; }
    }

    public class TonerCoverage
    {
        /// <summary>
        /// The maximum toner coverage in percent.
        /// </summary>
        public int MaxCoverage { get; set; }
    }

    /// <summary>
    /// A string that may be absent (null).
    /// </summary>
    public class OptionalString
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// An action of the POC configuration and whether it is enabled.
    /// </summary>
    public class PocAction
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }

    public class FinishingAction
    {
        public FinishingActionType Type { get; set; }
        public List<FinishingActionValue> Values { get; set; }
    }

    public class InputTrayMediaCapability
    {
        public MediaKind MediaKind { get; set; }
        public MediaFeedDirection FeedDirection { get; set; }
    }

    public class LicenseInfo
    {
        public LicenseName Name { get; set; }
        public ActivationState State { get; set; }
        public LicenseNotice Notice { get; set; }
        public long Expiration { get; set; }
    }

    /// <summary>
    /// Whether the printer sends DDI discovery renewals.
    /// </summary>
    public class DdiInfo
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Which modifications of this machine are allowed: sample and dev.
    /// </summary>
    public class BstModification
    {
        public bool Sample { get; set; }
        public bool Dev { get; set; }
    }
}
