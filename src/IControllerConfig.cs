namespace Ixvera.IFace.Systemconfig
{
	/// <summary>
	/// Defines the functions for the SystemConfig interface
	/// </summary>
	public interface IControllerConfig
	{
		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the familytype of the printer.
		/// </summary>
		/// <returns>the familytype</returns>
		FamilyType GetFamilyType();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the product name of the printer (KOM/API)
		/// </summary>
		/// <returns>the product name</returns>
		ProductName GetProductName();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the product name of the printer (KOM/API)
		/// </summary>
		/// <param name="productName">the product name</param>
		void SetProductName(ProductName productName);
		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the hardware specific config type of the controller 
		/// </summary>
		/// <returns>the hardware specific config type</returns>
		string GetConfigType();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the hardware specifig config type of the controller
		/// </summary>
		/// <param name="configType">the config type</param>
		void SetConfigType(string configType);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns true when the system is in R&amp;D mode
		/// </summary>
		/// <returns>true when the system is in R&amp;D mode</returns>
		bool IsInRAndDMode();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the M&amp;L mode of the system
		/// </summary>
		void SetMAndLMode(bool inMode);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Signals that the network configuration is done.
		/// After this call additional information may be present
		/// </summary>
		void NetworkInitializationDone();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the presentation name of the system
		/// </summary>
		/// <returns>the presentation name</returns>
		string GetProductPresentationName();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the presentation name of the printer
		/// </summary>
		/// <returns>the presentation name</returns>
		string GetProductPresentationNameExternalInterface();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the presentation name of the printer
		/// </summary>
		/// <returns>the presentation name</returns>
		string GetVendorPresentationName();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the serial number of the printer
		/// </summary>
		/// <returns>the serial number</returns>
		string GetSerialNumber();

		//------------------------------------------------------------------------------
		/// <summary>
		/// Sets the serial number of the printer
		/// </summary>
		/// <param name="serialNumber">The serial number to set</param>
		void SetSerialNumber(string serialNumber);

		//------------------------------------------------------------------------------
		/// <summary>
		/// Returns the serial number of the printer as a number with maximum of 5 digits
		/// aka, after H0JxxA, so it does not included "H0J" &amp; "A" string.
		/// </summary>
		/// <returns>the serial number</returns>
		int GetSerialnumberInDigits();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the serial number of the controller
		/// </summary>
		/// <returns>the serial number</returns>
		string GetControllerSerialNumber();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets a serial number for the controller
		/// </summary>
		/// <param name="serialNumber">the serial number to set</param>
		void SetControllerSerialNumber(string serialNumber);

		//------------------------------------------------------------------------------
		/// <summary>
		/// Returns the info if DeviceSimulator is enabled or not
		/// </summary>
		/// <returns>whether DeviceSimulator is enabled or not</returns>
		bool GetIsDeviceSimulator();

		//------------------------------------------------------------------------------
		/// <summary>
		/// Sets the info if DeviceSimulator is enabled or not
		/// </summary>
		/// <param name="isDeviceSimulator">The info whether DeviceSimulator is enabled or not</param>
		void SetIsDeviceSimulator(bool isDeviceSimulator);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns true when upgrading is allowed
		/// </summary>
		/// <returns>true when upgrading is allowed</returns>
		bool IsUpgradingAllowed();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the allowance of upgrading the controller software
		/// </summary>
		/// <param name="allowed">set to true when upgrading is allowed</param>
		void SetUpgradingAllowed(bool allowed);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the version number of the printer
		/// </summary>
		/// <param name="versionNumber">version number</param>
		/// <param name="releaseNumber">release number</param>
		/// <param name="levelNumber">level number</param>
		/// <param name="patchNumber">patch number</param>
		void GetVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the version number of the controller
		/// </summary>
		/// <param name="versionNumber">version number</param>
		/// <param name="releaseNumber">release number</param>
		/// <param name="levelNumber">level number</param>
		/// <param name="patchNumber">patch number</param>
		void GetControllerVersion(out int versionNumber, out int releaseNumber, out int levelNumber, out int patchNumber);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the location of the printer
		/// </summary>
		/// <returns>the location</returns>
		string GetPrinterLocation();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the location of the printer
		/// </summary>
		/// <param name="location">printer location</param>
		void SetPrinterLocation(string location);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the phone number of the printer KeyOp
		/// </summary>
		/// <returns>the phone number</returns>
		string GetKeyopPhoneNumber();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the phone number of the printer KeyOp
		/// </summary>
		/// <param name="phoneNumber">phone number</param>
		void SetKeyopPhoneNumber(string phoneNumber);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the phone number of the local support
		/// contracted by the customer
		/// </summary>
		/// <returns>the phone number</returns>
		string GetLocalSupportPhoneNumber();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the phone number of the local support
		/// contracted by the customer
		/// </summary>
		/// <param name="phoneNumber">phone number</param>
		void SetLocalSupportPhoneNumber(string phoneNumber);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the phone number of the system adminstrator
		/// of the printer
		/// </summary>
		/// <returns>the phone number</returns>
		string GetSystemAdminPhoneNumber();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the phone number of the system administrator of
		/// the printer
		/// </summary>
		/// <param name="phoneNumber">phone number</param>
		void SetSystemAdminPhoneNumber(string phoneNumber);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the system's continent
		/// </summary>
		/// <returns>the continent</returns>
		Continent GetContinent();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the system's continent
		/// </summary>
		/// <param name="continent">the continent</param>
		void SetContinent(Continent continent);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the system language
		/// </summary>
		/// <returns>the language</returns>
		Language GetSystemLanguage();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the system language
		/// </summary>
		/// <param name="language">the language</param>
		void SetSystemLanguage(Language language);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the measurement unit
		/// </summary>
		/// <returns>the measurement unit</returns>
		MeasurementUnit GetMeasurementUnit();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the measurement unit
		/// </summary>
		/// <param name="measurementUnit">the measurement unit</param>
		void SetMeasurementUnit(MeasurementUnit measurementUnit);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the security level
		/// </summary>
		/// <returns>the security level</returns>
		SecurityLevel GetSecurityLevel();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns whether an autoconfiguration is needed before printing can be done
		/// </summary>
		/// <returns>whether the autoconfiguration is needed</returns>
		bool GetAutoconfigurationNeeded();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets whether an autoconfiguration is needed before printing can be done
		/// </summary>
		/// <param name="configurationNeeded">whether the autoconfiguration is needed</param>
		void SetAutoconfigurationNeeded(bool configurationNeeded);

		//------------------------------------------------------------------------------

		/// <summary>
		/// GetAutoconfigEnvironment gets the currently set environment of ATOM; transaction or ariola
		/// </summary>
		/// <returns>the configuration environment</returns>
		AutoconfigEnvironment GetAutoconfigEnvironment();

		/// <summary>
		/// sets the currently set AutoconfigEnvironment; transaction or ariola
		/// </summary>
		/// <param name="environment">the configuration environment</param>
		void SetAutoconfigurationEnvironment(AutoconfigEnvironment environment);

		//------------------------------------------------------------------------------

		/// <summary>
		/// GetBrand gets the currently set brand; ocecanon, ixvera or canon
		/// </summary>
		/// <returns>current brand</returns>
		Brand GetBrand();

		//------------------------------------------------------------------------------

		/// <summary>
		/// SetBrand sets the currently configured brand; ocecanon, ixvera or canon
		/// </summary>
		/// <param name="brand">the brand to set</param>
		void SetBrand(Brand brand);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns true if the machine is booting for the first time after an upgrade. Resets
		/// after boot. Is only updated after the controller has booted.
		/// </summary>
		/// <returns>Returns true if the machine is booting for the first time after an upgrade</returns>
		bool IsFirstBootAfterUpgrade();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Indicate that the printing server has started for the first time (after an upgrade)
		/// </summary>
		void SetFirstBoot(bool on);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns whether editing advanced media adjustments is allowed or not.
		/// </summary>
		/// <returns>Is editing advanced media adjustments is allowed.</returns>
		bool IsEditAdvancedMediaAdjustmentsAllowed();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets whether editing advanced media adjustments is allowed or not.
		/// </summary>
		void SetEditAdvancedMediaAdjustmentsAllowed(bool allowed);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets whether duplex prints are counted as simplex.
		/// </summary>
		void SetCountDuplexAsSimplex(bool duplexAsSimplex);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets whether large sees are counted as medium.
		/// </summary>
		void SetCountLargeAsMedium(bool largeAsMedium);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets whether duplex prints are counted as simplex.
		/// </summary>
		/// <returns>whether duplex prints are counted as simplex</returns>
		bool GetCountDuplexAsSimplex();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets whether large sees are counted as medium.
		/// </summary>
		/// <returns>whether large sees are counted as medium</returns>
		bool GetCountLargeAsMedium();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Allows this machine to be modified (sample/dev)
		/// </summary>
		void SetEnabledModification(BstModification enabledModification);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Checks whether this pinter utility can write to the BST
		/// </summary>
		bool GetEnabledModification(out BstModification enabledBstModification);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the SNMP read community
		/// </summary>
		/// <returns>The SNMP read community</returns>
		string GetSnmpReadCommunity();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns true when the user is allowed to set the printer into deep sleep
		/// </summary>
		/// <returns>True when the user is allowed to set the printer into deep sleep</returns>
		bool HasDeepSleepCapability();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns true when the user is allowed to switch the printer to auto on
		/// </summary>
		/// <returns>True when the user is allowed to switch the printer to auto on</returns>
		bool HasAutoOnCapability();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the power saving type selected by the customer
		/// </summary>
		/// <returns>Power saving type selected by the customer</returns>
		PowersavingDevice GetPowersavingDevice();

		//------------------------------------------------------------------------------
		/// <summary>
		/// Sets the power saving type selected by the customer
		/// </summary>
		/// <param name="powersavingDevice">Power saving type selected by the customer</param>
		void SetPowersavingDevice(PowersavingDevice powersavingDevice);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the Console Type ("GridView" or "Java" or "Auto" [which means java if connected otherwise gridView])
		/// </summary>
		/// <param name="consoleType">Type of Console("gridView","java" or "auto")</param>
		void SetConsoleType(ConsoleType consoleType);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Returns the Type of Console("gridView","java" or "auto" [which means java if connected otherwise gridView])
		/// </summary>
		ConsoleType GetConsoleType();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets if the printer sends DDI discovery renewals
		/// </summary>
		/// <param name="ddiInfo">Ddi Info</param>
		void SetDdiInfo(DdiInfo ddiInfo);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets if the printer sends DDI discovery renewals
		/// </summary>
		/// <returns>Ddi Info</returns>
		DdiInfo GetDdiInfo();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Return if the volumepac is active or not
		/// </summary>
		bool IsVolumepacActive();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Verifies the volumepac
		/// </summary>
		bool VerifyVolumepac();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Set the volumepac status to active 
		/// </summary>
		void SetVolumepacActive();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets the Contact Person for Service
		/// </summary>
		/// <returns>the contact person for service</returns>
		string GetContactPersonForService();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Sets the Contact Person for Service
		/// </summary>
		/// <param name="contactPersonForService">contactPersonForService to be set</param>
		void SetContactPersonForService(string contactPersonForService);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets the Contact website for Service
		/// </summary>
		/// <returns>returns the contact service website</returns>
		string GetContactWebsiteForService();


		//------------------------------------------------------------------------------


		/// <summary>
		/// Sets the Contact website for Service
		/// </summary>
		/// <param name="contactWebsiteForService">the contact service website</param>
		void SetContactWebsiteForService(string contactWebsiteForService);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets running days. This function WILL RETURN 0 DURING EMULATION.
		/// </summary>
		/// <returns>the printer's runningdays or 0 during emulation</returns>
		int GetRunningDays();

		//------------------------------------------------------------------------------

		/// <summary>
		/// Gets self destruct info
		/// </summary>
		void GetSelfDestructInfo(out bool enabled, out int maxdays);

		//------------------------------------------------------------------------------

		/// <summary>
		/// Registers an observer to the printer's running days.
		/// When the running day's count changes, an observer is used to inform the caller about the changes
		/// </summary>
		/// <param name="observer">observer to be used</param>
		void RegisterRunningDaysObserver(IRunningDaysNotifications observer);
	}
}
