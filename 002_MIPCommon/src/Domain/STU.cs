using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Data.SqlTypes;

using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;
using IXLAVO.FlatFileLogging;

using MIPCommon.Binding;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.Decoders;

using static MIPCommon.STUMessages.IPFast.IPFastMessage;
using IR.Util;
using System.Collections;


namespace MIPCommon.Domain
{
	#region STU
	[Serializable]
	[Class(Table = "STU")]
	[JsonObject(IsReference = true)]
	public class STU :BaseUIDomainObject
	{
        private const string COUNTRY_CODE = "61";
        public const int SERIAL_NUMBER_LENGTH = 8;

        #region Fields
        private MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType m_productType;
        private DateTime m_dateEnrolled;
        private DateTime m_dateUnenrolled;
        private EStuMonitoringState m_stuEnrolledState;
        private ESTUOnlineState m_stuState;
        private string m_STUName;
        private string m_serialNumber;
        private string m_STUVersion;
        private string m_clientCode;
        private int m_RL;
        private Plan m_plan;
        private EPanelReportingFormat m_reportingFormat;
        private STUEthernetConfiguration m_ethernetConfig;
        private STUDialupConfiguration m_dialupConfiguration;
        private Bureau m_bureau;
        [CloneByValue]
        private IList<STUSetting> m_customSettings;
        private string m_strSXPhoneNumber;
        private string m_strSXPin;
        private bool m_bEthernetCardPresent;
        private bool m_bPSTNPresent;
        private string m_strModemType;
        private string m_strGSMNetwork;
        private string m_strGSMNetwork2;
        private int m_nSimCards;
        private ESimCard m_nCurrentSIMCard;
        private string m_strPrimarySIMSerial;
        private string m_strBackupSIMSerial;
        private string m_phonePrimary;
        private string m_phoneBackup;
        private string m_Notes;
        private EPanelCommsMethod m_panelCommsMethod;
        private ESecuritelPanelType m_securitelPaneType;
        private bool m_multiClientCode;
        private char m_pabxPrefix;
        private char m_lineAccessDigit;
        private bool m_bDisablePSTNLineMonitoring;
        private bool m_locked;
        private ERemotePanelAccessMode m_remoteAccessMode;
        private EPanelMonitoringType m_panelWatchdogMode;
        private int m_timeZoneID;
        private string m_strPSTNTestSchedule;
        private string m_strPathTestSchedule;
        private string m_strBatteryTestSchedule;
        private string m_strTestReportSchedule;
        private string m_strFirmwareUpdateSchedule;
        private int m_nRaisePathWarningDays;
        private bool m_bAlarmPanelModeEnabled;
        private bool m_bSyncTimeOnPathTest;
        private string m_updatedByUser;
        #endregion

        #region Constructors
        public STU()
		{
			this.m_dateEnrolled = DateTime.UtcNow;
			// SqlDateTime.MinValue marks "never unenrolled" and keeps the column within the SQL
			// datetime range.
			this.m_dateUnenrolled = SqlDateTime.MinValue.Value; // min SqlDateTime value

			this.m_STUName = "";
			this.m_serialNumber = "";
			this.m_STUVersion = "";

			this.m_ethernetConfig = new STUEthernetConfiguration();

			// STU settings
			m_customSettings = new List<STUSetting>();

			// Communications Configuration
			m_strSXPhoneNumber = "";
			m_strSXPin = "";

			// Device Info
			m_strModemType = "";

			m_strGSMNetwork = "";
			m_strGSMNetwork2 = "";

			m_strPrimarySIMSerial = "";
			m_strBackupSIMSerial = "";
            m_phonePrimary = "";
			m_phoneBackup = "";
			m_Notes = "";

            m_panelCommsMethod = EPanelCommsMethod.DiallerCap;

            // 'X' is the default for both digit settings; no other meaning is given to it here.
            m_pabxPrefix = 'X';
            m_lineAccessDigit = 'X';
            m_remoteAccessMode = ERemotePanelAccessMode.NoAccess;

            // Every schedule starts as "no schedule", so a new STU runs no periodic tests until
            // one is configured.
            m_strPSTNTestSchedule = IR.Util.ScheduleHelper.NoSchedule();
            m_strPathTestSchedule = IR.Util.ScheduleHelper.NoSchedule();
            m_strBatteryTestSchedule = IR.Util.ScheduleHelper.NoSchedule();
            m_strTestReportSchedule = IR.Util.ScheduleHelper.NoSchedule();
            m_strFirmwareUpdateSchedule = IR.Util.ScheduleHelper.NoSchedule();
            // Path test failures get three days of grace before a warning by default.
            m_nRaisePathWarningDays = 3;

            m_bSyncTimeOnPathTest = true;

            // Inputs starts empty. The Inputs getter fills it with product defaults on first read.
            _inputs = new List<STUInput>();

            this.m_updatedByUser = "";

            //---------------Modem PassThrough fields ---------------------------
            
            this.ModemPassthroughStats = new ModemPassthroughStatistics();
            this.ProgramChangedDate = DateTime.UtcNow;
            this.ProgramWriteDate = DateTime.UtcNow;

            //---------------Router fields ---------------------------
            this.RouterDataUsage = new STURouterUsage();
            this.RouterConfig = new STURouterConfig();
        }
        #endregion

        public virtual string UpdatedByUser
        {
            get { return m_updatedByUser; }
            set { m_updatedByUser = value; }
        }

        #region Validation
        /// <summary>
        /// Each comms-method rule fails only when the selected PanelCommsMethod needs a capability
        /// the product type lacks. ClientCode must also be non-blank.
        /// </summary>
        protected override System.Collections.Generic.List<AbstractValidationRule> CreateValidationRules()
        {
            return new List<AbstractValidationRule>()
                {
                    new DelegateValidationRule("PanelCommsMethod", "PanelCommsMethodNotSupported", delegate { return Securitel_m(); }),
                    new DelegateValidationRule("PanelCommsMethod", "PanelCommsMethodNotSupported", delegate { return ContactIDNET_m(); }),
                    new DelegateValidationRule("PanelCommsMethod", "PanelCommsMethodNotSupported", delegate { return NetworkSecuritel_m(); }),
                    new NotNullOrBlankValidationRule("ClientCode", "ClientCodeRequired")
                };
        }
        #endregion

        #region STU Monitoring, online and panel reporting state, and communications mode

        /// <summary>
        /// Monitoring state
        /// </summary>
        [Property, ReadOnly(true),
            DisplayName("Monitoring State"), Category("Status"), Description("The Enrollment state of the STU")]
        public virtual EStuMonitoringState MonitoringState
        {
            get { return m_stuEnrolledState; }
            set { m_stuEnrolledState = value; }
        }

        /// <summary>
        /// Online State
        /// </summary>
        [Property, ReadOnly(true),
            DisplayName("Online State"), Category("Status"), Description("The Monitoring state of the STU")]
        public virtual ESTUOnlineState OnlineState
        {
            get { return m_stuState; }
            set { m_stuState = value; }
        }

        /// <summary>
        /// Client Code of the STU
        /// </summary>
        [DisplayName("STU Id"), Category("Identity"), Description("Client Code of the STU")]
        public virtual string ClientCodeString
        {
            // This reads ClientCode_as_dec_int, which converts m_clientCode. That conversion
            // throws if m_clientCode is null, which it is for a new STU until a client code is
            // set.
            get { return FormatClientCode(this.RL, this.ClientCode_as_dec_int); }
            set
            {
                int RL, ClientCode;
                // RL and client code are stored only when the text parsed; otherwise the current
                // values are kept.
                if (!ParseRLClientCode(value, out RL, out ClientCode))
                    return;
                this.RL = RL;
                // The client code is always stored as a four-digit zero-padded decimal string.
                // Both MappedPanelID and ClientCode_as_dec_int parse it back as base 10.
                this.m_clientCode = ClientCode.ToString("D4");
            }
        }

        /// <summary>
        /// Device Name
        /// </summary>
        [Property, DisplayName("STU Name"), Description("Name of the STU"), Category("Identity")]
        public virtual string STUName
        {
            get { return m_STUName; }
            set { m_STUName = value; }
        }

        /// <summary>
        /// STU Model
        /// </summary>
        [Property, DisplayName("Model"), Description("The name of the model (physical hardware)"), Category("Device Info")]
        public virtual string ProductModelName { get; set; }
        
        /// <summary>
        /// STU Model
        /// </summary>
        [Property, DisplayName("Product Type"), Description("The type of the product (physical hardware)"), Category("Device Info")]
        public virtual ProductType ProductType
        {
            get { return m_productType; }
            set 
            {
                // The new product type is stored before the capability check, because
                // HasPSTNDialler reads m_productType.
                m_productType = value;

                // if no PSTN port, set the test schedule to none.
                if (!ProductTypeInfo.HasPSTNDialler(m_productType))
                {
                    m_strPSTNTestSchedule = IR.Util.ScheduleHelper.NoSchedule();
                }
            }
        }

        /// <summary>
        /// Explicit device type
        /// </summary>
        [Property, Category("Device Info"), DisplayName("Device Model"), Description("The model of the device (physical hardware)")]
        public virtual EnrollmentConnectParameters.StuModels? DeviceModel
        {
            get;
            set;
        }

        /// <summary>
        /// Bureau
        /// </summary>
        [ManyToOne(Column = "Bureau_ID", Lazy=Laziness.Proxy), 
            DisplayName("Bureau"), Category("Identity"), Description("Bureau users can see a limited subset of STUs based on this setting")]
        public virtual Bureau Bureau
        {
            get { return m_bureau; }
            set { m_bureau = value; }
        }

        /// <summary>
        /// Date Exrolled 
        /// </summary>
        [Property, DisplayName("Date Enrolled"), Description("The date and time the STU was first enrolled"), ReadOnly(true), Category("Device Info")]
        public virtual DateTime DateEnrolled 
        {
            get { return m_dateEnrolled; }
            set
            {
                // Values are clamped so NHibernate never writes a date outside the SQL Server
                // datetime range. DateTime.MinValue would otherwise fail on insert.
                m_dateEnrolled = fixDateRange(value);
            }
        }

        /// <summary>
        /// The same instant marked as UTC, the kind the stored dates carry.
        /// </summary>
        internal static DateTime SetUtcDateTimeKind(DateTime value)
        {
            return DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        /// <summary>
        /// Converts between the stored time zone number and the time zone ID.
        /// </summary>
        public static class TimeZones
        {
            public static string TimeZoneIDToString(int id) { return TimeZoneIDMap.ConvertIntIDToString(id); }

            public static int TimeZoneStringToID(string id) { return TimeZoneIDMap.ConvertStringIDToInt(id); }
        }

        /// <summary>
        /// hack to prevent invalid range values in NHibernate
        /// </summary>
        internal static DateTime fixDateRange(DateTime value)
        {
            if (value < SqlDateTime.MinValue.Value) return SqlDateTime.MinValue.Value;
            if (value > SqlDateTime.MaxValue.Value) return SqlDateTime.MaxValue.Value;
            return value;
        }

        /// <summary>
        /// Date Unenrolled
        /// </summary>
        [Property, DisplayName("Date Unenrolled"), Description("The date and time the STU was last unenrolled"), ReadOnly(true), Category("Device Info")]
        public virtual DateTime DateUnenrolled 
        {
            get { return m_dateUnenrolled; }
            set 
            { 
                m_dateUnenrolled = fixDateRange(value);
            }
        }

        /// <summary>
        /// serial number
        /// </summary>
        [Property, DisplayName("Serial Number"), Description("The Serial number of the STU"), Category("Device Info"), ReadOnly(true)]
        public virtual string SerialNumber 
        {
            get { return m_serialNumber; } 
            set { m_serialNumber = value; } 
        }
        /// <summary>
        /// STU firmware version number
        /// </summary>
        [Property, DisplayName("STU Version Number"), Description("The firmware version number of the STU"), Category("Device Info"), ReadOnly(true)]
        public virtual string STUVersion 
        {
            get { return m_STUVersion; }
            set { m_STUVersion = value; }
        }

        /// <summary>
        /// GSM modem
        /// </summary>
        [Property, DisplayName("GSM Modem Type"), Description("The type of GSM Modem the STU is equipped with"), ReadOnly(true), Category("Device Info")]
        public virtual string ModemType 
        {
            get { return m_strModemType; }
            set { m_strModemType = value; }
        }

        /// <summary>
        /// GSM modem firmware version
        /// </summary>
        [Property, DisplayName("GSM Modem Firmware Version"), Description("The firmware version of GSM Modem the STU is equipped with"), ReadOnly(true), Category("Device Info")]
        public virtual string GSMFirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// GSM Firmware Update Attempts
        /// </summary>
        [Property, DisplayName("GSM Modem Firmware Update Attempts"), Description("The number of attempts for GSM firmware update"), ReadOnly(true), Category("Device Info")]
        public virtual int GSMFirmwareUpdateAttempts
        {
            get;
            set;
        }

        /// <summary>
        /// GSM Firmware
        /// </summary>
        [Property, DisplayName("Disable Auto GSM Modem Firmware Update"), Description("Disable Auto GSM Firmware Update"), Category("Device Info")]
        public virtual Boolean DisableAutoGSMFirmwareUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// GSM Network
        /// </summary>
        [Property, DisplayName("GSM Network-SIM 1"), Description("The GSM Network Type (eg. 2G / 3G) the STU is connected to"), ReadOnly(true), Category("Device Info")]
        public virtual string GSMNetwork 
        {
            get { return m_strGSMNetwork; }
            set { m_strGSMNetwork = value; }
        }

        /// <summary>
        /// GSM Network
        /// </summary>
        [Property, DisplayName("GSM Network-SIM 2"), Description("The GSM Network Type (eg. 2G / 3G) the STU is connected to"), ReadOnly(true), Category("Device Info")]
        public virtual string GSMNetwork2
        {
            get { return m_strGSMNetwork2; }
            set { m_strGSMNetwork2 = value; }
        }

        /// <summary>
        /// Number of sim cards
        /// </summary>
        [Property, DisplayName("Num Sim Cards"), Description("The number of SIM cards in the STU"), ReadOnly(true), Category("Device Info")]
        public virtual int NumSimCards 
        {
            get { return m_nSimCards; }
            set { m_nSimCards = value; }
        }

        /// <summary>
        /// Current SimCard
        /// </summary>
        [Property, DisplayName("Current SIM Card"), Description("The currently active SIM card of the STU"), ReadOnly(true), Category("Device Info")]
        public virtual ESimCard CurrentSimCard 
        {
            get { return m_nCurrentSIMCard; }
            set { m_nCurrentSIMCard = value; }
        }

        /// <summary>
        /// Ethernet / LAN access in the STU
        /// </summary>
        [Property, DisplayName("Ethernet Card Present"), Description("Does the STU have an Ethernet Card present"), Category("Device Info")] 
        public virtual bool EthernetCardPresent 
        {
            get { return m_bEthernetCardPresent; }
            set { m_bEthernetCardPresent = value; }
        }

        /// <summary>
        /// PSTN Line connection to the STU
        /// </summary>
        [Property, DisplayName("PSTN Line Present"), Description("Does the STU have a PSTN Phone Line"), Category("Device Info")] 
        public virtual bool PSTNPresent 
        {
            get { return m_bPSTNPresent; }
            set { m_bPSTNPresent = value; }
        }

        [Property, Browsable(false)]
        public virtual string PhonePrimary 
        {
            get { return m_phonePrimary; }
            set { m_phonePrimary = PhoneNumberHelper.Clean(value); }
        }

        [Property, Browsable(false)]
        public virtual string PhoneBackup 
        {
            get { return m_phoneBackup; }
            set { m_phoneBackup = PhoneNumberHelper.Clean(value); }
        }

        /// <summary>
        /// Phone number for the SIM card
        /// </summary>
        [DisplayName("Primary Phone"), Description("The telephone number of the Primary SIM Card"), Category("Identity")]
        public virtual string DisplayPhonePrimary
        {
            get { return FormatPhoneNumber(m_phonePrimary); }
            // The display setter standardises to international form. The raw PhonePrimary setter
            // only cleans the value, so the two paths can store different forms of the same
            // number.
            set { m_phonePrimary = StandardisePhoneNumber(value); }
        }

        /// <summary>
        /// Phone number for the SIM card
        /// </summary>
        [DisplayName("Backup Phone"), Description("The telephone number of the Backup SIM Card"), Category("Identity")]
        public virtual string DisplayPhoneBackup
        {
            get { return FormatPhoneNumber(m_phoneBackup); }
            // This follows the same rule as DisplayPhonePrimary: standardised here, but only
            // cleaned through PhoneBackup.
            set { m_phoneBackup = StandardisePhoneNumber(value); }
        }

        /// <summary>
        /// Serial number for Primary SIM card
        /// </summary>
        [Property, DisplayName("SIM 1 Serial"), Description("The SIM Serial Number of the Primary SIM Card"), Category("Identity")]
        public virtual string PrimarySIMSerial 
        {
            get { return m_strPrimarySIMSerial; }
            set { m_strPrimarySIMSerial = value; }
        }

        /// <summary>
        /// Serial number for Backup SIM card
        /// </summary>
        [Property, DisplayName("SIM 2 Serial"), Description("The SIM Serial Number of the Backup SIM Card"), Category("Identity")]
        public virtual string BackupSIMSerial 
        {
            get { return m_strBackupSIMSerial; }
            set { m_strBackupSIMSerial = value; }
        }

        #endregion

        #region Communications Settings

        /// <summary>
        /// Client Code of the STU. 0-32767 for normal clients, or 32768+ for multi-client systems
        /// </summary>
        [Category("STU Settings"), Description("The Client Code of the STU")]
        [Property, Column(1, Name = "ClientCode", UniqueKey = "UQ_StuID")]
        public virtual int ClientCode_as_dec_int
        {
            // This throws if m_clientCode is not numeric. It returns 0 when m_clientCode is null,
            // since Convert.ToInt32 maps a null string to 0.
            get { return Convert.ToInt32(m_clientCode, 10); }
            // Values of 10000 or more are stored with more than four digits, because "D4" only
            // sets a minimum width.
            set { m_clientCode = value.ToString("D4"); }
        }

        /// <summary>
        /// This is the raw four-digit string form and has no setter; it is set through
        /// ClientCodeString, ClientCode_as_dec_int or MappedPanelID.
        /// </summary>
        public virtual string ClientCode
        {
            get { return m_clientCode; }
        }

        /// <summary>
        /// Remote Line number of the STU
        /// </summary>
        [Property, DisplayName("R / L"), Description("The Receiver Number / Line Number of the STU"), Category("STU Settings"), Column(1, Name = "RL", UniqueKey = "UQ_StuID")]
        public virtual int RL 
        {
            get { return m_RL; }
            set { m_RL = value; }
        }

        /// <summary>
        /// Whether the STU is setup for reporting Multiple Client Codes
        /// from the attached panel
        /// </summary>
        [Property, Category("STU Settings"), Description("Whether the STU is setup for reporting Multiple Client Codes")]
        public virtual bool MultiClientCode { get { return m_multiClientCode; } set { m_multiClientCode = value; } }

        /// <summary>
        /// Reporting Format of STU
        /// </summary>
        [Property, DisplayName("Reporting Format"), Description("The reporting format of the STU"), Category("STU Settings")]
        public virtual EPanelReportingFormat ReportingFormat { get { return m_reportingFormat; } set { m_reportingFormat = value; } }

        /// <summary>
        /// Panel serial number
        /// The serial number of the panel last enrolled on this device
        /// </summary>
        [Property, DisplayName("Panel Serial Number"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string PanelSerialNumber { get; set; }

        /// <summary>
        /// Panel info
        /// A human-readable expanded information string about the panel that was last enrolled 
        /// on this device.
        /// </summary>
        [Property, DisplayName("Panel Info"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string PanelInfoStr { get; set; }

        /// <summary>
        /// Panel model
        /// The model number of the Panel last enrolled on this device
        /// </summary>
        [Property, DisplayName("Panel Model"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string PanelModel { get; set; }

        /// <summary>
        /// Panel is T4000 Expander
        /// True if the 'model' was T4000X - the information panel  
        /// </summary>
        [Property, DisplayName("Is T4000 Expander"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual bool PanelIsT4000X { get; set; }

        /// <summary>
        /// Panel 2 serial number
        /// The serial number of the panel last enrolled on this device
        /// </summary>
        [Property, DisplayName("Panel 2 Serial Number"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string Panel2SerialNumber { get; set; }

        /// <summary>
        /// Panel 2 info
        /// A human-readable expanded information string about the panel that was last enrolled 
        /// on this device.
        /// </summary>
        [Property, DisplayName("Panel 2 Info"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string Panel2InfoStr { get; set; }

        /// <summary>
        /// Panel 2 model
        /// The model number of the Panel last enrolled on this device
        /// </summary>
        [Property, DisplayName("Panel 2 Info Model"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual string Panel2Model { get; set; }


        /// <summary>
        /// Panel is T4000 Expander
        /// True if the 'model' was T4000X - the information panel  
        /// </summary>
        [Property, DisplayName("Is T4000 Expander"), Description("Info about the connected panel"), Category("Panel Info")]
        public virtual bool Panel2IsT4000X { get; set; }

        [ManyToOne(Column = "Plan_ID", Cascade = "none", Lazy = Laziness.Proxy)]
        public virtual Plan Plan
        {
            get { return m_plan; }
            set { m_plan = value; }
        }


        private UpdownDataPackages _dataPack;

        [ManyToOne(Column = "DataPack_ID", Cascade = "none", Lazy = Laziness.Proxy)]
        public virtual UpdownDataPackages DataPack
        {
            get { return _dataPack; }
            set
            {
                // The stats are updated before the field is assigned. A null pack leaves the stats
                // untouched but still clears DataPack.
                updateModemStats( value);
                _dataPack = value;
            }
        }

        private void updateModemStats(UpdownDataPackages dataPack)
        {
            if (null == dataPack)
                return;
            // The highest package only ever grows, so moving to a smaller pack keeps the earlier
            // peak. The current package is always replaced.
            if (ModemPassthroughStats.HighestDataPackage == null || dataPack.DataMB > ModemPassthroughStats.HighestDataPackage.DataMB)
            {
                ModemPassthroughStats.HighestDataPackage = dataPack.GetCurrentDataPackSpec();
            }

            ModemPassthroughStats.CurrentDataPackage = dataPack.GetCurrentDataPackSpec();
        }

        /// <summary>
        /// Ethernet Configuration
        /// </summary>
        [ManyToOne(Column="EthernetConfig_ID", Cascade="all-delete-orphan", Lazy=Laziness.Proxy)]
        public virtual STUEthernetConfiguration EthernetConfig 
        {
            get { return m_ethernetConfig; } 
            // A null assignment is ignored, so EthernetConfig keeps its previous instance. This
            // matters because the mapping cascades delete-orphan and would otherwise remove the
            // row.
            set { m_ethernetConfig = value ?? m_ethernetConfig; }
        }

        /// <summary>
        /// Panel to STU communication link speed and mode
        /// Default = DiallerCap
        /// </summary>
        [Property, DisplayName("Panel Communications Method"), Description("Determines how the MultipathIP STU communicates with the Alarm Panel"), Category("Communications Settings")]
        public virtual EPanelCommsMethod PanelCommsMethod 
        {
            get { return m_panelCommsMethod; }
            set 
            { 
                m_panelCommsMethod = value;
                // Securitel mode turns off multi client code. Switching away from Securitel does
                // not turn it back on.
                if (m_panelCommsMethod == EPanelCommsMethod.Sectel)
                    MultiClientCode = false;
                }
        }

        /// <summary>
        /// Securitel Panel Type
        /// Default = ADT-A
        /// </summary>
        [Property, DisplayName("Securitel Panel Type"), Description("The make / model of the Alarm Panel for the purposes of communications via the Securitel Protocol"), Category("Communications Settings")]
        public virtual ESecuritelPanelType SecuritelPanelType 
        {
            get { return m_securitelPaneType; }
            set { m_securitelPaneType = value; }
        }

        /// <summary>
        /// Is this enrollment locked. This flag is reset immediately after enrollment
        /// to prevent the contents of an existing enrollment to be replaced the the 
        /// physical STU's own hard-coded enrollment info (eg after wipe and re-wire)
        /// </summary>
        [Property]
        public virtual bool Locked { get { return m_locked; } set { m_locked = value; } }

        /// <summary>
        /// Remote Access Mode
        /// Default = No Access
        /// </summary>
        [Property, DisplayName("Remote Access Mode"), Description("Determines how the MultipathIP STU handles remote Dial-In access to it's connected panel"), Category("Communications Settings")]
        public virtual ERemotePanelAccessMode RemoteAccessMode { get { return m_remoteAccessMode; } set { m_remoteAccessMode = value; } }
        
        /// <summary>
        /// PABX access prefix
        /// </summary>
        [Property, DisplayName("PABX Prefix"), Description("The digit used by the STU to acquire an outside line when installed on a PABX System"), Category("Communications Settings")]
        public virtual char PabxPrefix { get { return m_pabxPrefix; } set { m_pabxPrefix = value; } }

        /// <summary>
        /// Line busy access prefix
        /// </summary>
        [Property, DisplayName("Line Access Prefix"), Description("Ths digit used by the panel to cause the STU to directly connect the external PSTN line"), Category("Communications Settings")]
        public virtual char LineAccessDigit { get { return m_lineAccessDigit; } set { m_lineAccessDigit = value; } }

        /// <summary>
        /// Disable Line Monitoring
        /// </summary>
        [Property, DisplayName("Disable PSTN Line Monitoring"), Description("Ths digit used by the panel to cause the STU to directly connect the external PSTN line"), 
            Obsolete("Use <Inputs> instead"), Category("Communications Settings")]
        public virtual bool DisablePSTNLineMonitoring { get { return m_bDisablePSTNLineMonitoring; } set { m_bDisablePSTNLineMonitoring = value; } }

        /// <summary>
        /// Disable PABX Alarm
        /// </summary>
        [Property, DisplayName("Disable PABX"), Description("Disable PABX Alarm"), Category("Communications Settings")]
        public virtual bool DisablePABX { get; set; }

        /// <summary>
        /// Disable ACFail Alarm
        /// </summary>
        [Property, DisplayName("Disable AC Fail"), Description("The digit used by panel to cause the STU to not send AC Power Fail alarm"), Obsolete("Use <Inputs[6]> instead"), Category("Communications Settings")]
        public virtual bool DisableACFail { get; set; }

        [Property, DisplayName("AutoSync Time to Server"), Description("Automatically synchronize STU time to server in path test"), Category("Communications Settings")]
        public virtual bool SyncTimeOnPathTest { get { return m_bSyncTimeOnPathTest; } set { m_bSyncTimeOnPathTest = value; } }

        /// <summary>
        /// Comms Test Mode
        /// </summary>
        [Property, DisplayName("Panel Watchdog Mode"), Description("The method used to test the integrity of the Dialler Capture link between the Alarm Panel and the STU"), Category("Communications Settings")]
        public virtual EPanelMonitoringType PanelWatchdogMode 
        { 
            // While alarm panel mode is enabled the getter reports None, but the stored watchdog
            // mode is kept and comes back once the mode is disabled.
            get { return m_bAlarmPanelModeEnabled ? EPanelMonitoringType.None :m_panelWatchdogMode; }
            set { m_panelWatchdogMode = value; } 
        }

        /// <summary>
        /// Periodic line input tests (enrolled)
        /// </summary>
        [Property]
        public virtual string PSTNTestSchedule { get { return m_strPSTNTestSchedule; } set { m_strPSTNTestSchedule = value; } }

        /// <summary>
        /// Perioic Path Test
        /// </summary>
        [Property]
        public virtual string PathTestSchedule { get { return m_strPathTestSchedule; } set { m_strPathTestSchedule = value; } }

        /// <summary>
        /// Perioic Battery Test
        /// </summary>
        [Property]
        public virtual string BatteryTestSchedule { get { return m_strBatteryTestSchedule; } set { m_strBatteryTestSchedule = value; } }

        /// <summary>
        /// Periodic Test Report Schedule
        /// </summary>
        [Property]
        public virtual string TestReportSchedule { get { return m_strTestReportSchedule; } set { m_strTestReportSchedule = value; } }

        /// <summary>
        /// Periodic Check Firmware Upload
        /// </summary>
        [Property]
        public virtual string FirmwareUpdateSchedule { get { return m_strFirmwareUpdateSchedule; } set { m_strFirmwareUpdateSchedule = value; } }

        /// <summary>
        /// Number of days path test failures will be grace-periodised for before an alarm is raised.
        /// </summary>
        [Property]
        public virtual int PathTestRaiseWarningDays { get { return m_nRaisePathWarningDays; } set { m_nRaisePathWarningDays = value; } }

        #endregion

        #region Misc Settings

        [Property]
        public virtual bool EnableAlarmPanelMode { get { return m_bAlarmPanelModeEnabled; } set { m_bAlarmPanelModeEnabled = value; } }


        #endregion

        #region Other Settings

        /// <summary>
        /// Text notes for the STU
        /// </summary>
        [Property(Length=8192)]
        public virtual string Notes { get { return m_Notes; } set { m_Notes = value; } }
        
        /// <summary>
        /// Notes describing / detailing the programming sent via the SMS messages sent to the device
        /// Writtened to database as text, with \n and \r as escape codes
        /// </summary>
        [Property]
        public virtual string ModemConfigNotes
        { get; set; }

        /// <summary>
        /// What to do with the comms link when data is not being transfered
        /// </summary>
        [Property]
        public virtual ESerialComms SerialComms { get; set; }

        #endregion

        #region STU Custom Setting
        /// <summary>
        /// CustomSettings: compulsory, custom settings to be applied
        /// </summary>
        [Bag(0, Table = "RefSTUCustomSetting", Cascade = "all-delete-orphan", Lazy = false)]
        [Key(1, Column = "STU_ID")]
        [ManyToMany(2, ClassType = typeof(STUSetting), Column = "STUSetting_ID")]
        public virtual IList<STUSetting> CustomSettings 
        {
            get { return m_customSettings; }
            set { m_customSettings = value; }
        }
        #endregion


        #region SXSettings
        /// <summary>
        /// SX32 comms info - Phone number
        /// </summary>
        [Property]
        public virtual string SXPhoneNumber { get { return m_strSXPhoneNumber; } set { m_strSXPhoneNumber = value; } }

        /// <summary>
        /// SX32 comms info - PIN number
        /// </summary>
        [Property]
        public virtual string SXPin { get { return m_strSXPin; } set { m_strSXPin = value; } }

        #endregion

        [Property]
        public virtual EBootLoaderType BootLoaderType { get; set; }

        /// <summary>
        /// Field that updated when STU's main program changed
        /// </summary>
        [Property]
        public virtual DateTime? ProgramChangedDate { get; set; }

        /// <summary>
        /// Field that updated when write STU program
        /// </summary>
        [Property]
        public virtual DateTime? ProgramWriteDate { get; set; }

        /// <summary>
        /// Flag determine whether or not to apply auto program writing when a enrolment happens
        /// </summary>
        [Property]
        public virtual Boolean DisableAutoWritePrograming{get;set;}

        /// <summary>
        /// STU time zone
        /// </summary>
        [Property]
        public virtual int TimeZoneID
        {   
            get { return m_timeZoneID; }
            set { m_timeZoneID = value; }
        }

        /// <summary>
        /// time zone id as a combined string
        /// </summary>
        public virtual string TimeZoneIDString
        {
            // This converts between the stored integer ID and its string form through
            // TimeZoneIDMap. Only the integer is persisted.
            get { return TimeZoneIDMap.ConvertIntIDToString(this.TimeZoneID); }
            set
            {
                this.TimeZoneID = TimeZoneIDMap.ConvertStringIDToInt(value);
            }
        }


        [Property]
        public virtual ESingleSimSelection PreferredSingleSim { get; set; }

        public virtual BindingList<STUSetting> DetailCustomSettings
        {
            get 
            {
                // This wraps the same list, so edits through the binding list change
                // CustomSettings directly.
                return new BindingList<STUSetting> (m_customSettings);
            }
        }

        public virtual BindingList<STUInput> STUInputsBindingList
        {
            get
            {
                // This reads Inputs, which can populate default inputs as a side effect.
                return new BindingList<STUInput>(this.Inputs);
            }
        }

        #region Modem settings
        private ModemPassthroughConfig _modemPassthroughConfig;

        [ManyToOne(Column="DefaultModemPassthroughConfig_ID", Cascade="none", Lazy=Laziness.Proxy)]
        public virtual DefaultModemPassthroughConfig DefaultModemPassthroughConfig { get; set; }

        /// <summary>
        /// Modem passthrough configuration
        /// </summary>
        [ComponentProperty]
        public virtual ModemPassthroughConfig ModemPassthroughConfig 
        {
            get 
            {
                // The config is created on demand and stored, unlike the router components, so
                // edits to it persist.
                if (_modemPassthroughConfig == null)
                    _modemPassthroughConfig = new ModemPassthroughConfig();
                return _modemPassthroughConfig; 
            }
            set { _modemPassthroughConfig = value; }
        }
        #endregion

        #region Modem passthrough statistics
        private ModemPassthroughStatistics modemStats;
        /// <summary>
        /// Modem passthrough statistics
        /// </summary>
        [ComponentProperty]
        public virtual ModemPassthroughStatistics ModemPassthroughStats
        {
            get 
            {
                // Statistics are created on demand and stored, so updateModemStats can rely on
                // this being non-null.
                if (modemStats == null)
                    modemStats = new ModemPassthroughStatistics();
                return modemStats; 
            }
            set { modemStats = value; }
        }
        #endregion

        #region main iinputs
        [Key(1, Column = "STU_ID")]
        [Bag(0, Lazy = false, Cascade = "all", OrderBy = "InputIndex")]
        [OneToMany(2, ClassType = typeof(STUInput))]
        public virtual IList<STUInput> Inputs
        {
            get
            {
                // An empty list is treated the same as null, so a caller can never keep an STU
                // with zero inputs. Defaults depend on ProductType, so the product type should be
                // set before the first read.
                if (_inputs == null || _inputs.Count == 0)
                    _inputs = ProductTypeInfo.GetDefaultSTUInputs(ProductType, this);
                return _inputs;
            }
            set { _inputs = value; }
        }

        [CloneByValue()]
        protected IList<STUInput> _inputs;
        #endregion main iinputs

        #region Router data usage
        private STURouterUsage _routerDataUsage;
        [ComponentProperty]
        public virtual STURouterUsage RouterDataUsage
        {
            get
            {
                // A null field returns a fresh, detached object each time, so changes made to it
                // are lost unless it is assigned back.
                return _routerDataUsage ?? new STURouterUsage();
            }
            set { _routerDataUsage = value; }
        }

        private STURouterConfig _routerConfig;
        [ComponentProperty]
        public virtual STURouterConfig RouterConfig
        {
            get
            {
                // The same rule as RouterDataUsage applies: a returned default is not stored.
                return _routerConfig ?? new STURouterConfig();
            }
            set { _routerConfig = value; }
        }

        #endregion

        #region Helpers
        public virtual uint MappedPanelID
        {
            // The high 16 bits hold RL and the low 16 bits the client code parsed as decimal.
            // Example: RL 1 with client code "0042" gives (1 << 16) | 42 = 65578. This assumes the
            // client code is numeric and fits in 16 bits; a larger value would spill into the RL
            // bits.
            get { return (uint) (this.m_RL << 16) | Convert.ToUInt32(this.m_clientCode, 10); }
            set
            {
                // The setter splits the value the same way as the getter. Only the low byte of the
                // upper half is kept as RL, and the low 16 bits become a zero-padded four-digit
                // client code string.
                m_RL = GetRL((int)value);
                m_clientCode = GetClientCode((int)value);
            }
        }

        /// <summary>
        /// To combine the individual settings together into a single class
        /// </summary>
        public virtual EnrollmentCommsParameters CommsParameters
        {
            get
            {
                return new EnrollmentCommsParameters()
                {
                    ReportingFormat = ReportingFormat,
                    SectelPanelType = SecuritelPanelType,
                    SerialCommsMethod = PanelCommsMethod
                };
            }
            set
            {
                this.ReportingFormat = value.ReportingFormat;
                this.SecuritelPanelType = value.SectelPanelType;
                // PanelCommsMethod is set through its property, so the Sectel rule that clears
                // MultiClientCode still applies.
                this.PanelCommsMethod = value.SerialCommsMethod;
            }
        }
        #endregion
        #region Static Helpers
        /// <summary>
        /// Regex to pick out the RL and UCharacters from a combined STU ID
        /// </summary>
        private static Regex clientCodeRegex = new Regex(@"(?<RL>[0-9A-Fa-f]{2})(?<UC>([0-9]{0,4}[xX]?)|[0-9]+)");

        /// <summary>
        /// Dissect the combined STU ID into Remote and User Character parts
        /// </summary>
        /// <param name="strClientCode">String of the combined ID. Eg 2-4 Char hexdec value</param>
        /// <remarks>
        /// This method is to allow the UI to allow the user to enter the combined STU ID
        /// and then on save, the STU object can do the necessary decomposing
        /// </remarks>
        /// <returns>Successfully parsed (true) or not (false)</returns>
        public static bool ParseRLClientCode(string strClientCode, out int RL, out int ClientCode)
        {
            // Regex.Match throws on a null input, so null is not reported as a false result.
            Match theMatch = clientCodeRegex.Match(strClientCode);
            if (!theMatch.Success)
            {
                // Both outputs are set to zero on failure, because out parameters must be assigned
                // before returning.
                RL = ClientCode = 0;
                return false ;
            }
            else
            {
                // RL is parsed as two hexadecimal digits, the form FormatClientCode writes. Example:
                // input "100042" parses to RL 16 and CC 42, and formats back as "100042".
                RL = Convert.ToInt32(theMatch.Groups["RL"].Value, 16);
                // If UC matched with a trailing x or X, or matched empty, the text did not parse and
                // false is returned.
                return Int32.TryParse(theMatch.Groups["UC"].Value, out ClientCode);
            }
        }

        /// <summary>
        /// The ClientCode is always a stored as a 1-4 char string of base 10 numbers (standard dec format.
        /// </summary>
        /// <param name="clientCode"></param>
        /// <returns></returns>
        public static uint Retard_ClientCode_as_Dec_Uint(string clientCode)
        {
            // Convert.ToUInt32 throws on a non-numeric or negative string and returns 0 for null.
            return Convert.ToUInt32(clientCode);
        }
        public static String GetClientCode(Int32 nMappedPanelID)
        {
            // Only the low 16 bits are kept, so the result can be up to five digits, for example
            // "65535".
            UInt16 nClientCode = (UInt16)(nMappedPanelID & 0xffff);
            return nClientCode.ToString("D4");
        }
        public static byte GetRL(Int32 nMappedPanelID)
        {
            // RL occupies bits 16 to 23. Anything above bit 23 is discarded.
            return (byte)((nMappedPanelID >> 16) & 0xff);
        }
        public static uint GetMappedPanelID(string strClientCode)
        {
            int RL, ClientCode;
            // Unlike ClientCodeString, a failed parse here is treated as an error rather than
            // defaulting to zero.
            if (!ParseRLClientCode(strClientCode, out RL, out ClientCode))
                throw new FormatException("Invalid Cient Code. Exception thrown in PanelList.GetMappedPanelID");
            else
                return (uint)((RL << 16) | ClientCode);
        }

        private static uint MakeMappedPanelID(int rl, int clientCode)
        {
            // The bounds keep RL in one byte and the client code within four decimal digits, which
            // is the range FormatClientCode and the "D4" string form expect.
            if (rl > 0xff || clientCode > 9999)
                throw new ArgumentException("invalid Mapped panelID parameters");
            return (uint)((rl << 16) | clientCode);
        }
        public static string FormatPanelID(uint panelID)
        {
            // This mirrors GetRL and GetClientCode on an unsigned value, then formats the parts as
            // "RL" followed by four client-code digits.
            byte RL = (byte)((panelID >> 16) & 0xff);
            int CC = (int)(panelID & 0xffff);
            return FormatClientCode(RL, CC);
        }

      
        public static string FormatClientCode(int RL, int CC)
        {
            // RL is written as two hexadecimal digits, as ParseRLClientCode reads it, and CC is
            // padded to four digits. Example: RL 1, CC 42 gives "010042".
            return string.Format("{0:X2}{1:D4}", RL, CC);
        }

        /// <summary>
        /// This steps the client code by one and rolls over into the next RL once it passes 9999.
        /// Example: RL 2, CC 9999 becomes RL 3, CC 1, because 10000 % 10000 is 0 and zero is bumped
        /// to 1. Client code 0 is therefore never produced by a rollover.
        /// </summary>
        public static int IncrementMappedPanelID(int mappedPanelID)
        {
            int RL = GetRL(mappedPanelID);
            // This round trip through the string form yields the same low 16 bits as a number.
            int CC = (int)Retard_ClientCode_as_Dec_Uint(GetClientCode(mappedPanelID));
            CC++;
            if(CC > 9999)
            {
                CC = CC % 10000;
                if (CC == 0)
                    ++CC;
                ++RL;

            }
            // MakeMappedPanelID throws once RL passes 0xff, so incrementing from RL 255, CC 9999
            // fails instead of wrapping.
            return (int)MakeMappedPanelID(RL, CC);
        }
        #endregion

        #region Supporting methods
        
        /// <summary>
        /// Get the STU type
        /// </summary>
        public virtual STUSetting.STUTypes STUType
        {
            get
            {
                // T4000Pro takes precedence over ProductType. Any product type other than T4000
                // maps to FE3000.
                return (DeviceModel == EnrollmentConnectParameters.StuModels.T4000Pro) ? STUSetting.STUTypes.Tv4000 :
                    ((ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.T4000) ? STUSetting.STUTypes.T4000 : STUSetting.STUTypes.FE3000);
            }
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// This converts a national number starting with 0 and at least 10 characters long to
        /// international form. Example: "0412345678" becomes "+61412345678". Shorter numbers, and
        /// numbers without a leading 0, are returned only cleaned.
        /// </summary>
        public static string StandardisePhoneNumber(string strPhoneNumber)
        {
            strPhoneNumber = PhoneNumberHelper.Clean(strPhoneNumber);

            // This assumes Clean returns a non-null string; a null here would throw.
            if (strPhoneNumber.StartsWith("0"))
            {
                if (strPhoneNumber.Length >= 10)
                {
                    return string.Format("+{0}{1}", COUNTRY_CODE, strPhoneNumber.Substring(1, strPhoneNumber.Length - 1 ));
                }
            }

            return strPhoneNumber;
        }

        public static string FormatPhoneNumber(string strPhoneNumber)
        {
            if (strPhoneNumber == "")
                return "";
            else
                return string.Format("{0:f0}", Convert.ToDouble(strPhoneNumber));
        }
        #endregion

        #region Validation

        /// <summary>
        /// This returns true if the product supports Securitel, or if Securitel is not selected.
        /// </summary>
        bool Securitel_m()
        {
            if (ProductTypeInfo.HasSecuritel(m_productType))
                return true;
            // is Securitel used ?
            if (m_panelCommsMethod == EPanelCommsMethod.Sectel)
                return false;
            else
                return true;
        }

        /// <summary>
        /// This returns true if the product supports dialler capture, or if DiallerCap is not
        /// selected. The constructor's default of DiallerCap fails on products without it.
        /// </summary>
        bool ContactIDNET_m()
        {
            if (ProductTypeInfo.HasDiallerCapture(m_productType))
                return true;
            // is ContactID/NET used ?
            if (m_panelCommsMethod == EPanelCommsMethod.DiallerCap)
                return false;
            else
                return true;
        }

        /// <summary>
        /// This returns true if the product supports Ademco Fast dialler capture, or if that mode
        /// is not selected.
        /// </summary>
        bool NetworkSecuritel_m()
        {
            if (ProductTypeInfo.HasDiallerCaptureAdemcoFast(m_productType))
                return true;
            // is Ademco Fast dialler capture used ?
            if (m_panelCommsMethod == EPanelCommsMethod.DiallerCapAdemcoFast)
                return false;
            else
                return true;
        }

        #endregion
    }

    #endregion

}
