/*
 * Declares the integer-coded enumerations used by the database records, each value given
 * explicitly. Several types come in pairs, a base form and a T4kx form, and the pair members
 * number the same item differently, so a value of one cannot be cast to the other: the sky tunnel
 * record is 7 in DbaseType but 0 in DbaseTypeT4kx, and the GSM comms task interface is 2 in
 * InterfaceType but 1 in InterfaceTypeT4kx.
 */
namespace J_DBASE
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Enumeration for day of the week
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum DayOfWeek
    {
        /// <summary>
        /// Numbering starts at Monday, unlike System.DayOfWeek where Sunday is 0 and Monday is 1,
        /// so casting between the two shifts every day: System Sunday (0) would read here as
        /// Monday.
        /// </summary>
        DAY_OF_WEEK_MONDAY = 0,
        DAY_OF_WEEK_TUESDAY = 1,
        DAY_OF_WEEK_WEDNESDAY = 2,
        DAY_OF_WEEK_THURSDAY = 3,
        DAY_OF_WEEK_FRIDAY = 4,
        DAY_OF_WEEK_SATURDAY = 5,
        DAY_OF_WEEK_SUNDAY = 6,
    }
    
    /// <summary>
    /// Enumeration for database record types (for download)
    /// </summary>
    public enum DbaseType
    {
        /// <summary>
        /// Values run without gaps from 0 to 26; the T4kx record list is a separately numbered
        /// subset plus its own alarm panel entries.
        /// </summary>
        DBASE_TYPE_IP = 0,
        DBASE_TYPE_VUART = 1,
        DBASE_TYPE_MIP_CONNECTION_CONFIG = 2,
        DBASE_TYPE_MIP_COMMS_CONFIG = 3,
        DBASE_TYPE_MIP_ENCRYPTION = 4,
        DBASE_TYPE_MIP = 5,
        DBASE_TYPE_SKY_PATH = 6,
        DBASE_TYPE_SKYTUNNEL = 7,
        DBASE_TYPE_GPRS_NETWORK_CONN = 8,
        DBASE_TYPE_GPRS = 9,
        DBASE_TYPE_BATTERY_TEST = 10,
        DBASE_TYPE_REPORTING_DESTINATION = 11,
        DBASE_TYPE_INTERFACE = 12,
        DBASE_TYPE_INPUT = 13,
        DBASE_TYPE_PABX_PSTN = 14,
        DBASE_TYPE_GSM_SIM = 15,
        DBASE_TYPE_GSM = 16,
        DBASE_TYPE_EOL_CONFIG = 17,
        DBASE_TYPE_TIME = 18,
        DBASE_TYPE_TELEPHONE_NUMBER = 19,
        DBASE_TYPE_TEST_REPORT = 20,
        DBASE_TYPE_UPLOAD_DOWNLOAD = 21,
        DBASE_TYPE_REVIEW = 22,
        DBASE_TYPE_MISC_OPTIONS = 23,
        DBASE_TYPE_SYSTEM = 24,
        DBASE_TYPE_ETHERNET_ROUTER = 25,
        DBASE_TYPE_FIRMWARE_UPDATE = 26,
    }
    
    /// <summary>
    /// Enumeration for Database type t4kx
    /// </summary>
    public enum DbaseTypeT4kx
    {
        /// <summary>
        /// Only the two alarm panel record types, 9 and 10, have no counterpart in DbaseType; every
        /// other entry matches a base record by name but not by number, e.g. TIME is 4 here and 18
        /// there.
        /// </summary>
        DBASE_TYPE_T4KX_SKYTUNNEL = 0,
        DBASE_TYPE_T4KX_INTERFACE = 1,
        DBASE_TYPE_T4KX_INPUT = 2,
        DBASE_TYPE_T4KX_EOL_CONFIG = 3,
        DBASE_TYPE_T4KX_TIME = 4,
        DBASE_TYPE_T4KX_REVIEW = 5,
        DBASE_TYPE_T4KX_MISC_OPTIONS = 6,
        DBASE_TYPE_T4KX_SYSTEM = 7,
        DBASE_TYPE_T4KX_FIRMWARE_UPDATE = 8,
        DBASE_TYPE_T4KX_ALARM_PANEL = 9,
        DBASE_TYPE_T4KX_ALARM_PANEL_SCHEDULE = 10,
    }
    
    /// <summary>
    /// Enumeration for interface type
    /// </summary>
    public enum InterfaceType
    {
        INTERFACE_TYPE_NONE = 0,
        INTERFACE_TYPE_DIALLER_CAPTURE = 1,
        INTERFACE_TYPE_GSM_COMMS_TASK = 2,
        INTERFACE_TYPE_ADEMCO_685 = 3,
        INTERFACE_TYPE_CHALLENGER = 4,
        INTERFACE_TYPE_PARADOX = 5,
        INTERFACE_TYPE_CSV_IP = 6,
    }
    
    /// <summary>
    /// Enumeration for interface type t4kx
    /// </summary>
    public enum InterfaceTypeT4kx
    {
        INTERFACE_TYPE_T4KX_NONE = 0,
        INTERFACE_TYPE_T4KX_GSM_COMMS_TASK = 1,
    }
    
    /// <summary>
    /// Enumeration for panel answer mode
    /// </summary>
    public enum PanelAnswerMode
    {
        PANEL_ANSWER_MODE_NONE = 0,
        PANEL_ANSWER_MODE_FAX_BYPASS = 1,
        PANEL_ANSWER_MODE_ALWAYS = 2,
    }
    
    /// <summary>
    /// Enumeration for panel no host
    /// </summary>
    public enum PanelNoHost
    {
        PANEL_NO_HOST_TO_PSTN = 0,
        PANEL_NO_HOST_TO_T4000 = 1,
    }
    
    /// <summary>
    /// Enumeration for the task to be reviewed
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum ReviewTask
    {
        /// <summary>
        /// NONE takes 0, so from BACKGROUND to ROUTER each value sits one above the WdgTask member
        /// with the matching name: PANEL is 9 here and 8 in WdgTask.
        /// </summary>
        REVIEW_TASK_NONE = 0,
        REVIEW_TASK_WDOG = 1,
        REVIEW_TASK_DEBUG = 2,
        REVIEW_TASK_BACKGROUND = 3,
        REVIEW_TASK_EVENT = 4,
        REVIEW_TASK_FWARE_UPDATE = 5,
        REVIEW_TASK_ETHERNET = 6,
        REVIEW_TASK_TCPIP = 7,
        REVIEW_TASK_GSM = 8,
        REVIEW_TASK_PANEL = 9,
        REVIEW_TASK_DTMF = 10,
        REVIEW_TASK_VUART = 11,
        REVIEW_TASK_MULTIPATH = 12,
        REVIEW_TASK_SKYTUNNEL = 13,
        REVIEW_TASK_DAC = 14,
        REVIEW_TASK_SOFTMODEM = 15,
        REVIEW_TASK_UPDOWN = 16,
        REVIEW_TASK_ROUTER = 17,
        /// <summary>
        /// The last entry breaks that pairing: 18 names the T4k expander, while WdgTask's slot one
        /// below, 17, is PANEL2.
        /// </summary>
        REVIEW_TASK_T4K_EXP = 18,
    }
    
    /// <summary>
    /// Enumeration for Review Task t4kx
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum ReviewTaskT4kx
    {
        REVIEW_TASK_T4KX_NONE = 0,
        REVIEW_TASK_T4KX_WDOG = 1,
        REVIEW_TASK_T4KX_DEBUG = 2,
        REVIEW_TASK_T4KX_BACKGROUND = 3,
        REVIEW_TASK_T4KX_EVENT = 4,
        REVIEW_TASK_T4KX_FWARE_UPDATE = 5,
        /// <summary>
        /// Panel is 6 here but 9 in ReviewTask; only the first six values, NONE to FWARE_UPDATE,
        /// agree between the two enums.
        /// </summary>
        REVIEW_TASK_T4KX_PANEL = 6,
        REVIEW_TASK_T4KX_SKYTUNNEL = 7,
    }
    
    /// <summary>
    /// Enumeration for SIM card slot in the 3G/4G module
    /// </summary>
    public enum SimCardSlot
    {
        /// <summary>
        /// NONE takes 0, so SIM1 and SIM2 are 1 and 2, matching MipIndex GSM1 and GSM2 but not
        /// NetworkPath, where the SIM paths are 2 and 3.
        /// </summary>
        SIM_CARD_SLOT_NONE = 0,
        SIM_CARD_SLOT_SIM1 = 1,
        SIM_CARD_SLOT_SIM2 = 2,
    }
    
    /// <summary>
    /// Enumeration for skySuspendReason
    /// </summary>
    public enum SkySuspendReason
    {
        SKY_SUSPEND_REASON_NONE = 0,
        SKY_SUSPEND_REASON_MULTIPATH = 1,
    }
    
    /// <summary>
    /// Telephone numbers
    /// </summary>
    public enum TelNum
    {
        TEL_NUM_PANEL = 0,
    }
    
    /// <summary>
    /// Enumeration for Time source
    /// </summary>
    public enum TimeSource
    {
        TIME_SOURCE_GSM = 0,
        TIME_SOURCE_MULTIPATH = 1,
        TIME_SOURCE_NTP = 2,
    }
    
    /// <summary>
    /// Enumeration for Zone Monitor t4kx
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum ZoneMonitorT4kx
    {
        /// <summary>
        /// NONE at 0 is the value a new or zeroed field of this type holds by default.
        /// </summary>
        ZONE_MONITOR_T4KX_NONE = 0,
        ZONE_MONITOR_T4KX_INSTANT = 1,
        ZONE_MONITOR_T4KX_24HR = 2,
        ZONE_MONITOR_T4KX_SILENT = 3,
    }
}
