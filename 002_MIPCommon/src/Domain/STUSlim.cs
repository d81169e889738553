/*
 * Holds the persisted settings and status of one STU as a domain object that a property grid can
 * show and edit, mapped by NHibernate attributes to the STU table. Instances come from one of two
 * places. The public constructor fills string fields with empty text and schedules with the
 * default schedule. FromSTU copies each same-named property of a full STU through reflection. Most
 * properties wrap a field, but several setters normalise or cascade: the client code is kept as a
 * six-digit string, phone numbers are stripped or standardised, and setting the product type or
 * comms method changes a related setting. Formatting and parsing of ids, phones, dates and time
 * zones is delegated to static helpers on STU.
 */
#region Using Directives

using Helpers;

using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.Decoders;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using NHibernate.Mapping.Attributes;
using System.Data.SqlTypes;

#endregion

namespace MIPCommon.Domain
{
    #region STU

    /// <summary>
    /// Mapped by NHibernate attributes to the STU table. The members are virtual so NHibernate can
    /// build lazy-loading proxies of the class.
    /// </summary>
    [Serializable]
	[Class(Table="STU")]
	public class STUSlim : BaseUIDomainObject
	{
        /// <summary>
        /// Copies state from a full STU by matching property names. For each public property of
        /// STUSlim that STU also declares and that is writable here, the STU value is read and
        /// written through this class's setter. Setter side effects, such as client code padding or
        /// the PSTN schedule reset, therefore run during the copy. Properties that STU lacks keep
        /// the defaults from the chained constructor.
        /// </summary>
        private STUSlim(STU dbStu)
            : this()
        {
            // GetProperties does not promise any order, so a setter that changes another property
            // may run before or after that property is itself copied.
            foreach (var stuPropertyInfo in typeof(STUSlim).GetProperties())
            {
                // If a shared name has a type this property cannot accept, SetValue throws, so
                // both classes must keep compatible types for the names they share.
                var dbPropInfo = typeof(STU).GetProperty(stuPropertyInfo.Name);
                if (dbPropInfo != null)
                {
                    // Getter-only properties such as ClientCode are skipped; their values come
                    // from backing fields that other properties fill.
                    if (stuPropertyInfo.CanWrite)
                    {
                        stuPropertyInfo.SetValue(this, dbPropInfo.GetValue(dbStu, null), null);
                    }
                }
            }

        }

		/// <summary>
		/// Gives string fields an empty value rather than null, starts the enrolled and program
		/// dates at the current UTC time, and gives each schedule the default schedule string.
		/// m_clientCode is not set here, so it stays null until a client code is assigned.
		/// </summary>
		public STUSlim()
		{
			m_dateEnrolled = DateTime.UtcNow;
			// SqlDateTime.MinValue is the earliest value a SQL Server datetime column accepts, so
			// this default can be saved. DateTime.MinValue falls outside that range.
			m_dateUnenrolled = SqlDateTime.MinValue.Value;
			m_STUName = "";
			m_serialNumber = "";
			m_STUVersion = "";
			m_strSXPhoneNumber = "";
			m_strSXPin = "";
			m_strModemType = "";
			m_strGSMNetwork = "";
			m_strPrimarySIMSerial = "";
			m_strBackupSIMSerial = "";
			m_phonePrimary = "";
			m_phoneBackup = "";
			m_Notes = "";
			m_panelCommsMethod = EPanelCommsMethod.DiallerCap;
            // 'X' is the starting value for both the PABX prefix and the line access digit.
            m_pabxPrefix = 'X';
            m_lineAccessDigit = 'X';
            m_remoteAccessMode = ERemotePanelAccessMode.NoAccess;
            m_strPSTNTestSchedule = ScheduleDefaults.Strings.Default();
            m_strPathTestSchedule = ScheduleDefaults.Strings.Default();
            m_strBatteryTestSchedule = ScheduleDefaults.Strings.Default();
            m_strTestReportSchedule = ScheduleDefaults.Strings.Default();
            m_strFirmwareUpdateSchedule = ScheduleDefaults.Strings.Default();
            // Default for PathTestRaiseWarningDays.
            m_nRaisePathWarningDays = 3;

            m_bSyncTimeOnPathTest = true;

            // Both program dates start at construction time, although the properties are nullable
            // and may hold no date once loaded.
            ProgramChangedDate = DateTime.UtcNow;
            ProgramWriteDate = DateTime.UtcNow;

            // Set explicitly even though the ModemPassthroughStats getter would also create one on
            // first read.
            ModemPassthroughStats = new ModemPassthroughStatistics();
		}

        /// <summary>
        /// Returns null for a null input instead of throwing, so a missing STU can be passed
        /// straight through.
        /// </summary>
        public static STUSlim FromSTU(STU dbStu)
        {
            // Map old STU object onto new STUSlim object
            if (dbStu != null)
            {
                return new STUSlim(dbStu);
            }
            return null;
        }

        /// <summary>
        /// ReadOnly only stops editing in the property grid. The setter stays public so NHibernate
        /// and the reflection copy can still assign it.
        /// </summary>
        [Category("Status")]
        [DisplayName("Monitoring State")]
        [PropertyAttribute]
        [ReadOnly(true)]
        [Description("The Enrollment state of the STU")]
        public virtual EStuMonitoringState MonitoringState
        {
            get
            {
                return (EStuMonitoringState)m_stuEnrolledState;
            }
            set
            {
                m_stuEnrolledState = value;
            }
        }

        [Category("Status")]
        [DisplayName("Online State")]
        [PropertyAttribute]
        [ReadOnly(true)]
        [Description("The Monitoring state of the STU")]
        public virtual ESTUOnlineState OnlineState
        {
            get
            {
                return (ESTUOnlineState)m_stuState;
            }
            set
            {
                m_stuState = value;
            }
        }

        /// <summary>
        /// Combined text form of RL and client code, built and parsed by STU helpers. It carries no
        /// mapping attribute, so the database stores RL and ClientCode_as_dec_int instead.
        /// </summary>
        [Category("Identity")]
        [Description("Name of the STU")]
        [DisplayName("STU Id")]
        public virtual string ClientCodeString
        {
            get
            {
                return STU.FormatClientCode(RL, ClientCode_as_dec_int);
            }
            set
            {
                var rl = 0;
                var ccode = 0;
                // RL and client code are stored only when the text parsed; otherwise the current
                // values are kept.
                var isFormattedCorrectly = STU.ParseRLClientCode(value, out rl, out ccode);
                // A failed parse leaves both RL and client code unchanged and reports nothing to
                // the caller.
                if (!isFormattedCorrectly)
                {
                    return;
                }
                m_RL = rl;
                // Stores the parsed code as six zero-padded digits, e.g. 42 becomes "000042", the
                // same form ClientCode_as_dec_int writes.
                m_clientCode = ccode.ToString("D6");
            }
        }

        [Category("Identity")]
        [Description("Name of the STU")]
        [DisplayName("STU Name")]
        [PropertyAttribute]
        public virtual string STUName
        {
            get
            {
                return m_STUName;
            }
            set
            {
                m_STUName = value;
            }
        }


        [Category("Device Info")]
        [Description("The name of the model (physical hardware)")]
        [DisplayName("Model")]
        [PropertyAttribute]
        public virtual string ProductModelName { get; set; }

        /// <summary>
        /// Setting a product type that ProductTypeInfo reports as having no PSTN dialler also
        /// resets PSTNTestSchedule to the default. A type with a dialler leaves the current
        /// schedule alone.
        /// </summary>
        [Category("Device Info")]
        [Description("The type of the product (physical hardware)")]
        [DisplayName("Product Type")]
        [PropertyAttribute]
        public virtual IPFastMessage.ProductType ProductType
        {
            get
            {
                return m_productType;
            }
            set
            {
                m_productType = value;

                if (!ProductTypeInfo.HasPSTNDialler(m_productType))
                {
                    m_strPSTNTestSchedule = ScheduleDefaults.Strings.Default();
                }
            }
        }
        [Category("Device Info")]
        [Description("The model of the device (physical hardware)")]
        [DisplayName("Device Model")]
        [PropertyAttribute]
        public virtual MIPCommon.SharedTypes.EnrollmentConnectParameters.StuModels? DeviceModel { get; set; }

        /// <summary>
        /// Lazy proxy many-to-one on Bureau_ID: the Bureau row is fetched only when its members are
        /// first used.
        /// </summary>
        [Category("Identity")]
        [Description("Bureau users can see a limited subset of STUs based on this setting")]
        [DisplayName("Bureau")]
        [ManyToOneAttribute(Column="Bureau_ID", Lazy=Laziness.Proxy)]
        public virtual Bureau Bureau
        {
            get
            {
                return m_bureau;
            }
            set
            {
                m_bureau = value;
            }
        }

        [Description("The date and time the STU was first enrolled")]
        [DisplayName("Date Enrolled")]
        [PropertyAttribute]
        [ReadOnly(true)]
        [Category("Device Info")]
        public virtual DateTime DateEnrolled
        {
            get
            {
                return m_dateEnrolled;
            }
            // Both enrolment date setters pass the value through STU.SetUtcDateTimeKind before
            // storing it.
            set
            {
                m_dateEnrolled = STU.SetUtcDateTimeKind(value);
            }
        }

        [Category("Device Info")]
        [Description("The date and time the STU was last unenrolled")]
        [ReadOnly(true)]
        [DisplayName("Date Unenrolled")]
        [PropertyAttribute]
        public virtual DateTime DateUnenrolled
        {
            get
            {
                return m_dateUnenrolled;
            }
            set
            {
                m_dateUnenrolled = STU.SetUtcDateTimeKind(value);
            }
        }

        [Category("Device Info")]
        [Description("The Serial number of the STU")]
        [DisplayName("Serial Number")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual string SerialNumber
        {
            get
            {
                return m_serialNumber;
            }
            set
            {
                m_serialNumber = value;
            }
        }


        [Category("Device Info")]
        [Description("The firmware version number of the STU")]
        [DisplayName("STU Version Number")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual string STUVersion
        {
            get
            {
                return m_STUVersion;
            }
            set
            {
                m_STUVersion = value;
            }
        }

        [Category("Device Info")]
        [Description("The type of GSM Modem the STU is equipped with")]
        [DisplayName("Modem Type")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual string ModemType
        {
            get
            {
                return m_strModemType;
            }
            set
            {
                m_strModemType = value;
            }
        }

        [Category("Device Info")]
        [Description("The firmware version of GSM Modem the STU is equipped with")]
        [DisplayName("GSM Modem Firmware Version")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual string GSMFirmwareVersion
        {
            get;
            set;
        }

        [Category("Device Info")]
        [Description("The number of attempts for GSM firmware update")]
        [DisplayName("GSM Modem Firmware Version")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual int GSMFirmwareUpdateAttempts
        {
            get;
            set;
        }


        [Category("Device Info")]
        [Description("The GSM Network Type (eg. 2G / 3G) the STU is connected to")]
        [DisplayName("GSM Network")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual string GSMNetwork
        {
            get
            {
                return m_strGSMNetwork;
            }
            set
            {
                m_strGSMNetwork = value;
            }
        }

        [Category("Device Info")]
        [Description("The number of SIM cards in the STU")]
        [DisplayName("Num Sim Cards")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual int NumSimCards
        {
            get
            {
                return m_nSimCards;
            }
            set
            {
                m_nSimCards = value;
            }
        }

        [Category("Device Info")]
        [Description("The currently active SIM card of the STU")]
        [DisplayName("Current SIM Card")]
        [PropertyAttribute]
        [ReadOnly(true)]
        public virtual ESimCard CurrentSimCard
        {
            get
            {
                return m_nCurrentSIMCard;
            }
            set
            {
                m_nCurrentSIMCard = value;
            }
        }

        [Category("Device Info")]
        [Description("Does the STU have an Ethernet Card present")]
        [DisplayName("Ethernet Card Present")]
        [PropertyAttribute]
        public virtual bool EthernetCardPresent
        {
            get
            {
                return m_bEthernetCardPresent;
            }
            set
            {
                m_bEthernetCardPresent = value;
            }
        }


        [Category("Device Info")]
        [Description("Does the STU have a PSTN Phone Line")]
        [DisplayName("PSTN Line Present")]
        [PropertyAttribute]
        public virtual bool PSTNPresent
        {
            get
            {
                return m_bPSTNPresent;
            }
            set
            {
                m_bPSTNPresent = value;
            }
        }


        /// <summary>
        /// Raw stored number with every run of whitespace removed, e.g. "0412 345 678" is stored as
        /// "0412345678". Regex.Replace throws on null, so null must not be assigned. Hidden from
        /// the grid, which edits it through DisplayPhonePrimary instead.
        /// </summary>
        [PropertyAttribute]
        [Browsable(false)]
        public virtual string PhonePrimary
        {
            get
            {
                return m_phonePrimary;
            }
            set
            {
                m_phonePrimary = Regex.Replace(value, @"\s+", string.Empty);
            }
        }

        /// <summary>
        /// Same whitespace stripping as PhonePrimary, applied to the backup number.
        /// </summary>
        [PropertyAttribute]
        [Browsable(false)]
        public virtual string PhoneBackup
        {
            get
            {
                return m_phoneBackup;
            }
            set
            {
                m_phoneBackup = Regex.Replace(value, @"\s+", string.Empty);
            }
        }

        /// <summary>
        /// Edits the same field as PhonePrimary: reads go through STU.FormatPhoneNumber and writes
        /// through STU.StandardisePhoneNumber, so the shown text can differ from the stored text.
        /// </summary>
        [Category("Identity")]
        [Description("The telephone number of the Primary SIM Card")]
        [DisplayName("Primary Phone")]
        public virtual string DisplayPhonePrimary
        {
            get
            {
                return STU.FormatPhoneNumber(m_phonePrimary);
            }
            set
            {
                m_phonePrimary = STU.StandardisePhoneNumber(value);
            }
        }

        /// <summary>
        /// Backup counterpart of DisplayPhonePrimary, sharing m_phoneBackup with PhoneBackup.
        /// </summary>
        [Category("Identity")]
        [Description("The telephone number of the Backup SIM Card")]
        [DisplayName("Backup Phone")]
        public virtual string DisplayPhoneBackup
        {
            get
            {
                return STU.FormatPhoneNumber(m_phoneBackup);
            }
            set
            {
                m_phoneBackup = STU.StandardisePhoneNumber(value);
            }
        }

        [Category("Identity")]
        [Description("The SIM Serial Number of the Primary SIM Card")]
        [DisplayName("SIM 1 Serial")]
        [PropertyAttribute]
        public virtual string PrimarySIMSerial
        {
            get
            {
                return m_strPrimarySIMSerial;
            }
            set
            {
                m_strPrimarySIMSerial = value;
            }
        }

        [Category("Identity")]
        [Description("The SIM Serial Number of the Backup SIM Card")]
        [DisplayName("SIM 2 Serial")]
        [PropertyAttribute]
        public virtual string BackupSIMSerial
        {
            get
            {
                return m_strBackupSIMSerial;
            }
            set
            {
                m_strBackupSIMSerial = value;
            }
        }

        /// <summary>
        /// This column and RL together form the UQ_StuID unique key, so no two STU rows may share
        /// the same RL and client code pair.
        /// </summary>
        [PropertyAttribute]
        [Column(1, Name = "ClientCode", UniqueKey = "UQ_StuID")]
        [Category("STU Settings")]
        [Description("The Client Code of the STU")]
        public virtual int ClientCode_as_dec_int
        {
            get
            {
                // Parses the stored string in base 10, e.g. "000042" gives 42. Convert returns 0
                // when the field is still null, as it is after the public constructor.
                return Convert.ToInt32(m_clientCode, 10);
            }
            set
            {
                // Values shorter than six digits are left-padded with zeros; longer values keep
                // all their digits.
                m_clientCode = value.ToString("D6");
            }
        }

        /// <summary>
        /// Read-only string view of the stored code; having no setter, it is skipped by the
        /// reflection copy.
        /// </summary>
        public virtual string ClientCode
        {
            get { return m_clientCode; }
        }

        /// <summary>
        /// Receiver / line number, the other half of the UQ_StuID key.
        /// </summary>
        [Column(1, Name = "RL", UniqueKey = "UQ_StuID")]
        [DisplayName("R / L")]
        [Category("STU Settings")]
        [Description("The Receiver Number / Line Number of the STU")]
        [PropertyAttribute]
        public virtual int RL
        {
            get
            {
                return m_RL;
            }
            set
            {
                m_RL = value;
            }
        }

        [Category("STU Settings")]
        [Description("Whether the STU is setup for reporting Multiple Client Codes")]
        [PropertyAttribute]
        public virtual bool MultiClientCode
        {
            get
            {
                return m_multiClientCode;
            }
            set
            {
                m_multiClientCode = value;
            }
        }

		[DisplayName("Reporting Format")]
		[PropertyAttribute]
        [Category("STU Settings")]
        [Description("The reporting format of the STU")]
		public virtual EPanelReportingFormat ReportingFormat
		{
			get
			{
				return m_reportingFormat;
			}
			set
			{
				m_reportingFormat = value;
			}
		}

        /// <summary>
        /// The panel info auto-properties get no value in the constructor, so they stay null or
        /// false until copied from an STU or loaded.
        /// </summary>
        [Category("Panel Info")]
        [Description("Info about the connected panel")]
        [DisplayName("Panel Serial Number")]
        [PropertyAttribute]
        public virtual string PanelSerialNumber
        {
			get;set;
        }


		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Panel Info")]
		[PropertyAttribute]
        public virtual string PanelInfoStr
        {
			get; set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Panel Model")]
		[PropertyAttribute]
        public virtual string PanelModel
        {
			get; set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Is T4000 Expander")]
		[PropertyAttribute]
        public virtual bool PanelIsT4000X
        {
            get;set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Panel 2 Serial Number")]
		[PropertyAttribute]
        public virtual string Panel2SerialNumber
        {
			get;set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Panel 2 Info")]
		[PropertyAttribute]
        public virtual string Panel2InfoStr
        {
			get;set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Panel 2 Info Model")]
		[PropertyAttribute]
        public virtual string Panel2Model
        {
			get;set;
        }

		[Category("Panel Info")]
		[Description("Info about the connected panel")]
		[DisplayName("Is T4000 Expander")]
		[PropertyAttribute]
        public virtual bool Panel2IsT4000X
        {
            get;set;
        }

        /// <summary>
        /// Cascade none: saving this STU does not save or update the referenced Plan, which is
        /// loaded lazily from Plan_ID.
        /// </summary>
        [ManyToOneAttribute(Cascade="none",  Lazy=Laziness.Proxy, Column="Plan_ID")]
		public virtual Plan Plan
		{
			get
			{
				return m_plan;
			}
			set
			{
				m_plan = value;
			}
		}

		[DisplayName("Panel Communications Method")]
		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("Determines how the MultipathIP STU communicates with the Alarm Panel")]
		public virtual EPanelCommsMethod PanelCommsMethod
		{
			get
			{
				return m_panelCommsMethod;
			}
			set
			{
				m_panelCommsMethod = value;
				// Choosing Sectel turns MultiClientCode off. Switching to another method
				// afterwards does not turn it back on.
				if(m_panelCommsMethod == EPanelCommsMethod.Sectel)
				{
					MultiClientCode = false;
				}
			}
		}

		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("The make / model of the Alarm Panel for the purposes of communications via the Securitel Protocol")]
		[DisplayName("Securitel Panel Type")]
		public virtual ESecuritelPanelType SecuritelPanelType
		{
			get
			{
				return m_securitelPaneType;
			}
			set
			{
				m_securitelPaneType = value;
			}
		}


		[PropertyAttribute]
		public virtual bool Locked
		{
			get
			{
				return m_locked;
			}
			set
			{
				m_locked = value;
			}
		}

		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("Determines how the MultipathIP STU handles remote Dial-In access to it's connected panel")]
		[DisplayName("Remote Access Mode")]
		public virtual ERemotePanelAccessMode RemoteAccessMode
		{
			get
			{
				return m_remoteAccessMode;
			}
			set
			{
				m_remoteAccessMode = value;
			}
		}

		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("The digit used by the STU to acquire an outside line when installed on a PABX System")]
		[DisplayName("PABX Prefix")]
		public virtual char PabxPrefix
		{
			get
			{
				return m_pabxPrefix;
			}
			set
			{
				m_pabxPrefix = value;
			}
		}

		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("Ths digit used by the panel to cause the STU to directly connect the external PSTN line")]
        [DisplayName("Line Access Prefix")]
        public virtual char LineAccessDigit
		{
			get
			{
				return m_lineAccessDigit;
			}
			set
			{
				m_lineAccessDigit = value;
			}
		}

        [System.Obsolete("Use <Inputs> instead")]
		[PropertyAttribute]
        [Category("Communications Settings")]
		[Description("Ths digit used by the panel to cause the STU to directly connect the external PSTN line")]
        [DisplayName("Disable PSTN Line Monitoring")]
        public virtual bool DisablePSTNLineMonitoring
		{
			get
			{
				return m_bDisablePSTNLineMonitoring;
			}
			set
			{
				m_bDisablePSTNLineMonitoring = value;
			}
		}

        [PropertyAttribute]
        [Category("Communications Settings")]
        [Description("Disable PABX Alarm")]
        [DisplayName("Disable PABX")]
        public virtual bool DisablePABX { get; set; }

        [PropertyAttribute]
        [Category("Communications Settings")]
        [Description("The digit used by panel to cause the STU to not send AC Power Fail alarm")]
        [DisplayName("Disable AC Fail")]
        [Obsolete("Use <Inputs[6]> instead")]
        public virtual bool DisableACFail { get; set; }

		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("Automatically synchronize STU time to server in path test")]
		[DisplayName("AutoSync Time to Server")]
		public virtual bool SyncTimeOnPathTest
		{
			get
			{
				return m_bSyncTimeOnPathTest;
			}
			set
			{
				m_bSyncTimeOnPathTest = value;
			}
		}


		/// <summary>
		/// The setter always stores the given mode.
		/// </summary>
		[PropertyAttribute]
		[Category("Communications Settings")]
		[Description("The method used to test the integrity of the Dialler Capture link between the Alarm Panel and the STU")]
		[DisplayName("Panel Watchdog Mode")]
        public virtual EPanelMonitoringType PanelWatchdogMode
		{
			get
			{
				// While alarm panel mode is on, the getter reports None regardless of what was
				// stored. The stored mode is kept and returned again once EnableAlarmPanelMode is
				// cleared.
				if (m_bAlarmPanelModeEnabled)
				{
					return EPanelMonitoringType.None;
				}
				return m_panelWatchdogMode;
			}
			set
			{
				m_panelWatchdogMode = value;
			}
		}

		/// <summary>
		/// Time to do the PSTN line monitoring
		/// </summary>
		[PropertyAttribute]
		public virtual string PSTNTestSchedule
		{
			get
			{
				return m_strPSTNTestSchedule;
			}
			set
			{
				m_strPSTNTestSchedule = value;
			}
		}

		/// <summary>
		/// Time to do the Path Test
		/// </summary>
		[PropertyAttribute]
        public virtual string PathTestSchedule
		{
			get
			{
				return m_strPathTestSchedule;
			}
			set
			{
				m_strPathTestSchedule = value;
			}
		}

		/// <summary>
		/// Time to do the battery testing
		/// </summary>
		[PropertyAttribute]
		public virtual string BatteryTestSchedule
		{
			get
			{
				return m_strBatteryTestSchedule;
			}
			set
			{
				m_strBatteryTestSchedule = value;
			}
		}

		/// <summary>Time to calculate and log the station status
		/// </summary>
		[PropertyAttribute]
        public virtual string TestReportSchedule
		{
			get
			{
				return m_strTestReportSchedule;
			}
			set
			{
				m_strTestReportSchedule = value;
			}
		}

		/// <summary>Time to check for new station firmware
		/// </summary>
		[PropertyAttribute]
        public virtual string FirmwareUpdateSchedule
		{
			get
			{
				return m_strFirmwareUpdateSchedule;
			}
			set
			{
				m_strFirmwareUpdateSchedule = value;
			}
		}

		[PropertyAttribute]
		public virtual int PathTestRaiseWarningDays
		{
			get
			{
				return m_nRaisePathWarningDays;
			}
			set
			{
				m_nRaisePathWarningDays = value;
			}
		}

        /// <summary>
        /// When true, it also masks PanelWatchdogMode, which then reads as None.
        /// </summary>
        [PropertyAttribute]
        public virtual bool EnableAlarmPanelMode
        {
            get
            {
                return m_bAlarmPanelModeEnabled;
            }
            set
            {
                m_bAlarmPanelModeEnabled = value;
            }
        }

		/// <summary>
		/// Mapped with a column length of 8192 characters.
		/// </summary>
		[PropertyAttribute(Length=8192)]
		public virtual string Notes
		{
			get
			{
				return m_Notes;
			}
			set
			{
				m_Notes = value;
			}
		}

        [PropertyAttribute]
        public virtual string ModemConfigNotes
        {
            get;
            set;
        }

        [PropertyAttribute]
        public virtual ESerialComms SerialComms
        {
            get;set;
        }
        
        [PropertyAttribute]
        public virtual string SXPhoneNumber
		{
			get
			{
				return m_strSXPhoneNumber;
			}
			set
			{
				m_strSXPhoneNumber = value;
			}
		}

        [PropertyAttribute]
        public virtual string SXPin
		{
			get
			{
				return m_strSXPin;
			}
			set
			{
				m_strSXPin = value;
			}
		}

        [PropertyAttribute]
        public virtual EBootLoaderType BootLoaderType { get; set; }

        [PropertyAttribute]
        public virtual DateTime? ProgramChangedDate { get; set; }

        [PropertyAttribute]
        public virtual DateTime? ProgramWriteDate { get; set; }

        /// <summary>
        /// Mapped as an NHibernate component, so its values live in the STU row.
        /// </summary>
        [ComponentProperty]
        public virtual MIPCommon.Domain.ModemPassthroughStatistics ModemPassthroughStats
        {
            get
            {
                // A null field is replaced with an empty statistics object on read, so callers
                // never receive null, even after null was assigned or loaded.
                if (modemStats == null)
                    modemStats = new ModemPassthroughStatistics();
                return modemStats;
            }
            set
            {
                modemStats = value;
            }
        }

        [PropertyAttribute]
        public virtual bool DisableAutoWritePrograming { get; set; }
        

		[PropertyAttribute]
		public virtual int TimeZoneID
		{
			get
			{
				return m_timeZoneID;
			}
			set
			{
				m_timeZoneID = value;
			}
		}

        /// <summary>
        /// Text form of TimeZoneID, converted both ways by STU.TimeZones. It has no mapping, so
        /// only the integer is persisted.
        /// </summary>
        public virtual string TimeZoneIDString
        {
            get
            {
                return STU.TimeZones.TimeZoneIDToString(TimeZoneID);
            }
            set
            {
                TimeZoneID = (int)STU.TimeZones.TimeZoneStringToID(value);
            }
        }

		
        /// <summary>
        /// Packs RL into the upper 16 bits and the decimal client code into the lower bits, e.g. RL
        /// 3 with code "000042" gives (3 &lt;&lt; 16) | 42 = 196650. It has no mapping, and a null
        /// client code reads as 0.
        /// </summary>
        public virtual uint MappedPanelID
        {
            get
            {
                return (((uint)m_RL) << 16) | Convert.ToUInt32(m_clientCode, 10);
            }
            set
            {
                // Splits a packed id back into its parts through STU.GetRL and STU.GetClientCode,
                // replacing both current values.
                m_RL = STU.GetRL((int)value);
				m_clientCode = STU.GetClientCode((int)value);
            }
        }
        const string iRespId = "61";
        #region Data Members
		
		/// <summary>The number of bytes in a serial number</summary>
		public const int SERIAL_NUMBER_LENGTH = 8;

		/// <summary>
		/// Read and written through ProductType, whose setter may also reset m_strPSTNTestSchedule.
		/// </summary>
		private IPFastMessage.ProductType m_productType;
		private DateTime m_dateEnrolled;
		private DateTime m_dateUnenrolled;
        /// <summary>
        /// Backs MonitoringState.
        /// </summary>
        private EStuMonitoringState m_stuEnrolledState;
		/// <summary>
		/// Backs OnlineState.
		/// </summary>
		private ESTUOnlineState m_stuState;
		private string m_STUName;
        private string m_serialNumber;
		private string m_STUVersion;
		/// <summary>
		/// Client code as a decimal string, written by ClientCodeString, ClientCode_as_dec_int and
		/// MappedPanelID, and read back by the integer and packed-id getters.
		/// </summary>
		private string m_clientCode;
		/// <summary>
		/// Receiver / line number, also read and written by ClientCodeString and MappedPanelID.
		/// </summary>
		private int m_RL;
		private Plan m_plan;
        private EPanelReportingFormat m_reportingFormat;
        private Bureau m_bureau;
        private string m_strSXPhoneNumber;
		private string m_strSXPin;
		private bool m_bEthernetCardPresent;
		private bool m_bPSTNPresent;
		private string m_strModemType;
		private string m_strGSMNetwork;
		private int m_nSimCards;
        private ESimCard m_nCurrentSIMCard;

		private string m_strPrimarySIMSerial;
		private string m_strBackupSIMSerial;
		/// <summary>
		/// Shared by PhonePrimary and DisplayPhonePrimary.
		/// </summary>
		private string m_phonePrimary;
		/// <summary>
		/// Shared by PhoneBackup and DisplayPhoneBackup.
		/// </summary>
		private string m_phoneBackup;
		private string m_Notes;
		private EPanelCommsMethod m_panelCommsMethod;
		private ESecuritelPanelType m_securitelPaneType;
        /// <summary>
        /// Cleared by the PanelCommsMethod setter when Sectel is chosen.
        /// </summary>
        private bool m_multiClientCode;
        private char m_pabxPrefix;
        private char m_lineAccessDigit;
        private bool m_bDisablePSTNLineMonitoring;
        
		private bool m_locked;
        private ERemotePanelAccessMode m_remoteAccessMode;
		/// <summary>
		/// Returned by PanelWatchdogMode only while m_bAlarmPanelModeEnabled is false.
		/// </summary>
		private EPanelMonitoringType m_panelWatchdogMode;
		private int m_timeZoneID;
		/// <summary>
		/// Reset to the default by the ProductType setter for products without a PSTN dialler.
		/// </summary>
		private string m_strPSTNTestSchedule;
		private string m_strPathTestSchedule;
		private string m_strBatteryTestSchedule;
		private string m_strTestReportSchedule;
		private string m_strFirmwareUpdateSchedule;
		private int m_nRaisePathWarningDays;
		/// <summary>
		/// When true, PanelWatchdogMode reads as None.
		/// </summary>
		private bool m_bAlarmPanelModeEnabled;
        
		private bool m_bSyncTimeOnPathTest;

        /// <summary>
        /// Backing field for ModemPassthroughStats, created on demand by its getter.
        /// </summary>
        ModemPassthroughStatistics modemStats;
        #endregion Data Members
    }
    #endregion
}
