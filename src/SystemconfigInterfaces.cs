/*
 * Declares the system configuration contract as interfaces and enums, with no behaviour of its
 * own. A caller starts at ISystemConfig: RegisterClient returns an IServerSession, and that
 * session hands out the printer, scanner, controller, license and POC configuration objects.
 * Changes flow the other way, through callbacks. Clients implement the *Client and *Notifications
 * interfaces and pass them to the session's Subscribe methods or to the license observer
 * registrations. Engine changes are staged on an IEngineConfigSpec from UpdateEngineConfiguration,
 * whose setters return nothing and whose Commit returns the only result. Every enum here uses
 * implicit values counted from zero in declaration order, so reordering members changes their
 * numbers.
 */
using System.Collections.Generic;

namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Callback set passed to IServerSession.SubscribeToControllerChanges.
    /// </summary>
    public interface IControllerConfigClient
    {
        /// <summary>
        /// Carries no data, so a receiver that needs the new configuration must query
        /// IServerSession.GetControllerConfiguration itself.
        /// </summary>
        void ControllerConfigurationChanged();
        void UpgradingAllowedChanged();
        /// <summary>
        /// Unlike its siblings, this callback delivers the new state directly as inMode, so no
        /// re-query is needed.
        /// </summary>
        void MAndLModeChanged(bool inMode);
    }

    /// <summary>
    /// Receives the asynchronous outcome of ILicenseConfig.CreateContainerContextFiles and
    /// CreateContainerSummaryFile, which both return void and report only through this client.
    /// </summary>
    public interface ICreateContainerContextFilesClient
    {
        void ContainerContextFilesCreated(List<string> unqualifiedFileNames);
        /// <summary>
        /// The failure reason is typed as LicenseSummaryFileCreationResult. For summary files, a
        /// missing-user-information result fits the enforceUserInformationPresence flag on
        /// CreateContainerSummaryFile.
        /// </summary>
        void ContainerContextFilesFailed(LicenseSummaryFileCreationResult failureReason);
    }

    /// <summary>
    /// Callback set passed to IServerSession.SubscribeToEngineChanges. Most callbacks match a
    /// like-named setter on IPrinterConfig or IOutputTray, for example SetPunchKit with
    /// PunchKitChanged.
    /// </summary>
    public interface IEngineConfigClient
    {
        void EngineConfigurationChanged();
        void PunchKitChanged();
        void CcdChanged();
        /// <summary>
        /// One callback covers every preferred-value setter on IOutputTray: face, feed and header
        /// direction and sheet order. The changed tray is passed so the receiver can read back
        /// whichever value moved.
        /// </summary>
        void OutputTrayPreferredValueChanged(IOutputTray changedOutputTray);
        void FillStackToMinLevelChanged();
        void ExternalFinisherNameChanged();
        /// <summary>
        /// Delivers the new threshold, the same int that
        /// IPrinterConfig.SetSpiralCleanerWarningThreshold accepts.
        /// </summary>
        void SpiralCleanerWarningThresholdChanged(int warningThreshold);
        void ExternalFinisherTypeChanged();
        void ExternalSheetFinisherNameChanged();
        void ExternalSheetFinisherTypeChanged();
        void ExternalFinisherRecoveryStrategyChanged();
        void ExternalSheetFinisherRecoveryStrategyChanged();
    }

    /// <summary>
    /// Staging object returned by IServerSession.UpdateEngineConfiguration. Resources are addressed
    /// by their mri string, the same key used by the GetMri methods on trays, modules and waste
    /// bins.
    /// </summary>
    public interface IEngineConfigSpec
    {
        void SetResource(string mri, bool present);
        /// <summary>
        /// The duotray flag is the value IInputTray.IsDuoTray reports for the tray with this mri.
        /// </summary>
        void SetDuotray(string mri, bool duotray);
        void SetScannerType(Scanner scannerType);
        /// <summary>
        /// The only member that returns anything, so the outcome of the staged Set calls is
        /// reported here.
        /// </summary>
        CommitResult Commit();
    }

    /// <summary>
    /// Read-only description of one input tray. Apart from the mri lookup in IPrinterConfig, it is
    /// reached through IModule.GetInputTrays or the printer-wide tray lists.
    /// </summary>
    public interface IInputTray
    {
        string GetName();
        string GetPsName();
        string GetJdfName();
        string GetPresentationName();
        int GetTrayNumber();
        int GetTrayPresentationNumber();
        string GetMri();
        IModule GetModule();
        int GetMaxSheets();
        /// <summary>
        /// Returns two ranges through out parameters, one for X and one for Z, in the same X and Z
        /// terms as IModule.GetMinX to GetMaxZ.
        /// </summary>
        void GetSupportedSheetDimensions(out int minX, out int maxX, out int minZ, out int maxZ);
        bool IsAlwaysOpenTray();
        bool IsInsertTray();
        bool IsDuoTray();
        /// <summary>
        /// Weight bounds come back as an out pair rather than a return value.
        /// </summary>
        void GetSupportedPaperWeights(out int minWeight, out int maxWeight);
        List<MediaKind> GetSupportedInputs();
        bool IsPresent();
        bool IsEnabled();
        bool HasHeightSensor();
        bool HasEmptySensor();
        bool CanBeOpenedViaSoftware();
        List<InputTrayMediaCapability> GetMediaCapabilities();
    }

    /// <summary>
    /// Extends the Licenses broker set with a Systemconfig entry, so an implementer must supply
    /// both that base interface's members and this property.
    /// </summary>
    public interface IInterfaceBrokers : Licenses.IInterfaceBrokers
    {
        InterfaceBroker Systemconfig { get; }
    }

    /// <summary>
    /// License state and license-file operations. Most members are yes or no feature queries.
    /// Changes reach callers through the two Register methods instead of events.
    /// </summary>
    public interface ILicenseConfig
    {
        LicenseInstallResult SetLicenseFile(string licenseFile);
        LicenseType GetLicenseType();
        List<LicenseInfo> GetLicenseOverview();
        /// <summary>
        /// The duplex speed is declared before the simplex speed here, but
        /// ISpeedNotifications.SpeedsUpdated takes simplex first; mind the argument order when
        /// matching them.
        /// </summary>
        int GetLicensedSpeedDuplexPpm();
        int GetLicensedSpeedSimplexPpm();
        bool IsBaseLicensed();
        bool IsDpPsLicensed();
        bool IsDpAppePdfLicensed();
        bool IsDpPpmlLicensed();
        bool IsDpPclLicensed();
        bool IsDpXpsLicensed();
        bool IsTpPclLicensed();
        bool IsTpIpdsLicensed();
        bool IsScanToFileLicensed();
        bool IsEshreddingLicensed();
        bool IsStreamingLicensed();
        bool IsDplinkLicensed();
        bool IsJapanesePsFontsLicensed();
        bool IsSimpleChinesePsFontsLicensed();
        bool IsTraditionalChinesePsFontsLicensed();
        bool IsKoreanPsFontsLicensed();
        bool IsKodakTicketLicensed();
        bool IsMultipleQueuesLicensed();
        bool IsDocboxLicensed();
        bool IsPageProgrammingLicensed();
        bool IsScheduleLicensed();
        bool IsAccountingLicensed();
        bool IsResetBillingCounterLicensed();
        bool IsBlackSheetsLicensed();
        bool IsMicrLicensed();
        bool IsColorScanningLicensed();
        bool IsRemoteServicesLicensed();
        bool IsRemoteMeterReadingLicensed();
        bool IsConfigurablePocLicensed();
        bool IsCanonServiceInteroperabilityLicensed();
        bool IsEcoModeLicensed();
        bool IsAdvancedColorLicensed();
        bool IsTpIpdspdfLicensed();
        bool IsAppeTrappingLicensed();
        bool IsExtendedKomLicensed();
        bool IsRegionCnLicensed();
        bool IsRegionKrLicensed();
        bool IsRemoteManagerLicensed();
        bool IsIntegrityCheckLicensed();
        bool IsRollPlannerLicensed();
        bool IsEncryptedDiskLicensed();
        bool IsPinCuringLicensed();
        int GetVolumePacCounter();
        bool IsVolumePacLicensed();
        bool IsTunableProcessLicensed();
        bool IsMo7Licensed();
        string GetVolumePacProductCode();
        string GetLicenseContainerId();
        string GetContainerId(string productCode);
        /// <summary>
        /// Returns at once; file names or a failure reason arrive later through the client.
        /// </summary>
        void CreateContainerContextFiles(string folder, ICreateContainerContextFilesClient client);
        /// <summary>
        /// productCode is an OptionalString, so the call can be made without naming a product.
        /// </summary>
        void CreateContainerSummaryFile(string folder, SummaryFileType type, ICreateContainerContextFilesClient client, OptionalString productCode, bool enforceUserInformationPresence);
        /// <summary>
        /// Feature names from this list are the strings that IsFeatureLicensed,
        /// EnableLicenseForFeature and DisableLicenseForFeature take.
        /// </summary>
        List<string> GetAllFeatures();
        bool IsFeatureLicensed(string featureName);
        /// <summary>
        /// Returns a bool rather than throwing, so callers must check the result to know whether
        /// the change took.
        /// </summary>
        bool EnableLicenseForFeature(string featureName);
        bool DisableLicenseForFeature(string featureName);
        void RegisterLicenseObserver(ILicenseNotifications observer);
        void RegisterSpeedObserver(ISpeedNotifications observer);
    }

    /// <summary>
    /// Observer registered through ILicenseConfig.RegisterLicenseObserver; it receives the updated
    /// license list itself.
    /// </summary>
    public interface ILicenseNotifications
    {
        void LicensesUpdated(List<LicenseInfo> updatedLicenses);
    }

    /// <summary>
    /// One hardware module of the printer, owning its input trays, output trays and waste bins.
    /// IInputTray, IOutputTray and IWasteBin each point back to it through GetModule.
    /// </summary>
    public interface IModule
    {
        ModuleType GetModuleType();
        string GetModuleName();
        string GetPresentationName();
        string GetShortPresentationName();
        string GetMri();
        /// <summary>
        /// Read together with GetReferenceModule: ModulePosition values such as LeftOf or PartOf
        /// describe placement relative to that other module.
        /// </summary>
        ModulePosition GetModulePosition();
        IModule GetReferenceModule();
        List<IInputTray> GetInputTrays();
        List<IOutputTray> GetOutputTrays();
        List<IWasteBin> GetWasteBins();
        bool IsPresent();
        /// <summary>
        /// Serial and CI numbers are plain int setters and getters on the module itself.
        /// </summary>
        void SetSerialNumber(int serial);
        int GetSerialNumber();
        void SetCiNumber(int ci);
        int GetCiNumber();
        bool HasHighVolumeModeCapability();
        List<Consumable> GetConsumables();
        List<FinishingAction> GetFinishingActions();
        bool HasConfigurableName();
        int GetMinX();
        int GetMaxX();
        int GetMinZ();
        int GetMaxZ();
    }

    /// <summary>
    /// One output tray. Its preferred values can be both read and set here, and setting them
    /// relates to IEngineConfigClient.OutputTrayPreferredValueChanged.
    /// </summary>
    public interface IOutputTray
    {
        TrayNames GetNames();
        IModule GetModule();
        int GetNumberOfStacks();
        /// <summary>
        /// stackNr picks one of the stacks counted by GetNumberOfStacks; the maximum height comes
        /// back through the out parameter.
        /// </summary>
        void GetStackDetails(int stackNr, out int maxHeight);
        TrayLimits GetTrayLimits();
        StackLimits GetStackLimits(int stackNr);
        int GetMaxSheets();
        int GetPreferredMaxSheetsInStapledSet();
        bool HasHeightSensor();
        bool HasEmptySensor();
        bool HasFullSensor();
        Sizes GetSupportedPaperDimensions();
        FaceDirection GetPreferredFaceDirection();
        void SetPreferredFaceDirection(FaceDirection preferredValue);
        FeedDirection GetPreferredFeedDirection();
        void SetPreferredFeedDirection(FeedDirection preferredValue);
        HeaderDirection GetPreferredHeaderDirection();
        void SetPreferredHeaderDirection(HeaderDirection preferredValue);
        SheetOrder GetPreferredSheetOrder();
        void SetPreferredSheetOrder(SheetOrder preferredValue);
        bool IsOffsetStackingSupported();
        /// <summary>
        /// Unlike the other preferred values, this one has no setter on the interface.
        /// </summary>
        StopBoundaryWhenFull GetPreferredStopBoundaryWhenFull();
        bool IsPresent();
        bool IsEnabled();
    }

    /// <summary>
    /// POC actions, looked up by int id.
    /// </summary>
    public interface IPocConfig
    {
        /// <summary>
        /// Passing true filters the list to enabled actions; false returns every available action.
        /// </summary>
        List<PocAction> GetAvailableActions(bool enabledOnly);
        PocAction GetPocAction(int id);
        void SetPocAction(int id, bool enable);
    }

    /// <summary>
    /// Printer-wide configuration. Modules, input trays and output trays each come in a narrower
    /// Available list and a fuller All list, with lookups by name or by mri.
    /// </summary>
    public interface IPrinterConfig
    {
        List<IModule> GetAvailableModules();
        List<IModule> GetAllModules();
        IModule GetModuleByName(string name);
        IModule GetModuleByMri(string mri);
        List<IInputTray> GetAvailableInputTrays();
        List<IInputTray> GetAllInputTrays();
        IInputTray GetInputTrayByMri(string mri);
        List<IOutputTray> GetAvailableOutputTrays();
        /// <summary>
        /// A Has query sits beside the Get lookup, so callers can test presence by name before
        /// fetching the tray.
        /// </summary>
        bool HasAvailableOutputTrayByName(TrayNamesOptional name);
        IOutputTray GetAvailableOutputTrayByName(TrayNamesOptional name);
        IOutputTray GetOutputTrayByName(TrayNamesOptional name);
        List<IOutputTray> GetAllOutputTrays();
        IOutputTray GetErrorBin();
        IOutputTray GetErrorBinForJob(string jobDestination);
        bool IsOfflineStaplerPresent();
        Printer GetPrinter();
        int GetNumberOfToners();
        BitmapFormat GetBitmapFormat();
        int GetBitmapAlignment();
        int GetMaxFeedResolution();
        int GetMaxXFeedResolution();
        /// <summary>
        /// The punch kit is keyed by a puncher string and set as a type string.
        /// </summary>
        string GetPunchKit(string puncher);
        void SetPunchKit(string puncher, string type);
        bool GetCcdStatus();
        void SetCcdStatus(bool enabled);
        Sizes GetSupportedPrintSize(PrintingMode printingMode);
        List<SizesPerResolution> GetSupportedBitmapSize(PrintingMode printingMode);
        bool GetFillStackToMinLevel();
        void SetFillStackToMinLevel(bool enabled);
        string GetExternalFinisherName();
        void SetExternalFinisherName(string name);
        ExternalFinisherType GetExternalFinisherType();
        void SetExternalFinisherType(ExternalFinisherType type);
        string GetExternalSheetFinisherName();
        void SetExternalSheetFinisherName(string name);
        ExternalSheetFinisherType GetExternalSheetFinisherType();
        void SetExternalSheetFinisherType(ExternalSheetFinisherType type);
        List<PrintResolution> GetSupportedPrintResolutions();
        void SetSpiralCleanerWarningThreshold(int warningThreshold);
        int GetSpiralCleanerWarningThreshold();
        void SetColorGripPresent(bool present);
        bool GetColorGripPresent();
        void SetMicrPresent(bool present);
        bool GetMicrPresent();
        void SetEngineGenerationType(EngineGeneration generation);
        EngineGeneration GetEngineGenerationType();
        bool IsDuplexTabPrintingSupported();
        bool HasHardPowerSwitch();
        RecoveryStrategy GetExternalFinisherRecoveryStrategy();
        void SetExternalFinisherRecoveryStrategy(RecoveryStrategy preferredValue);
        RecoveryStrategy GetExternalSheetFinisherRecoveryStrategy();
        void SetExternalSheetFinisherRecoveryStrategy(RecoveryStrategy preferredValue);
        /// <summary>
        /// The version is four ints returned through out parameters, in the same order SetVersion
        /// takes them.
        /// </summary>
        void GetVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber);
        void SetVersion(int versionNumber, int releaseNumber, int levelNumber, int patchNumber);
        List<IWasteBin> GetAvailableWasteBins();
        IWasteBin GetWasteBinByName(string name);
        IWasteBin GetWasteBinByMri(string mri);
        TonerCoverage GetMaxTonerCoverage();
        SmoothingTargetText GetSmoothingTargetText();
        PrintSharpness GetPrintSharpness();
        ThinLineControl GetThinLineControl();
        ImageCompression GetImageCompression();
        Sizes GetSizesForMediaRegistration();
        void SetLongSheetSupportEnabled(bool enabled);
        int GetZflsoMinZSize();
        bool GetExpandedMediaCapabilityModeEnabled();
        void SetExpandedMediaCapabilityModeEnabled(bool enabled);
        List<PrintMode> GetSupportedPrintModes();
        int GetTolerance();
    }

    public interface IRunningDaysNotifications
    {
        void RunningDaysUpdated(int runningDays);
    }

    public interface IScannerConfig
    {
        Scanner GetScanner();
        bool IsScannerPresent();
        bool IsAdfPresent();
        Sizes GetSupportedScanSizeGlassplaten();
        Sizes GetSupportedScanSizeAdf();
    }

    /// <summary>
    /// Per-client handle returned by ISystemConfig.RegisterClient. It is the entry to every
    /// configuration object and to change subscription.
    /// </summary>
    public interface IServerSession
    {
        void SubscribeToEngineChanges(IEngineConfigClient client);
        void SubscribeToControllerChanges(IControllerConfigClient client);
        void UnregisterClient();
        /// <summary>
        /// Classifies an mri string into one of the MriInfo categories, such as input tray or waste
        /// bin.
        /// </summary>
        MriInfo GetMriInfo(string mri);
        /// <summary>
        /// Returns a staging spec; nothing is applied until its Commit is called.
        /// </summary>
        IEngineConfigSpec UpdateEngineConfiguration();
        IPrinterConfig GetPrinterConfiguration();
        IScannerConfig GetScannerConfiguration();
        IControllerConfig GetControllerConfiguration();
        ILicenseConfig GetLicenseConfiguration();
        IPocConfig GetPocConfiguration();
        bool IsSystemVirtual();
    }

    /// <summary>
    /// Key-value settings store returned by ISystemConfig.GetSettingsServer.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Keys and items travel as lists, so several settings are read or written in one call.
        /// </summary>
        List<SettingItem> GetSetting(List<string> keys);
        void SetSetting(List<SettingItem> items);
        PossibleValues GetPossibleValues(string key);
    }

    /// <summary>
    /// Observer registered through ILicenseConfig.RegisterSpeedObserver.
    /// </summary>
    public interface ISpeedNotifications
    {
        void SpeedsUpdated(int updatedSimplexSpeed, int updatedDuplexSpeed);
    }

    /// <summary>
    /// Top-level entry point. Both members take a name string: one for a settings server, one to
    /// register the client that gets a session.
    /// </summary>
    public interface ISystemConfig
    {
        ISettings GetSettingsServer(string name);
        IServerSession RegisterClient(string name);
    }

    /// <summary>
    /// A waste bin, identified by name and mri, typed by WasteType and owned by a module.
    /// </summary>
    public interface IWasteBin
    {
        string GetName();
        string GetMri();
        WasteType GetWasteType();
        IModule GetModule();
    }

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
    /// Success is the first member, value 0, so default(LicenseInstallResult) reads as Success.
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
    /// Success is value 0 here as well, so a zero value is Success.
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
    /// Values follow declaration order, not resolution. Res1200x1200 is 9 and Res600x1200 is 10, so
    /// comparing these enum values numerically does not rank resolutions.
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

    /// <summary>
    /// Normal is 0, Smooth to Smoothest are 1 to 3 and Sharp to Sharpest are 4 to 6. The numbers
    /// form two separate groups, not one scale.
    /// </summary>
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

    public enum Printer
    {
        None,
        Bw,
        Color
    }

    public enum PrintingMode
    {
        All,
        Dp,
        Tp
    }

    /// <summary>
    /// Several members share a line but still count up one by one. The first line holds seven
    /// members, valued 0 to 6, so the first member of the second line is 7.
    /// </summary>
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

    /// <summary>
    /// Normal is 0, Light and Lighter are 1 and 2, and Dark and Darker are 3 and 4, so the numeric
    /// value is not a single lightness scale.
    /// </summary>
    public enum ThinLineControl
    {
        Normal,
        Light,
        Lighter,
        Dark,
        Darker
    }

    /// <summary>
    /// The category reported by IWasteBin.GetWasteType.
    /// </summary>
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
