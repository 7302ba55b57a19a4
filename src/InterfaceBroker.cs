/*
 * Builds and unwraps the objects that stand for each remote interface: one method creates a proxy
 * from a stub id and connection handler, one wraps a local implementation in a stub, and one reads
 * the implementation back out of a stub. SystemConfigMarshaller and SystemConfigConnector reach
 * these methods through brokers.Systemconfig. Every method is virtual and only forwards its
 * arguments to a constructor or property, so a subclass plugged into a custom broker set can
 * change how one proxy or stub is built. The brokers argument is passed on unchanged, so each
 * created object marshals nested values with the same broker set.
 */
namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// This class wraps constructors of all proxies and stubs in this module. This way it is possible to adjust how the proxies and stubs are initialized without breaking backwards compatibility.
    /// </summary>
    public class InterfaceBroker
    {
        #region Systemconfig
        /// <summary>
        /// Called by SystemConfigMarshaller.Decode on the client with the stub id read from the
        /// wire; the new proxy then looks up the "systemconfig" module id on the given handler.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeSystemConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new SystemConfigProxy(id, ch, brokers); // ISystemConfig

        /// <summary>
        /// Reached from two places, SystemConfigConnector.RegisterServerUsingBrokers and
        /// SystemConfigMarshaller.Encode through GetOrCreateStub; the key and id come from the
        /// handler, and instance is the object that incoming calls are dispatched to.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IStub MakeSystemConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ISystemConfig instance)
          => new SystemConfigStub(key, id, ch, brokers, instance); // ISystemConfig
        /// <summary>
        /// SystemConfigMarshaller.Decode on the server turns a stub looked up by id back into its
        /// implementation here; a stub of any other class makes the as-cast null, and reading
        /// Instance then throws NullReferenceException.
        /// </summary>
        public virtual ISystemConfig GetSystemConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as SystemConfigStub).Instance; // ISystemConfig
        #endregion Systemconfig

        #region ServerSession
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeServerSessionProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new ServerSessionProxy(id, ch, brokers); // IServerSession

        /// <summary>
        /// Wraps a local IServerSession so the handler can route calls for stub id id to it; key is
        /// kept on the stub as given.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IStub MakeServerSessionStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IServerSession instance)
          => new ServerSessionStub(key, id, ch, brokers, instance); // IServerSession
        /// <summary>
        /// Reads back the IServerSession held by a ServerSessionStub; a stub of another class
        /// yields null from the cast and the Instance read throws.
        /// </summary>
        public virtual IServerSession GetServerSessionInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as ServerSessionStub).Instance; // IServerSession
        #endregion ServerSession

        #region PrinterConfig
        /// <summary>
        /// Creates the PrinterConfigProxy that forwards IPrinterConfig calls over ch for the given
        /// stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakePrinterConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new PrinterConfigProxy(id, ch, brokers); // IPrinterConfig

        public virtual Ixvera.Proglibs.Ipc2.IStub MakePrinterConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IPrinterConfig instance)
          => new PrinterConfigStub(key, id, ch, brokers, instance); // IPrinterConfig
        /// <summary>
        /// Only a PrinterConfigStub carries an IPrinterConfig here; any other stub fails at the
        /// Instance read after the as-cast returns null.
        /// </summary>
        public virtual IPrinterConfig GetPrinterConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as PrinterConfigStub).Instance; // IPrinterConfig
        #endregion PrinterConfig

        #region Module
        /// <summary>
        /// Creates a ModuleProxy; overriding this in a subclass changes the IModule proxy this
        /// broker hands out without touching callers.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeModuleProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new ModuleProxy(id, ch, brokers); // IModule

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeModuleStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IModule instance)
          => new ModuleStub(key, id, ch, brokers, instance); // IModule
        /// <summary>
        /// Returns the IModule stored when MakeModuleStub built the stub; the argument must be a
        /// ModuleStub or the property access throws.
        /// </summary>
        public virtual IModule GetModuleInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as ModuleStub).Instance; // IModule
        #endregion Module

        #region InputTray
        /// <summary>
        /// Creates the InputTrayProxy for an IInputTray stub id; the brokers object is passed along
        /// so the proxy can decode nested results.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeInputTrayProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new InputTrayProxy(id, ch, brokers); // IInputTray

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeInputTrayStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IInputTray instance)
          => new InputTrayStub(key, id, ch, brokers, instance); // IInputTray
        /// <summary>
        /// Unwraps an InputTrayStub to the IInputTray it was created with; other stub types lead to
        /// a NullReferenceException.
        /// </summary>
        public virtual IInputTray GetInputTrayInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as InputTrayStub).Instance; // IInputTray
        #endregion InputTray

        #region OutputTray
        /// <summary>
        /// Creates the OutputTrayProxy for an IOutputTray living on the other side of ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeOutputTrayProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new OutputTrayProxy(id, ch, brokers); // IOutputTray

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeOutputTrayStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IOutputTray instance)
          => new OutputTrayStub(key, id, ch, brokers, instance); // IOutputTray
        /// <summary>
        /// Gives back the IOutputTray held by an OutputTrayStub; other stub classes make the cast
        /// null and the read throws.
        /// </summary>
        public virtual IOutputTray GetOutputTrayInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as OutputTrayStub).Instance; // IOutputTray
        #endregion OutputTray

        #region ScannerConfig
        /// <summary>
        /// Creates a ScannerConfigProxy bound to stub id id on connection ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeScannerConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new ScannerConfigProxy(id, ch, brokers); // IScannerConfig

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeScannerConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IScannerConfig instance)
          => new ScannerConfigStub(key, id, ch, brokers, instance); // IScannerConfig
        /// <summary>
        /// Unwraps a ScannerConfigStub to its IScannerConfig; the stub must be of exactly that kind
        /// for Instance to be read.
        /// </summary>
        public virtual IScannerConfig GetScannerConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as ScannerConfigStub).Instance; // IScannerConfig
        #endregion ScannerConfig

        #region ControllerConfig
        /// <summary>
        /// Creates the ControllerConfigProxy for an IControllerConfig stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeControllerConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new ControllerConfigProxy(id, ch, brokers); // IControllerConfig

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeControllerConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IControllerConfig instance)
          => new ControllerConfigStub(key, id, ch, brokers, instance); // IControllerConfig
        /// <summary>
        /// Returns the IControllerConfig behind a ControllerConfigStub; any other stub turns the
        /// cast into null before Instance is read.
        /// </summary>
        public virtual IControllerConfig GetControllerConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as ControllerConfigStub).Instance; // IControllerConfig
        #endregion ControllerConfig

        #region EngineConfigClient
        /// <summary>
        /// Creates an EngineConfigClientProxy; the int id is the stub id assigned by the side that
        /// owns the IEngineConfigClient.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeEngineConfigClientProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new EngineConfigClientProxy(id, ch, brokers); // IEngineConfigClient

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeEngineConfigClientStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IEngineConfigClient instance)
          => new EngineConfigClientStub(key, id, ch, brokers, instance); // IEngineConfigClient
        /// <summary>
        /// Unwraps an EngineConfigClientStub to its IEngineConfigClient; passing another stub class
        /// throws on the Instance read.
        /// </summary>
        public virtual IEngineConfigClient GetEngineConfigClientInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as EngineConfigClientStub).Instance; // IEngineConfigClient
        #endregion EngineConfigClient

        #region ControllerConfigClient
        /// <summary>
        /// Creates a ControllerConfigClientProxy for the remote IControllerConfigClient with this
        /// stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeControllerConfigClientProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new ControllerConfigClientProxy(id, ch, brokers); // IControllerConfigClient

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeControllerConfigClientStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IControllerConfigClient instance)
          => new ControllerConfigClientStub(key, id, ch, brokers, instance); // IControllerConfigClient
        /// <summary>
        /// Returns the IControllerConfigClient held by a ControllerConfigClientStub; other stub
        /// types end in a NullReferenceException.
        /// </summary>
        public virtual IControllerConfigClient GetControllerConfigClientInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as ControllerConfigClientStub).Instance; // IControllerConfigClient
        #endregion ControllerConfigClient

        #region LicenseConfig
        /// <summary>
        /// Creates a LicenseConfigProxy, which sends ILicenseConfig calls over ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeLicenseConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new LicenseConfigProxy(id, ch, brokers); // ILicenseConfig

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeLicenseConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ILicenseConfig instance)
          => new LicenseConfigStub(key, id, ch, brokers, instance); // ILicenseConfig
        /// <summary>
        /// Unwraps a LicenseConfigStub to the ILicenseConfig it was built with.
        /// </summary>
        public virtual ILicenseConfig GetLicenseConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as LicenseConfigStub).Instance; // ILicenseConfig
        #endregion LicenseConfig

        #region PocConfig
        /// <summary>
        /// Creates the PocConfigProxy for an IPocConfig stub id on ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakePocConfigProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new PocConfigProxy(id, ch, brokers); // IPocConfig

        public virtual Ixvera.Proglibs.Ipc2.IStub MakePocConfigStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IPocConfig instance)
          => new PocConfigStub(key, id, ch, brokers, instance); // IPocConfig
        /// <summary>
        /// Returns the IPocConfig behind a PocConfigStub; other stub classes make the as-cast null.
        /// </summary>
        public virtual IPocConfig GetPocConfigInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as PocConfigStub).Instance; // IPocConfig
        #endregion PocConfig

        #region EngineConfigSpec
        /// <summary>
        /// Creates an EngineConfigSpecProxy for the given IEngineConfigSpec stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeEngineConfigSpecProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new EngineConfigSpecProxy(id, ch, brokers); // IEngineConfigSpec

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeEngineConfigSpecStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IEngineConfigSpec instance)
          => new EngineConfigSpecStub(key, id, ch, brokers, instance); // IEngineConfigSpec
        /// <summary>
        /// Unwraps an EngineConfigSpecStub; a stub of another type makes Instance unreachable and
        /// throws.
        /// </summary>
        public virtual IEngineConfigSpec GetEngineConfigSpecInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as EngineConfigSpecStub).Instance; // IEngineConfigSpec
        #endregion EngineConfigSpec

        #region WasteBin
        /// <summary>
        /// Creates a WasteBinProxy bound to stub id id on ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeWasteBinProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new WasteBinProxy(id, ch, brokers); // IWasteBin

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeWasteBinStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IWasteBin instance)
          => new WasteBinStub(key, id, ch, brokers, instance); // IWasteBin
        /// <summary>
        /// Returns the IWasteBin held by a WasteBinStub.
        /// </summary>
        public virtual IWasteBin GetWasteBinInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as WasteBinStub).Instance; // IWasteBin
        #endregion WasteBin

        #region Settings
        /// <summary>
        /// SystemConfigProxy.GetSettingsServer returns ISettings values decoded with
        /// SettingsMarshaller; this method creates SettingsProxy objects for ISettings stub ids.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeSettingsProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new SettingsProxy(id, ch, brokers); // ISettings

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeSettingsStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ISettings instance)
          => new SettingsStub(key, id, ch, brokers, instance); // ISettings
        /// <summary>
        /// Unwraps a SettingsStub to the ISettings it was constructed with; other stub classes
        /// throw at the Instance read.
        /// </summary>
        public virtual ISettings GetSettingsInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as SettingsStub).Instance; // ISettings
        #endregion Settings

        #region CreateContainerContextFilesClient
        /// <summary>
        /// Creates the CreateContainerContextFilesClientProxy for an
        /// ICreateContainerContextFilesClient stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeCreateContainerContextFilesClientProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new CreateContainerContextFilesClientProxy(id, ch, brokers); // ICreateContainerContextFilesClient

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeCreateContainerContextFilesClientStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ICreateContainerContextFilesClient instance)
          => new CreateContainerContextFilesClientStub(key, id, ch, brokers, instance); // ICreateContainerContextFilesClient
        /// <summary>
        /// Returns the ICreateContainerContextFilesClient behind its stub; the stub must be a
        /// CreateContainerContextFilesClientStub.
        /// </summary>
        public virtual ICreateContainerContextFilesClient GetCreateContainerContextFilesClientInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as CreateContainerContextFilesClientStub).Instance; // ICreateContainerContextFilesClient
        #endregion CreateContainerContextFilesClient

        #region LicenseNotifications
        /// <summary>
        /// Creates a LicenseNotificationsProxy; calls on it are sent to the ILicenseNotifications
        /// behind the stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeLicenseNotificationsProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new LicenseNotificationsProxy(id, ch, brokers); // ILicenseNotifications

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeLicenseNotificationsStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ILicenseNotifications instance)
          => new LicenseNotificationsStub(key, id, ch, brokers, instance); // ILicenseNotifications
        /// <summary>
        /// Unwraps a LicenseNotificationsStub to its ILicenseNotifications.
        /// </summary>
        public virtual ILicenseNotifications GetLicenseNotificationsInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as LicenseNotificationsStub).Instance; // ILicenseNotifications
        #endregion LicenseNotifications

        #region SpeedNotifications
        /// <summary>
        /// Creates a SpeedNotificationsProxy for the ISpeedNotifications stub id on ch.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeSpeedNotificationsProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new SpeedNotificationsProxy(id, ch, brokers); // ISpeedNotifications

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeSpeedNotificationsStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, ISpeedNotifications instance)
          => new SpeedNotificationsStub(key, id, ch, brokers, instance); // ISpeedNotifications
        /// <summary>
        /// Returns the ISpeedNotifications held by a SpeedNotificationsStub; other stub kinds make
        /// the cast null.
        /// </summary>
        public virtual ISpeedNotifications GetSpeedNotificationsInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as SpeedNotificationsStub).Instance; // ISpeedNotifications
        #endregion SpeedNotifications

        #region RunningDaysNotifications
        /// <summary>
        /// Creates a RunningDaysNotificationsProxy for the given IRunningDaysNotifications stub id.
        /// </summary>
        public virtual Ixvera.Proglibs.Ipc2.IProxy MakeRunningDaysNotificationsProxy(int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
          => new RunningDaysNotificationsProxy(id, ch, brokers); // IRunningDaysNotifications

        public virtual Ixvera.Proglibs.Ipc2.IStub MakeRunningDaysNotificationsStub(object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IRunningDaysNotifications instance)
          => new RunningDaysNotificationsStub(key, id, ch, brokers, instance); // IRunningDaysNotifications
        /// <summary>
        /// Unwraps a RunningDaysNotificationsStub to the IRunningDaysNotifications it wraps.
        /// </summary>
        public virtual IRunningDaysNotifications GetRunningDaysNotificationsInstance(Ixvera.Proglibs.Ipc2.IStub stub) => (stub as RunningDaysNotificationsStub).Instance; // IRunningDaysNotifications
        #endregion RunningDaysNotifications
    }
}
