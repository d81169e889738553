/*
 * Holds one NHibernate-mapped row of system-wide settings in table IPFastConfiguration. The
 * settings cover STU panel ids, the STU encryption key, default test and firmware-update
 * schedules, path-test and throttle parameters, and GSM module firmware-update options. Field
 * initializers supply the defaults for a new instance, and values loaded from the database replace
 * them. The Formatted properties convert between the stored int and Guid fields and strings
 * through STU helpers and Guid parsing. GetDefaultGlobalConfiguration builds a usable instance
 * through those same setters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security.Cryptography;
using Newtonsoft.Json;

using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    using MIPCommon.ASMessages;
        
    [Serializable][Class(Table="IPFastConfiguration")]
    public class SystemConfigGlobal : BaseUIDomainObject
    {
        private int m_nNextSTUPanelID;
        private int m_nServerPanelID;
        /// <summary>
        /// A new instance defaults to ContactID format with no default plan and an empty encryption
        /// key until values are assigned or loaded.
        /// </summary>
        private MessageFormat m_serverMessageFormat = MessageFormat.ContactID;
        private Plan m_defaultPlan = null;
        private Guid m_stuEncryptionKey = Guid.Empty;
        /// <summary>
        /// These schedule strings are stored and returned as they are; nothing in this class parses
        /// or checks them.
        /// </summary>
        private string m_strSchedulePathTest = "%h 2 14 * * *";
        private string m_strSchedulePSTNTest = "%h 1 14 * * *";
        private string m_strScheduleBatteryTest = "%h 0 14 * * *";
        private string m_strScheduleFirmwareUpdate = "0 0 14 * * *";
        /// <summary>
        /// Numeric defaults for backups, path warnings, path tests and throttling apply only to
        /// instances not loaded from the database.
        /// </summary>
        private int m_nDaysKeepDbBackups = 0;
        private int m_nDaysBeforePathWarning =3;
        private bool m_bEnablePathTest = false;
        private int m_nPathTestSIMSwapGraceSec = 120;
        private int m_nPathTestRetryTimeHours = 4;
        /// <summary>
        /// The housekeeping default is a fixed DateTime literal rather than the current time, so
        /// every new instance starts with the same value.
        /// </summary>
        private DateTime m_timeRunHousekeeping = new DateTime(1984,09,25,10,30,00);
        private bool m_bEnablePathRLMap = false;
        /// <summary>
        /// The backup schedule has no initializer and stays null until assigned or loaded.
        /// </summary>
        private string m_strBackupSchedule;
        private bool m_bThrottleOfflineAlarms = true;
        private int m_nRetransmitOfflineHours = 0;
        private int m_nRetransmitPathWarningHours = 0;
        private int m_nThrottleTrigger = 5;
        private int m_nThrottleTriggerMinutes = 1;
        private int m_nThrottleDelaySeconds = 60;
    
        /// <summary>
        /// NHibernate needs a parameterless constructor to materialize rows.
        /// </summary>
        public SystemConfigGlobal()
        {
        }

        /// <summary>
        /// Mapped members are virtual so NHibernate can wrap them in lazy-loading proxies.
        /// </summary>
        [Property]
        public virtual int NextSTUPanelID
        {
            get { return m_nNextSTUPanelID; }
            set { m_nNextSTUPanelID = value; }
        }
        
        [Property]
        public virtual int ServerPanelID
        {
            get { return m_nServerPanelID; }
            set { m_nServerPanelID = value; }
        }

        [Property]
        public virtual MessageFormat ServerMessageFormat
        {
            get { return m_serverMessageFormat; }
            set { m_serverMessageFormat = value; }
        }

        /// <summary>
        /// Maps to a Plan row through the Plan_ID column, and a null value leaves the association
        /// empty.
        /// </summary>
        [ManyToOne(Column="Plan_ID")]
        public virtual Plan DefaultPlan
        {
            get { return m_defaultPlan; }
            set { m_defaultPlan = value; }
        }

        /// <summary>
        /// The key is kept as a Guid; FormattedSTUEncryptionKey reads and writes this same field as
        /// text.
        /// </summary>
        [Property]
        public virtual Guid STUEncryptionKey
        {
            get { return m_stuEncryptionKey; }
            set { m_stuEncryptionKey = value; }
        }
        
        [Property]
        public virtual int DaysKeepDatabaseBackups
        {
            get { return m_nDaysKeepDbBackups; }
            set { m_nDaysKeepDbBackups = value; }
        }

        [Property]
        public virtual string DatabaseBackupSchedule
        {
            get { return m_strBackupSchedule; }
            set { m_strBackupSchedule = value; }
        }
        
        [Property]
        public virtual string DefaultPathTestSchedule
        {
            get { return m_strSchedulePathTest; }
            set { m_strSchedulePathTest = value; }
        }

        [Property]
        public virtual string DefaultFirmwareUpdateSchedule
        {
            get { return m_strScheduleFirmwareUpdate; }
            set { m_strScheduleFirmwareUpdate = value; }
        }

        [Property]
        public virtual int DefaultDaysBeforePathWarning
        {
            get { return m_nDaysBeforePathWarning; }
            set { m_nDaysBeforePathWarning = value; }
        }

        [Property]
        public virtual bool EnablePathTest
        {
            get { return m_bEnablePathTest; }
            set { m_bEnablePathTest = value; }
        }
        
        [Property]
        public virtual int PathTestSIMSwapGraceSec
        {
            get { return m_nPathTestSIMSwapGraceSec; }
            set { m_nPathTestSIMSwapGraceSec = value; }
        }
        
        [Property]
        public virtual int PathTestRetryTimeHours
        {
            get { return m_nPathTestRetryTimeHours; }
            set { m_nPathTestRetryTimeHours = value; }
        }

        [Property]
        public virtual string DefaultPSTNTestSchedule
        {
            get { return m_strSchedulePSTNTest; }
            set { m_strSchedulePSTNTest = value; }
        }

        public virtual string DefaultBatteryTestSchedule
        {
            get { return m_strScheduleBatteryTest; }
            set { m_strScheduleBatteryTest = value; }
        }

        [Property]
        public virtual DateTime HousekeepingTime
        {
            get { return m_timeRunHousekeeping; }
            set { m_timeRunHousekeeping = value; }
        }

        [Property]
        public virtual bool EnablePathRLMap
        {
            get { return m_bEnablePathRLMap; }
            set { m_bEnablePathRLMap = value; }
        }

        [Property]
        public virtual bool ThrottleOfflineAlarmsEnabled
        {
            get { return m_bThrottleOfflineAlarms; }
            set { m_bThrottleOfflineAlarms = value; }
        }

        [Property]
        public virtual int RetransmitOfflineHours
        {
            get { return m_nRetransmitOfflineHours; }
            set { m_nRetransmitOfflineHours = value; }
        }

        [Property]
        public virtual int RetransmitPathWarningHours
        {
            get { return m_nRetransmitPathWarningHours; }
            set { m_nRetransmitPathWarningHours = value; }
        }

        [Property]
        public virtual int ThrottleTrigger
        {
            get { return m_nThrottleTrigger; }
            set { m_nThrottleTrigger = value; }
        }

        [Property]
        public virtual int ThrottleTriggerMinutes
        {
            get { return m_nThrottleTriggerMinutes; }
            set { m_nThrottleTriggerMinutes = value; }
        }

        [Property]
        public virtual int ThrottleDelaySeconds
        {
            get { return m_nThrottleDelaySeconds; }
            set { m_nThrottleDelaySeconds = value; }
        }

        /// <summary>
        /// The auto-properties from here on start as false, 0 or null until they are loaded or
        /// assigned.
        /// </summary>
        [Property]
        public virtual bool SkipSkycommandOnStuEnrollment { get; set; }

        [Property]
        public virtual bool EnableSerialGSMModemProtocolLogging { get; set; }

        [Property]
        public virtual bool DisableSerialGSMModem { get; set; }

        [Property]
        public virtual bool EnableAutoPreEnrolment { get; set; }
        #region Gprs io server settings
        [Property]
        public virtual bool AutoUnenrolUnknownSTUs { get; set; }


        #endregion

        #region GSM Firmware configuration settings

        [Property]
        public virtual bool EnableAutomaticGSMModuleFirmwareUpdate { get; set; }

        /// <summary>
        /// The GSM firmware-update values are stored as given; nothing in this class checks the
        /// version, module type or file names.
        /// </summary>
        [Property]
        public virtual int GSMModuleFwareUpdate_ProcessorCommandQueueThrottleDelaySecs { get; set; }

        [Property]
        public virtual string GSMModuleFwareUpdate_GSMModuleType_ApplyTo { get; set; }

        [Property]
        public virtual string GSMModuleFwareUpdate_TargetVersion { get; set; }

        [Property]
        public virtual string GSMModuleFirmwareUpdate_JadFilename { get; set; }

        [Property]
        public virtual string GSMModuleFirmwareUpdate_JarFilename { get; set; }

        [Property]
        public virtual string GSMModuleFirmwareUpdate_UsfFilename { get; set; }

        [Property]
        public virtual int GSMModuleFirmwareUpdate_MaxAttempts { get; set; }


        #endregion

        public virtual string FormattedSTUEncryptionKey
        {
            [SuppressMessage("Microsoft.Security", "CA5350:DoNotUseWeakCryptographicAlgorithms", Justification = "If we change to AES encryption, then we have to reprogram existing STU boxes.")]
            get
            {
                // Guid.ToString() gives the default form of 32 hex digits in hyphenated groups.
                return m_stuEncryptionKey.ToString();
            }

            set
            {
                // new Guid(string) throws FormatException on text it cannot parse and
                // ArgumentNullException on null, and the stored key is left unchanged either way.
                m_stuEncryptionKey = new Guid(value);
            }
        }

        // following two only for display...they get parsed
        public virtual String FormattedNextSTUClientCode
        {
            get
            {
                // The stored int is cast to uint before formatting, so a negative value is
                // reinterpreted as a large unsigned id.
                return STU.FormatPanelID((uint)m_nNextSTUPanelID);
            }
            set
            {
                // The parsed uint is cast back to int for storage, mirroring the getter's cast.
                m_nNextSTUPanelID = (int)STU.GetMappedPanelID(value);
            }
        }

        public virtual String FormattedServerClientCode
        {
            get
            {
                return STU.FormatPanelID((uint)m_nServerPanelID);
            }
            set
            {
                // Same conversion as the next-STU client code, applied to the server panel id.
                m_nServerPanelID = (int)STU.GetMappedPanelID(value);
            }
        }

        // when in internal mode we have to be able to create a new one when none exists
        public static SystemConfigGlobal GetDefaultGlobalConfiguration()
        {
            // The initializer runs the Formatted setters, so both client codes are parsed through
            // STU.GetMappedPanelID into the int fields. Each call also generates a fresh random
            // encryption key, so two defaults never share a key.
            SystemConfigGlobal config = new SystemConfigGlobal
            {
                FormattedNextSTUClientCode = "466000",
                FormattedServerClientCode = "466070",
                STUEncryptionKey = Guid.NewGuid()
            };
            
            return config; 
        }
      
    }
}
