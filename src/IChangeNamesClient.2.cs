namespace Ixvera.IFace.Systemconfig
{
    public enum ImageCompression
    {
        Normal,
        ImagePriority,
        SpeedPriority
    }

    public enum Language
    {
        Cs,
        Da,
        De,
        EnGb,
        EnUs,
        Es,
        Fr,
        It,
        Hu,
        Nl,
        No,
        Pl,
        Pt,
        Ru,
        Fi,
        Sv,
        ZhCn,
        Ja,
        Ko
    }

    /// <summary>
    /// Success is the only non-failure value. NotApplicableOnThisSystem means the license does not
    /// apply to this system, not that the file is bad.
    /// </summary>
    public enum LicenseInstallResult
    {
        Success,
        LicenseTooOld,
        LicenseTooNew,
        InvalidLicense,
        DongleNotFound,
        FileCorrupted,
        FileNotFound,
        GenericFailure,
        UnexpectedFailure,
        NotApplicableOnThisSystem
    }

    public enum LicenseNotice
    {
        Demo,
        NotForResale,
        Resale
    }

    /// <summary>
    /// The value of ContainerContextFilesFailed; Success is the first member.
    /// </summary>
    public enum LicenseSummaryFileCreationResult
    {
        Success,
        UserInformationMissing,
        DongleNotFound,
        NoFileCreated,
        TooManyDongles,
        NoBaseLicense
    }

    /// <summary>
    /// The licensing backend in use, as reported by ILicenseConfig.GetLicenseType.
    /// </summary>
    public enum LicenseType
    {
        FlexLM,
        CodeMeter
    }

    public enum MeasurementUnit
    {
        Millimeter,
        Inch
    }

    /// <summary>
    /// None is a separate value from DontCare, so a missing value is not treated as "any
    /// direction".
    /// </summary>
    public enum MediaFeedDirection
    {
        None,
        Lef,
        Sef,
        DontCare
    }

    public enum MediaKind
    {
        NonInsert,
        Insert,
        Tab,
        NonTab,
        PrePunched,
        Vellum,
        FilmTransparency,
        Label,
        Coated
    }

    /// <summary>
    /// Gives a module's place relative to IModule.GetReferenceModule; PartOf marks a module that
    /// sits inside its reference module.
    /// </summary>
    public enum ModulePosition
    {
        LeftOf,
        RightOf,
        OnTopOf,
        Below,
        PartOf
    }

    public enum ModuleType
    {
        Engine,
        Pim,
        Puncher,
        Relayunit,
        Puncherfolder,
        Stacker,
        Saddlestitcher,
        Basicfinisher,
        Perfectbinder,
        Coolunit,
        Postfuser,
        Oem,
        Punchkit,
        Trimmer,
        PostInserter,
        Mixed,
        InputInterface,
        Scanner,
        Virtual,
        Decurler,
        DieSet,
        SheetFinishingDevice,
        Part
    }

    /// <summary>
    /// Result of IServerSession.GetMriInfo. Unavailable and Available give only presence, and the
    /// other values give the kind of resource.
    /// </summary>
    public enum MriInfo
    {
        Unavailable,
        Available,
        InputTray,
        OutputTray,
        WasteBin,
        PrinterModule,
        ScannerModule,
        ControllerModule
    }

    public enum PowersavingDevice
    {
        Nip,
        AutoOnOffDevice,
        Psm,
        None
    }

    /// <summary>
    /// Each name is the two resolution figures joined by "x"; for example, Res600x1200 means 600 by
    /// 1200.
    /// </summary>
    public enum PrintResolution
    {
        Res300x300,
        Res302x300,
        Res445x300,
        Res450x300,
        Res445x600,
        Res450x600,
        Res564x600,
        Res600x600,
        Res604x600,
        Res1200x1200,
        Res600x1200,
        Res600x2400
    }

    public enum PrintSharpness
    {
        Normal,
        Smooth,
        Smoother,
        Smoothest,
        Sharp,
        Sharper,
        Sharpest
    }

    /// <summary>
    /// None is included, so code reading GetPrinter must handle the case where no printer type is
    /// set.
    /// </summary>
    public enum Printer
    {
        None,
        Bw,
        Color
    }

    /// <summary>
    /// All covers both the Dp and Tp modes when passed to the supported-size queries.
    /// </summary>
    public enum PrintingMode
    {
        All,
        Dp,
        Tp
    }

    public enum ProductName
    {
        Varioprint6160, Varioprint6200, Varioprint6250, Varioprint6320, VarioprintE105, VarioprintE120, VarioprintE135,
        Varioprint6180, Varioprint6220, Varioprint6270, Varioprint6330, VarioprintE115, VarioprintE130, VarioprintE140,
        VarioprintC9060, VarioprintC9065, VarioprintC9070, VarioprintC9075,
        VariopressC6010, VariopressC6010vp, VariopressC7010vp,
        E220b, E220h, E220c,
        VarioprintI200, VarioprintI300,
        A38860, A38870, A38880,
        Iprc10000seriesC8000vp, Iprc10000seriesC10000vp,
        A388pqr85, A388pqr75, A388pqr65, C1640,
        A388xyz90, A388xyz80, A388xyz70, C3250,
        Iprc10010seriesC8010vp, Iprc10010seriesC10010vp
    }

    public enum RecoveryStrategy
    {
        PageBased,
        SetBased,
        EjectBased
    }

    public enum Scanner
    {
        Bw,
        Color
    }

    public enum SecurityLevel
    {
        High,
        Normal
    }

    public enum SheetOrder
    {
        None,
        Normal,
        Reverse
    }

    public enum SmoothingTargetText
    {
        None,
        Smooth,
        Strong
    }

    public enum StopBoundaryWhenFull
    {
        StopOnSet,
        StopOnSheet
    }

    public enum SummaryFileType
    {
        License,
        Ekom
    }

    public enum ThinLineControl
    {
        Normal,
        Light,
        Lighter,
        Dark,
        Darker
    }

    public enum WasteType
    {
        Toner,
        Staple,
        Punch,
        Trim,
        InkCmyk,
        InkOptionals,
        PaperLeft,
        PaperRight,
        SteamWaste
    }
}
