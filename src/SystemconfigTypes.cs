/*
 * Declares the enumerations of the system configuration interface, none with explicit numeric
 * values, so each member's underlying int is its zero-based position in its declaration. The
 * default value of each enum is therefore its first member, and inserting or reordering members
 * shifts the number of every member after it, which matters wherever these values are stored or
 * sent as numbers.
 */
namespace Ixvera.IFace.Systemconfig
{
    public enum ActivationState
    {
        /// <summary>
        /// None is 0 and so is the default for an unset ActivationState field.
        /// </summary>
        None,
        Inactive,
        Active,
        Disabled,
    }

    public enum AutoconfigEnvironment
    {
        Customer,
        Qa,
        Rd,
    }

    public enum BitmapFormat
    {
        BwMll,
        BwRl,
        Cmyk,
        MllV2,
        MllV4,
    }

    public enum Brand
    {
        Ixvera,
        Canon,
        Brandless,
    }

    public enum CommitResult
    {
        ConfigChanged,
        ConfigNotChangedNothingChanged,
        ConfigNotChangedNoFinishers,
        ConfigNotChangedInvalidConfiguration,
    }

    public enum ConsoleType
    {
        /// <summary>
        /// Usb is 0, so an unset ConsoleType reads as Usb rather than None or Unknown.
        /// </summary>
        Usb,
        Hid,
        None,
        Unknown,
    }

    public enum Consumable
    {
        /// <summary>
        /// Members run from TonerC at 0 to Wire at 22, 23 values in all.
        /// </summary>
        TonerC,
        TonerM,
        TonerY,
        TonerK1,
        TonerK2,
        Staple1,
        Staple2,
        Glue,
        InkC,
        InkM,
        InkY,
        InkK,
        InkMicr,
        Colorgrip,
        InkOptional1,
        InkOptional2,
        Pml,
        ConditioningWater,
        TissuesLeft,
        TissuesRight,
        RelativeHumidity,
        Cleanweb,
        Wire,
    }

    public enum Continent
    {
        RestOfTheWorld,
        Us,
        Asia,
    }

    public enum Emulation
    {
        Ps,
        Pdf,
        Pcl,
        Xps,
    }

    public enum EngineGeneration
    {
        NotConfigured,
        Type1,
        Type2,
        /// <summary>
        /// Type4 has the value 3, not 4: the numbers follow position, not the digit in the name.
        /// </summary>
        Type4,
    }

    public enum ExternalFinisherType
    {
        /// <summary>
        /// Custom is 0 and None is 1, so the default ExternalFinisherType is Custom.
        /// </summary>
        Custom,
        None,
        Dfs10,
        Blm120,
        ExtOutputNoDfd,
        ExtOutput,
        StackerStapler,
        SddBookBinder,
        Blm200,
        Blm500,
        Blm550,
        Blm600,
        GbcPowerPunch,
        CemDocuconvertor,
        Dfs20,
        Dfs30,
        Blm300,
        Blm3550,
        Ringbinder,
        Blm300Rtm1020,
        Blm300c,
        Blm300cRtm1020,
        Blm3550Rtm860,
        Tecnauc10S10,
        Bb3202,
    }

    public enum ExternalSheetFinisherType
    {
        None,
        Tecnau1530,
        Tecnautc1530cTc1537p,
        Tecnautc1530p,
        Custom,
    }

    public enum FaceDirection
    {
        None,
        Up,
        Down
    }

    public enum FamilyType
    {
        Vpxxxe,
        Vp6xx0,
        Vp90x0,
        Vpx010,
        Niagara,
        A388,
        Iprc850,
        Iprc10000,
        Tanto,
        Aurora,
        A388xyz,
        Iprc10010,
    }

    public enum FeedDirection
    {
        None,
        Lef,
        Sef
    }

    public enum FinishingActionType
    {
        Crease,
        Punch,
    }

    /// <summary>
    /// Crease values are 0 and 1 and punch values 2 through 7; the grouping exists only in order
    /// and names, not in the type.
    /// </summary>
    public enum FinishingActionValue
    {
        // Crease values
        CreaseOn,
        CreaseOff,

        // Punch values
        PunchCustom,
        PunchNone,
        PunchTwo,
        PunchThree,
        PunchFour,
        PunchMixed
    }
}
