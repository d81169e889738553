/*
 * Derives a device's capability flags from its stored firmware version string, product type and
 * device model. Each constructor copies these three values from a database record and then runs
 * InitialiseVersions. That method parses the string into a System.Version through GetCleanVersion
 * and dispatches on product type to at most one Init method, which sets the private flags. The
 * read-only properties then expose the flags, and SupportedPanelCommsFormats combines several of
 * them with ProductTypeInfo lookups into a list of panel communication methods.
 */
using System;
using MIPCommon.SharedTypes;
using static MIPCommon.STUMessages.IPFast.IPFastMessage;
using MIPCommon.Domain;
using System.Collections.Generic;
using static MIPCommon.SharedTypes.EnrollmentConnectParameters;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Holds one record's capability snapshot. No member re-evaluates the flags after construction,
	/// so a changed version string needs a new instance.
	/// </summary>
	[Serializable]
	public class STUVersionInfo
	{
		#region Constructors

		/// <summary>
		/// The three fields must be assigned before InitialiseVersions runs, because it reads all
		/// of them. A null DeviceModel falls back to GetModelFromProduct on the product type.
		/// </summary>
		public STUVersionInfo(STU dbSTU)
		{
			m_strVersion = dbSTU.STUVersion;
			m_productType = dbSTU.ProductType;
			m_deviceModel = dbSTU.DeviceModel ?? GetModelFromProduct(m_productType);
			InitialiseVersions();
		}
		/// <summary>
		/// Same steps as the STU constructor, for the lighter STUSlim record; the two must stay in
		/// step if either changes.
		/// </summary>
		public STUVersionInfo(STUSlim dbSTU)
		{
			m_strVersion = dbSTU.STUVersion;
			m_productType = dbSTU.ProductType;
			m_deviceModel = dbSTU.DeviceModel ?? GetModelFromProduct(m_productType);
			InitialiseVersions();
		}

		#endregion Constructors

		#region Private Methods

		void InitialiseVersions()
		{
			// An empty string skips parsing and becomes version 1.0. That version has only two
			// components, so its Build and Revision are -1.
			if (m_strVersion.Equals(string.Empty))
				m_version = new Version("1.0");
			else
			{
				// Any parse failure of the cleaned string also falls back to 1.0. For example,
				// "V2.41" cleans to ".2.41", whose empty first component cannot be parsed.
				try
				{
                    m_version = new Version(GetCleanVersion(m_strVersion));
				}
				catch (Exception)
				{
					m_version = new Version("1.0");
				}
			}

			// T4000 splits on the device model. The Init methods are not meant to be chained,
			// except InitT4000ProVersion, which runs InitT4000Version first.
			switch (m_productType)
			{
				case ProductType.SkyTunnelDevice:
					InitDefault();
					break;
				case ProductType.Premier:
					InitPremierVersion();
					break;
				case ProductType.Serial:
					InitSerialEnrollerVersion();
					break;
				case ProductType.OmniLink:
					InitOmnilinkVersion();
					break;
				case ProductType.ELink:
					InitELinkVersion();
					break;
				case ProductType.GLink:
					InitGLinkVersion();
					break;
				case ProductType.T4000:
					if (m_deviceModel == StuModels.T4000Pro)
						InitT4000ProVersion();
					else
						InitT4000Version();
					break;
				// Unlisted product types leave every flag at its initialiser. Deprecated, legacy
				// GPRS path connect and enrol-requires-disable-Ethernet stay true, and everything
				// else stays false.
				default:
					break;
			}
		}

		/// <summary>
		/// Sets five flags for every version, then adds more at each threshold. The thresholds are
		/// cumulative, so a later one never clears an earlier one. Below 2.5 the device stays
		/// deprecated.
		/// </summary>
		void InitSerialEnrollerVersion()
		{
			m_bIsEthernetCapable = true;
			m_bIsMultiplePollTimeCapable = true;
			m_bIsWatchDogCapable = false;
			m_bIsDualSIMCapable = true;
			m_bCanQueryModem = true;

			// Version compares each component as a number, so 2.41 counts as newer than 2.5 (41 >
			// 5), and 2.30 also passes this test.
			if (m_version >= new Version(2, 5))
			{
				m_bIsDeprecated = false;
				m_bIsIPAddressTable = true;
				m_bCanQuerySimSerial = true;
				m_bCanSwapSIMCard = true;
				m_bHasSXCommand = true;
			}

			if (m_version >= new Version(2, 41))
			{
				m_bCanDisableGPRSCounters = true;
				m_bEnrolRequiresDisableEthernetOnRestart = false;
				m_bCanQueryIPAddresses = true;
				m_bCanDetectSecuritelSubstitution = true;
				m_bHasLegacyConceptHL = true;
			}

			if (m_version >= new Version(2, 42))
				m_bHasIRFastText = true;

			if (m_version >= new Version(2, 45))
				m_bCanAlterScannerOKBehaviour = true;

			if (m_version >= new Version(2, 46, 0, 2))
			{
				m_bCanShutdownSIMCard = true;
				m_bHasSimultaneousGPRSEthernet = true;
			}
		}

		/// <summary>
		/// Starts from the field defaults and only switches flags on as version thresholds are met.
		/// Any version below 2.51 stays deprecated.
		/// </summary>
		void InitPremierVersion()
		{
			// String and numeric forms compare the same way: "2.40" parses to major 2, minor 40,
			// so it is newer than "2.38".
			if (m_version >= new Version("2.0"))
				m_bIsEthernetCapable = true;

			if (m_version >= new Version("2.23"))
				m_bHasPABXDial = true;

			if (m_version >= new Version("2.25"))
				m_bIsMultiplePollTimeCapable = true;

			if (m_version >= new Version("2.38"))
			{
				m_bIsWatchDogCapable = true;
				m_bCanQueryModem = true;
			}

			if (m_version >= new Version("2.40"))
				m_bIsDualSIMCapable = true;

			if (m_version >= new Version("2.51"))
			{
				m_bIsDeprecated = false;
				m_bIsIPAddressTable = true;
				m_bCanQuerySimSerial = true;
				m_bCanSwapSIMCard = true;
				m_bHasSXCommand = true;
			}
			if (m_version >= new Version("2.62"))
			{
				m_bCanDisableGPRSCounters = true;
				m_bEnrolRequiresDisableEthernetOnRestart = false;
				m_bCanQueryIPAddresses = true;
				m_bHasLegacyConceptHL = true;
				m_bHasIRFastText = true;
			}

			if (m_version >= new Version("2.64"))
				m_bHasAlarmPanelMode = true;

			// Requires a four-part version: 2.66 alone, with Build -1, sorts below 2.66.0.23.
			if (m_version >= new Version(2, 66, 0, 23))
			{
				m_bCanShutdownSIMCard = true;
				m_bHasSimultaneousGPRSEthernet = true;
			}

			if (m_version >= new Version("2.70"))
			{
				m_bHasAutoBackupAPNSettings = true;
				m_bCanCaptureAdemcoFast = true;
				m_bCanSquarePollRate = true;
			}

			if (m_version >= new Version("2.73"))
			{
				m_bCanAutoArm = true;
				m_bCanTriggerPanicFromKeypad = true;
				m_bCanMonitorKeypadComms = true;
				m_bHasPulseCount = true;
			}
		}

		/// <summary>
		/// Writes a full fixed flag set whatever the version. From 3.4 it also enables the backup
		/// APN, Ademco fast capture and square poll rate flags.
		/// </summary>
		void InitOmnilinkVersion()
		{
			m_bIsDeprecated = false;
			m_bIsEthernetCapable = true;
			m_bIsMultiplePollTimeCapable = true;
			m_bIsWatchDogCapable = true;
			m_bIsDualSIMCapable = true;
			m_bIsLegacyGPRSPathConnect = false;
			m_bIsIPAddressTable = true;
			m_bCanQuerySimSerial = true;
			m_bCanSwapSIMCard = true;
			m_bCanQueryModem = true;
			m_bHasPABXDial = false;
			m_bCanDisableGPRSCounters = true;
			m_bEnrolRequiresDisableEthernetOnRestart = false;
			m_bCanQueryIPAddresses = true;
			m_bCanDetectSecuritelSubstitution = true;
			m_bHasLegacyConceptHL = true;
			m_bCanAlterScannerOKBehaviour = true;
			m_bHasSXCommand = true;
			m_bHasIRFastText = true;
			m_bHasAlarmPanelMode = false;
			m_bCanChangeSerialCommsWithoutReboot = true;
			m_bCanShutdownSIMCard = true;
			m_bHasSimultaneousGPRSEthernet = true;
			m_bWatchdogIsZone3 = true;

			if (m_version >= new Version(3, 4))
			{
				m_bHasAutoBackupAPNSettings = true;
				m_bCanCaptureAdemcoFast = true;
				m_bCanSquarePollRate = true;
			}
		}

		/// <summary>
		/// A fixed flag set like Omnilink but without dual SIM, SIM serial query, SIM swap, GPRS
		/// counter disable, SIM shutdown or simultaneous GPRS and Ethernet. Only square poll rate
		/// depends on the version, from 3.4.
		/// </summary>
		void InitELinkVersion()
		{
			m_bIsDeprecated = false;
			m_bIsEthernetCapable = true;
			m_bIsMultiplePollTimeCapable = true;
			m_bIsWatchDogCapable = true;
			m_bIsDualSIMCapable = false;
			m_bIsLegacyGPRSPathConnect = false;
			m_bIsIPAddressTable = true;
			m_bCanQuerySimSerial = false;
			m_bCanSwapSIMCard = false;
			m_bCanQueryModem = true;
			m_bHasPABXDial = false;
			m_bCanDisableGPRSCounters = false;
			m_bEnrolRequiresDisableEthernetOnRestart = false;
			m_bCanQueryIPAddresses = true;
			m_bCanDetectSecuritelSubstitution = true;
			m_bHasLegacyConceptHL = true;
			m_bCanAlterScannerOKBehaviour = true;
			m_bHasSXCommand = true;
			m_bHasIRFastText = true;
			m_bHasAlarmPanelMode = false;
			m_bCanChangeSerialCommsWithoutReboot = true;
			m_bCanShutdownSIMCard = false;
			m_bHasSimultaneousGPRSEthernet = false;
			m_bHasAutoBackupAPNSettings = false;
			m_bCanCaptureAdemcoFast = true;
			m_bWatchdogIsZone3 = true;

			if (m_version >= new Version(3, 4))
				m_bCanSquarePollRate = true;
		}

		/// <summary>
		/// Not Ethernet capable. Square poll rate is on for every version, and backup APN and
		/// Ademco fast capture begin at 4.1.
		/// </summary>
		void InitGLinkVersion()
		{
			m_bIsDeprecated = false;
			m_bIsEthernetCapable = false;
			m_bIsMultiplePollTimeCapable = true;
			m_bIsWatchDogCapable = true;
			m_bIsDualSIMCapable = true;
			m_bIsLegacyGPRSPathConnect = false;
			m_bIsIPAddressTable = true;
			m_bCanQuerySimSerial = true;
			m_bCanSwapSIMCard = true;
			m_bCanQueryModem = true;
			m_bHasPABXDial = false;
			m_bCanDisableGPRSCounters = true;
			m_bEnrolRequiresDisableEthernetOnRestart = false;
			m_bCanQueryIPAddresses = true;
			m_bCanDetectSecuritelSubstitution = true;
			m_bHasLegacyConceptHL = true;
			m_bCanAlterScannerOKBehaviour = true;
			m_bHasSXCommand = true;
			m_bHasIRFastText = true;
			m_bHasAlarmPanelMode = false;
			m_bCanChangeSerialCommsWithoutReboot = true;
			m_bCanShutdownSIMCard = true;
			m_bHasSimultaneousGPRSEthernet = false;
			m_bWatchdogIsZone3 = true;
			m_bCanSquarePollRate = true;

			if (m_version >= new Version(4, 1))
			{
				m_bHasAutoBackupAPNSettings = true;
				m_bCanCaptureAdemcoFast = true;
			}
		}

		/// <summary>
		/// Used for SkyTunnelDevice regardless of version. It sets its flags explicitly, and IRFast
		/// text, serial change without reboot and Integriti IRFast are the only ones enabled.
		/// </summary>
		void InitDefault()
		{
			m_bIsDeprecated = false;
			m_bIsEthernetCapable = false;
			m_bIsMultiplePollTimeCapable = false;
			m_bIsWatchDogCapable = false;
			m_bIsDualSIMCapable = false;
			m_bIsLegacyGPRSPathConnect = false;
			m_bIsIPAddressTable = false;
			m_bCanQuerySimSerial = false;
			m_bCanSwapSIMCard = false;
			m_bCanQueryModem = false;
			m_bHasPABXDial = false;
			m_bCanDisableGPRSCounters = false;
			m_bEnrolRequiresDisableEthernetOnRestart = false;
			m_bCanQueryIPAddresses = false;
			m_bCanDetectSecuritelSubstitution = false;
			m_bHasLegacyConceptHL = false;
			m_bCanAlterScannerOKBehaviour = false;
			m_bHasSXCommand = false;
			m_bHasIRFastText = true;
			m_bHasAlarmPanelMode = false;
			m_bCanChangeSerialCommsWithoutReboot = true;
			m_bCanShutdownSIMCard = false;
			m_bHasSimultaneousGPRSEthernet = false;
			m_bWatchdogIsZone3 = false;
			m_bHasIntegritiIRFast = true;
		}

		void InitT4000Version()
		{
			// Examples: "4.4" is not deprecated, and "0.0.0.4500" has Revision 4500 > 4433, so it
			// is not deprecated either. "3.9" has major 3, fails both tests and is deprecated.
			if (m_version >= new Version(4, 4, 0, 0))
				m_bIsDeprecated = false;
			else if (m_version < new Version(0, 9999, 9999, 9999) && m_version.Revision > 4433)
				m_bIsDeprecated = false;
			else
				m_bIsDeprecated = true;

			// Otherwise the flag keeps its false initialiser. For example, "0.0.0.2000" does not
			// exceed 0.0.0.2360, so it cannot toggle the auxiliary output.
			if (m_version >= new Version("3.6.0.2360"))
				m_bCanToggleStuAux = true;
			else if (m_version < new Version(0, 9999, 9999, 9999) && m_version > new Version(0, 0, 0, 2360))
				m_bCanToggleStuAux = true;

			if (m_version >= new Version(4, 4, 0, 0) || (m_version < new Version(0, 9999, 9999, 9999) && m_version.Revision > 4433))
			{
				HasTecomSerial = true;
				HasParadoxSerial = true;
			}
			else if (m_version.Revision == -1)
			{
				HasTecomSerial = true;
				HasParadoxSerial = true;
			}

			if (m_version >= new Version(4, 8, 0, 0) || (m_version < new Version(0, 9999, 9999, 9999) && m_version.Revision > 4906) || m_deviceModel == StuModels.T4000Pro)
				HascSVIP = true;


			// These fixed flags are assigned after the version tests and do not overlap them.
			// HasCIDText is set only here.
			m_bIsEthernetCapable = true;
			m_bIsMultiplePollTimeCapable = true;
			m_bIsWatchDogCapable = true;
			m_bIsDualSIMCapable = true;
			m_bIsLegacyGPRSPathConnect = false;
			m_bIsIPAddressTable = true;
			m_bCanQuerySimSerial = true;
			m_bCanSwapSIMCard = true;
			m_bCanQueryModem = true;
			m_bHasPABXDial = false;
			m_bCanDisableGPRSCounters = true;
			m_bEnrolRequiresDisableEthernetOnRestart = false;
			m_bCanQueryIPAddresses = true;
			m_bCanDetectSecuritelSubstitution = false;
			m_bHasLegacyConceptHL = false;
			m_bCanAlterScannerOKBehaviour = false;
			m_bHasSXCommand = true;
			m_bHasIRFastText = true;
			HasCIDText = true;
			m_bHasAlarmPanelMode = false;
			m_bCanChangeSerialCommsWithoutReboot = true;
			m_bCanShutdownSIMCard = true;
			m_bHasSimultaneousGPRSEthernet = true;
			m_bHasAutoBackupAPNSettings = true;
			m_bCanCaptureAdemcoFast = false;
			m_bCanAutoArm = false;
			m_bCanTriggerPanicFromKeypad = false;
			m_bCanMonitorKeypadComms = false;
			m_bHasPulseCount = false;
			m_bWatchdogIsZone3 = false;
			m_bHasIntegritiIRFast = true;
			m_bHasModemUpdownload = true;
			m_bHasRouterConfig = true;
		}

		/// <summary>
		/// Reuses every T4000 flag, then replaces only the deprecation decision with the Pro's own
		/// threshold.
		/// </summary>
		void InitT4000ProVersion()
		{
			InitT4000Version();
			if (m_version >= new Version(1, 0, 0, 0))
				m_bIsDeprecated = false;
			else if (m_version < new Version(0, 9999, 9999, 9999))
				m_bIsDeprecated = false;
			else
				m_bIsDeprecated = true;
		}

		#endregion


		#region Public Properties

		public bool IsDeprecated
		{
			get { return m_bIsDeprecated; }
		}

		/// <summary>
		/// True for a null or empty stored string. This differs from VersionStruct, which is never
		/// empty, because parse failures become 1.0.
		/// </summary>
		public bool IsNullVersion
		{
			get
			{
				if (m_strVersion == null)
					return true;

                return m_strVersion.Equals("");
            }
		}

		public string VersionString
		{
			get { return m_strVersion; }
		}

		public ProductType ProductType
		{
			get { return m_productType; }
		}

		public bool HasEthernet
		{
			get { return m_bIsEthernetCapable; }
		}

		public bool HasMultiplePollTimes
		{
			get { return m_bIsMultiplePollTimeCapable; }
		}

		public bool HasWatchdog
		{
			get { return m_bIsWatchDogCapable; }
		}

		public bool CanQueryModem
		{
			get { return m_bCanQueryModem; }
		}

		public bool HasDualSim
		{
			get { return m_bIsDualSIMCapable; }
		}

		public bool HasIPAddressTable
		{
			get { return m_bIsIPAddressTable; }
		}

		public bool CanQuerySimSerial
		{
			get { return m_bCanQuerySimSerial; }
		}

		public bool CanSwapSIM
		{
			get { return m_bCanSwapSIMCard; }
		}

		public Version VersionStruct
		{
			get { return m_version; }
		}

		public bool HasPABXDial
		{
			get { return m_bHasPABXDial; }
		}

		public bool CanDisableGPRSCounters
		{
			get { return m_bCanDisableGPRSCounters; }
		}

		public bool HasLegacyConceptHL
		{
			get { return m_bHasLegacyConceptHL; }
		}

		public bool EnrolRequiresDisableEthernetOnRestart
		{
			get { return m_bEnrolRequiresDisableEthernetOnRestart; }
		}

		public bool CanQueryIPAddresses
		{
			get { return m_bCanQueryIPAddresses; }
		}

		public bool CanMonitorSecuritelPanelSubstitution
		{
			get { return m_bCanDetectSecuritelSubstitution; }
		}

		public bool HasSMSPassthrough
		{
			get { return m_bHasSXCommand; }
		}

		public bool HasIRFastText
		{
			get { return m_bHasIRFastText; }
		}
		
		/// <summary>
		/// Assigned only by InitT4000Version, so it is true only for T4000 devices, including the
		/// Pro.
		/// </summary>
		public bool HasCIDText { get; private set; }

		public bool HasAlarmPanelMode
		{
			get { return m_bHasAlarmPanelMode; }
		}

		public bool CanChangeSerialCommsWithoutReboot
		{
			get { return m_bCanChangeSerialCommsWithoutReboot; }
		}

		public bool CanShutdownSIMCard
		{
			get { return m_bCanShutdownSIMCard; }
		}

		public bool HasSimultaneousGPRSEthernet
		{
			get { return m_bHasSimultaneousGPRSEthernet; }
		}

		public bool HasAutoBackupAPNSettings
		{
			get { return m_bHasAutoBackupAPNSettings; }
		}

		public bool CanCaptureAdemcoFast
		{
			get { return m_bCanCaptureAdemcoFast; }
		}

		public bool CanAutoArm
		{
			get { return m_bCanAutoArm; }
		}

		public bool CanTriggerPanicFromKeypad
		{
			get { return m_bCanTriggerPanicFromKeypad; }
		}

		public bool CanMonitorKeypadComms
		{
			get { return m_bCanMonitorKeypadComms; }
		}

		public bool HasPulseCount
		{
			get { return m_bHasPulseCount; }
		}

		public bool WatchdogIsZone3
		{
			get { return m_bWatchdogIsZone3; }
		}

		public bool HasIntegritiIRFast
		{
			get { return m_bHasIntegritiIRFast; }
		}

		public bool HasModemUpdownload
		{
			get { return m_bHasModemUpdownload; }
		}

		public bool HasRouterConfig
		{
			get { return m_bHasRouterConfig; }
		}

		public bool CanSquarePollRate
		{
			get { return m_bCanSquarePollRate; }
		}

        public bool CanToggleStuAux
        {
            get { return m_bCanToggleStuAux; }
        }

		/// <summary>
		/// Depends on the product type alone, not on the firmware version.
		/// </summary>
		public bool CanBeProgrammed
		{
			get { return ProductTypeInfo.IsProgrammableWithDialler(m_productType); }
		}

		public bool HasTecomSerial { get; private set; }

		public bool HasParadoxSerial { get; private set; }

		public bool HascSVIP { get; private set; }

		/// <summary>
		/// Computed on each read rather than stored: true for T4000 devices whose model is not
		/// T4000Pro.
		/// </summary>
		public bool HasAdemco685
		{
			get { return m_productType == ProductType.T4000 && m_deviceModel != StuModels.T4000Pro; }
		}

		/// <summary>
		/// Builds a new array on each read, in a fixed order: Ademco fast capture, dialler capture,
		/// Securitel, ConceptHL, legacy HL, Tecom serial, Paradox serial, CSV IP, Ademco 685.
		/// ConceptHL is always present, so the array is never empty.
		/// </summary>
		public EPanelCommsMethod[] SupportedPanelCommsFormats
		{
			get
			{
				var panelCommsFormats = new List<EPanelCommsMethod>();

				// Ademco fast capture needs both product-type support and this firmware's flag.
				if (ProductTypeInfo.HasDiallerCaptureAdemcoFast(m_productType))
					if (CanCaptureAdemcoFast)
						panelCommsFormats.Add(EPanelCommsMethod.DiallerCapAdemcoFast);

				if (ProductTypeInfo.HasDiallerCapture(m_productType))
					panelCommsFormats.Add(EPanelCommsMethod.DiallerCap);

				if (ProductTypeInfo.HasSecuritel(m_productType))
					panelCommsFormats.Add(EPanelCommsMethod.Sectel);

				panelCommsFormats.Add(EPanelCommsMethod.ConceptHL);

				if (HasLegacyConceptHL)
					panelCommsFormats.Add(EPanelCommsMethod.LegacyHL);

				if (HasTecomSerial)
					panelCommsFormats.Add(EPanelCommsMethod.TecomSerial);

				if (HasParadoxSerial)
					panelCommsFormats.Add(EPanelCommsMethod.ParadoxSerial);

				if (HascSVIP)
					panelCommsFormats.Add(EPanelCommsMethod.CSV_IP);

				if (HasAdemco685)
					panelCommsFormats.Add(EPanelCommsMethod.ADEMCO685);

				return panelCommsFormats.ToArray();
			}
		}

		/// <summary>
		/// Returns the raw stored string, not the cleaned or parsed version.
		/// </summary>
		public override string ToString()
		{
			return m_strVersion;
		}

		#endregion

		#region Private Methods

		string GetCleanVersion(string strVersion)
		{
			int intDecCount = 0;
			System.Text.StringBuilder bldrVersion = new System.Text.StringBuilder();


			// Trimming first means " 3.4 " becomes "3.4" rather than ".3.4.".
			string strClean = strVersion.Trim();

			for (int i = 0; i < strClean.Length; i++)
			{
				char c = strClean[i];
				if (Char.IsDigit(c))
					bldrVersion.Append(c);
				else
				{
					// Past the limit, "1-2-3-4-5-6" becomes "1.2.3.4.56". Version rejects that
					// five-part string, so the 1.0 fallback applies.
					if (intDecCount < 4)
					{
						intDecCount++;
						bldrVersion.Append('.');
					}
				}
			}

			return bldrVersion.ToString();
		}

		#endregion

		#region Private Variables

		string m_strVersion;
		ProductType m_productType;
		StuModels m_deviceModel;
		Version m_version;
		bool m_bIsEthernetCapable;
		bool m_bIsMultiplePollTimeCapable;
		bool m_bIsWatchDogCapable;
		bool m_bIsDualSIMCapable;
		bool m_bIsIPAddressTable;
		bool m_bCanQuerySimSerial;
		bool m_bCanSwapSIMCard;
		bool m_bCanQueryModem;
		bool m_bHasPABXDial;
		bool m_bCanDisableGPRSCounters;
		bool m_bCanQueryIPAddresses;
		bool m_bCanDetectSecuritelSubstitution;
		bool m_bHasLegacyConceptHL;
		bool m_bCanAlterScannerOKBehaviour;

		bool m_bHasSXCommand;
		bool m_bHasIRFastText;
		bool m_bHasAlarmPanelMode;
		bool m_bCanChangeSerialCommsWithoutReboot;
		bool m_bCanShutdownSIMCard;
		bool m_bHasSimultaneousGPRSEthernet;
		bool m_bHasAutoBackupAPNSettings;
		bool m_bCanCaptureAdemcoFast;
		bool m_bCanAutoArm;
		bool m_bCanTriggerPanicFromKeypad;
		bool m_bCanMonitorKeypadComms;
		bool m_bHasPulseCount;
		bool m_bWatchdogIsZone3;
		bool m_bHasIntegritiIRFast;
		bool m_bHasModemUpdownload;
		bool m_bHasRouterConfig;
		bool m_bCanSquarePollRate;
		/// <summary>
		/// These three start true, so unlisted product types and Serial or Premier versions below
		/// their thresholds keep them. The Init methods clear them as needed.
		/// </summary>
		bool m_bIsDeprecated = true;
		bool m_bIsLegacyGPRSPathConnect = true;
		bool m_bEnrolRequiresDisableEthernetOnRestart = true;

        /// <summary>
        /// Set only by InitT4000Version, so every other product type reports false.
        /// </summary>
        bool m_bCanToggleStuAux = false;

		#endregion
	}
}
