/*
 * Declares data shapes only: request messages and status records, plus the enums they use, with no
 * methods or logic. Each status subclass carries a StructInfo KindOfEnum number that equals a
 * member of a status-type enum. The Status subclasses here use 15 to 18, which match StatusType
 * values STATUS_TYPE_GSM_IP to STATUS_TYPE_SUSPEND_STATE. The StatusT4kx subclasses use 0 to 9,
 * which match StatusTypeT4kx, the enum their abstract base names through KindOfType.
 * StructMemberInfo Size sets the declared length of fixed string and array members. CmdT4kxStatus
 * names a status kind by a StatusTypeT4kx value, and CmdT4kxStatusInfo carries a StatusT4kx
 * object.
 */
using System.ComponentModel;
using IR;
using IR.CodeGenHelpers;
using CodeGenHelperAttributes;
using J_COMMAND;
using J_COMMON;
using J_DBASE;
namespace J_COMMAND {
    /// <summary>
    /// KindOfEnum 15 equals StatusType.STATUS_TYPE_GSM_IP. The attribute number, not the class
    /// name, is what lines this class up with that enum member, so both must change together.
    /// </summary>
    [StructInfo(KindOfEnum = 15)]
    public class StatusGsmIp : Status {
        /// <summary>
        /// Uses GsmSimCard, where SIM 1 is value 0 and SIM 2 is value 1.
        /// </summary>
        public GsmSimCard current_sim_card {get; set;}
        public bool link_is_up {get; set;}
        public IpAddress ip_addr {get; set;}
        public IpAddress subnet_mask {get; set;}
        public IpAddress gateway {get; set;}
        public Network network {get; set;}
    }
    /// <summary>
    /// KindOfEnum 16 equals StatusType.STATUS_TYPE_HOST.
    /// </summary>
    [StructInfo(KindOfEnum = 16)]
    public class StatusHost : Status {
        public bool connectedToHost {get; set;}
        public bool connectedToHostSinceReset {get; set;}
        public bool usingAlternateAuthentication {get; set;}
        public bool alternateAuthTriedSim1 {get; set;}
        public bool alternateAuthTriedSim2 {get; set;}
        public bool standardAuthTriedSim1 {get; set;}
        public bool standardAuthTriedSim2 {get; set;}
        /// <summary>
        /// A byte, so the count can only hold 0 to 255.
        /// </summary>
        public byte consecutiveNoHostResets {get; set;}
        public uint ConnectedDuration {get; set;}
        public uint DisconnectedDuration {get; set;}
    }
    /// <summary>
    /// KindOfEnum 17 equals StatusType.STATUS_TYPE_NON_VOLATILE. This is a different class from
    /// StatusT4kxNonVolatile, which is numbered 8 in the StatusTypeT4kx enum.
    /// </summary>
    [StructInfo(KindOfEnum = 17)]
    public class StatusNonVolatile : Status {
        public uint PowerOnCount {get; set;}
        public uint PowerOnTime {get; set;}
        public bool Sim1PinSet {get; set;}
        public bool Sim2PinSet {get; set;}
        public int BatteryCalibrationValue {get; set;}
        public bool DatabaseDefaulted {get; set;}
        public uint DatabaseDefaultedTimestamp {get; set;}
        /// <summary>
        /// Holds a single AuxControl value, whereas the T4kx non-volatile record holds an array of
        /// eight.
        /// </summary>
        public AuxControl Aux1 {get; set;}
        public uint Sim1NetworkId {get; set;}
        public uint Sim2NetworkId {get; set;}
        public Network Sim1Network {get; set;}
        public Network Sim2Network {get; set;}
        public SimCardSlot SingleSimCard {get; set;}
        public bool SingleSimEnabled {get; set;}
    }
    /// <summary>
    /// KindOfEnum 18 equals StatusType.STATUS_TYPE_SUSPEND_STATE, the highest StatusType member.
    /// </summary>
    [StructInfo(KindOfEnum = 18)]
    public class StatusSuspendState : Status {
        /// <summary>
        /// State and Reason come from separate enums, and each uses 0 for its NONE member.
        /// </summary>
        public SuspendState State {get; set;}
        public SuspendReason Reason {get; set;}
        public uint ExpectedDuration {get; set;}
    }
    public class CmdT4kxDbWrite : CommandRequest {
        public DbaseRecordT4kx dbase_record {get; set;}
        /// <summary>
        /// A byte, like the index of CmdT4kxDbRead, so both are limited to 0 to 255.
        /// </summary>
        public byte end_index {get; set;}
        public bool commit_dbase {get; set;}
    }
    public class CmdT4kxDbRead : CommandRequest {
        public DbaseTypeT4kx dbase_type {get; set;}
        public byte index {get; set;}
    }
    /// <summary>
    /// status_type selects one StatusTypeT4kx kind. Its index is a uint, wider than the byte index
    /// used by the database read request.
    /// </summary>
    public class CmdT4kxStatus : CommandRequest {
        public StatusTypeT4kx status_type {get; set;}
        public uint index {get; set;}
    }
    /// <summary>
    /// The declared type is abstract, so the object held here is one of the ten StatusT4kx
    /// subclasses, numbered 0 to 9 by KindOfEnum.
    /// </summary>
    public class CmdT4kxStatusInfo : CommandRequest {
        public StatusT4kx status {get; set;}
    }
    public class CmdT4kxFwareUpdate : CommandRequest {
        public bool use_skytunnel {get; set;}
        /// <summary>
        /// Size 32 sets the declared length of this string member.
        /// </summary>
        [StructMemberInfo(Size = 32)]
        public string skytunnel_file_name {get; set;}
    }
    /// <summary>
    /// aux takes an AuxT4kx value, where 0 is AUX_T4KX_NONE. time_ms is a uint, so its largest
    /// value is 4,294,967,295 ms, about 49.7 days.
    /// </summary>
    public class CmdT4kxAuxControl : CommandRequest {
        public AuxT4kx aux {get; set;}
        public AuxControl aux_control {get; set;}
        public uint time_ms {get; set;}
    }
    /// <summary>
    /// action comes from SysControlT4kx, not SysControl. The two enums number the same-named
    /// actions differently.
    /// </summary>
    public class CmdT4kxSystemControl : CommandRequest {
        public SysControlT4kx action {get; set;}
        public uint parameter {get; set;}
    }
    public class CmdT4kxSetTime : CommandRequest {
        public uint time {get; set;}
    }
    /// <summary>
    /// KindOfType names StatusTypeT4kx as the enum whose values the subclasses' KindOfEnum numbers
    /// refer to. The class is abstract, so only its subclasses can be created.
    /// </summary>
    [StructInfo(KindOfType = typeof(StatusTypeT4kx))]
    [TypeConverter(typeof(SerializableExpandableObjectConverter))]
    public abstract class StatusT4kx {
    }
    /// <summary>
    /// KindOfEnum 0 equals STATUS_TYPE_T4KX_SYSTEM.
    /// </summary>
    [StructInfo(KindOfEnum = 0)]
    public class StatusT4kxSystem : StatusT4kx {
        public SerialNumber serial_number {get; set;}
        public Version firmware_version {get; set;}
        public ModelT4kx model {get; set;}
        public HwareRevisionT4kx hware_revision {get; set;}
        public LoaderTypeT4kx loader_type {get; set;}
        public Version loader_version {get; set;}
    }
    [StructInfo(KindOfEnum = 1)]
    public class StatusT4kxInput : StatusT4kx {
        public Input input {get; set;}
        public InputState state {get; set;}
        /// <summary>
        /// Size 32 sets the declared length of the input name.
        /// </summary>
        [StructMemberInfo(Size = 32)]
        public string name {get; set;}
    }
    [StructInfo(KindOfEnum = 2)]
    public class StatusT4kxSkytunnel : StatusT4kx {
        public bool connected {get; set;}
        public uint connected_duration_sec {get; set;}
    }
    [StructInfo(KindOfEnum = 3)]
    public class StatusT4kxPanel : StatusT4kx {
        public bool connected_serial {get; set;}
        public SerialInterface serial_interface {get; set;}
        public PanelInfo panel_info {get; set;}
    }
    [StructInfo(KindOfEnum = 4)]
    public class StatusT4kxMisc : StatusT4kx {
        public bool connected_host {get; set;}
        public ushort vin_supply_voltage {get; set;}
        public uint status_flags {get; set;}
        /// <summary>
        /// The date and time are carried here as a Size-32 string, whereas CmdT4kxSetTime carries
        /// time as a uint.
        /// </summary>
        [StructMemberInfo(Size = 32)]
        public string date_time {get; set;}
        public uint rtos_total {get; set;}
        public uint rtos_in_use {get; set;}
        public uint rtos_max_used {get; set;}
        public bool dbase_suspect {get; set;}
    }
    /// <summary>
    /// KindOfEnum 5 equals STATUS_TYPE_T4KX_ALL_AUX.
    /// </summary>
    [StructInfo(KindOfEnum = 5)]
    public class StatusT4kxAllAux : StatusT4kx {
        /// <summary>
        /// Both arrays in this class declare Size 8. AuxT4kx has eight numbered members, AUX_T4KX_1
        /// to AUX_T4KX_8, besides NONE.
        /// </summary>
        [StructMemberInfo(Size = 8)]
        public AuxControl[] state {get; set;}
        [StructMemberInfo(Size = 8)]
        public uint[] time_remaining_ms {get; set;}
    }
    /// <summary>
    /// KindOfEnum 6 equals STATUS_TYPE_T4KX_WATCHDOG.
    /// </summary>
    [StructInfo(KindOfEnum = 6)]
    public class StatusT4kxWatchdog : StatusT4kx {
        public bool reset {get; set;}
        public uint current_tick {get; set;}
        /// <summary>
        /// Both arrays in this class declare Size 7, so status and last_pat have the same declared
        /// length.
        /// </summary>
        [StructMemberInfo(Size = 7)]
        public WdgState[] status {get; set;}
        [StructMemberInfo(Size = 7)]
        public uint[] last_pat {get; set;}
    }
    [StructInfo(KindOfEnum = 7)]
    public class StatusT4kxFirmwareUpdate : StatusT4kx {
        public SerialNumber serial_number {get; set;}
        public Version firmware_version_current {get; set;}
        public Version firmware_version_new {get; set;}
        /// <summary>
        /// Held in a byte, so the type itself allows 0 to 255.
        /// </summary>
        public byte percent_complete {get; set;}
        public Result result {get; set;}
    }
    /// <summary>
    /// KindOfEnum 8 equals STATUS_TYPE_T4KX_NON_VOLATILE.
    /// </summary>
    [StructInfo(KindOfEnum = 8)]
    public class StatusT4kxNonVolatile : StatusT4kx {
        public uint PowerOnCount {get; set;}
        public uint PowerOnTime {get; set;}
        public bool DatabaseDefaulted {get; set;}
        /// <summary>
        /// Declared with Size 8, the same as the state array of StatusT4kxAllAux.
        /// </summary>
        [StructMemberInfo(Size = 8)]
        public AuxControl[] AuxState {get; set;}
    }
    /// <summary>
    /// KindOfEnum 9 equals STATUS_TYPE_T4KX_AREA, the highest StatusTypeT4kx member.
    /// </summary>
    [StructInfo(KindOfEnum = 9)]
    public class StatusT4kxArea : StatusT4kx {
        public bool armed {get; set;}
        public bool siren_active {get; set;}
        public bool strobe_active {get; set;}
        public uint strobe_time_ms {get; set;}
        /// <summary>
        /// Declared with Size 8, whereas the Input enum lists twelve zone members.
        /// </summary>
        [StructMemberInfo(Size = 8)]
        public InputState[] zone_state {get; set;}
    }
    public enum GsmUpdateType : int {
        GSM_UPDATE_TYPE_OTA = 0,
        GSM_UPDATE_TYPE_LOCAL = 1
    }
    /// <summary>
    /// StatusType numbering is separate from StatusTypeT4kx. For example, SKYTUNNEL is 5 here but 2
    /// in the T4kx enum, so values cannot be passed between the two as plain ints.
    /// </summary>
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum StatusType : int {
        STATUS_TYPE_SYSTEM = 0,
        STATUS_TYPE_INPUT = 1,
        STATUS_TYPE_GSM = 2,
        STATUS_TYPE_ETHERNET = 3,
        STATUS_TYPE_MULTIPATH = 4,
        STATUS_TYPE_SKYTUNNEL = 5,
        STATUS_TYPE_PANEL = 6,
        STATUS_TYPE_MISC = 7,
        STATUS_TYPE_PING = 8,
        STATUS_TYPE_PATH_TEST = 9,
        STATUS_TYPE_ALL_AUX = 10,
        STATUS_TYPE_SIMULATED_SMS = 11,
        STATUS_TYPE_WATCHDOG = 12,
        STATUS_TYPE_FWARE_UPDATE = 13,
        STATUS_TYPE_ROUTER = 14,
        STATUS_TYPE_GSM_IP = 15,
        STATUS_TYPE_HOST = 16,
        STATUS_TYPE_NON_VOLATILE = 17,
        STATUS_TYPE_SUSPEND_STATE = 18
    }
    /// <summary>
    /// Values 0 to 9 each match exactly one StatusT4kx subclass's KindOfEnum number. A new subclass
    /// needs a new member here with the same number.
    /// </summary>
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum StatusTypeT4kx : int {
        STATUS_TYPE_T4KX_SYSTEM = 0,
        STATUS_TYPE_T4KX_INPUT = 1,
        STATUS_TYPE_T4KX_SKYTUNNEL = 2,
        STATUS_TYPE_T4KX_PANEL = 3,
        STATUS_TYPE_T4KX_MISC = 4,
        STATUS_TYPE_T4KX_ALL_AUX = 5,
        STATUS_TYPE_T4KX_WATCHDOG = 6,
        STATUS_TYPE_T4KX_FWARE_UPDATE = 7,
        STATUS_TYPE_T4KX_NON_VOLATILE = 8,
        STATUS_TYPE_T4KX_AREA = 9
    }
    public enum SuspendReason : int {
        SUSPEND_REASON_NONE = 0,
        SUSPEND_REASON_GSM_FIRMWARE_UPDATE = 1
    }
    public enum SuspendState : int {
        SUSPEND_STATE_NONE = 0,
        SUSPEND_STATE_TEMPORARILY_SUSPENDED = 1,
        SUSPEND_STATE_PERMANENTLY_SUSPENDED = 2
    }
    /// <summary>
    /// DBASE_COMMIT is 8 here but 6 in SysControlT4kx, and TEST_REPORT is 6 here but 4 there.
    /// Casting between the two enums by number therefore picks the wrong action.
    /// </summary>
    public enum SysControl : int {
        SYS_CONTROL_WATCHDOG_RESET = 0,
        SYS_CONTROL_RESET_COUNTS = 1,
        SYS_CONTROL_RESTART_INTERFACE = 2,
        SYS_CONTROL_DBASE_DEFAULT = 3,
        SYS_CONTROL_TRIGGER_MIP_GPRS_COMMS = 4,
        SYS_CONTROL_SHUTDOWN_MIP_GPRS_COMMS = 5,
        SYS_CONTROL_TEST_REPORT = 6,
        SYS_CONTROL_RESET_INPUTS = 7,
        SYS_CONTROL_DBASE_COMMIT = 8,
        SYS_CONTROL_TRIGGER_SKYTUNNEL_COMMS = 9,
        SYS_CONTROL_UNTRIGGER_SKYTUNNEL_COMMS = 10,
        SYS_CONTROL_DISCONNECT_SKYTUNNEL_COMMS = 11,
        SYS_CONTROL_CLEAR_ALTERNATE_GSM_AUTH = 12,
        SYS_CONTROL_RESET_MIP_STATE = 13,
        SYS_CONTROL_CLEAR_AREA_CACHE = 14,
        SYS_CONTROL_CLEAR_ALARM_SEQUENCE = 15,
        SYS_CONTROL_TRIGGER_SERIAL_PASSTHROUGH = 16,
        SYS_CONTROL_UNTRIGGER_SERIAL_PASSTHROUGH = 17,
        SYS_CONTROL_TRIGGER_UPDOWN_PASSTHROUGH = 18,
        SYS_CONTROL_SHUTDOWN_COMMS_PATHS = 19,
        SYS_CONTROL_REINSTATE_COMMS_PATHS = 20,
        SYS_CONTROL_CLEAR_SYSTEM_PASSWORD = 21,
        SYS_CONTROL_CLEAR_SINGLE_SIM_INFO = 22
    }
    /// <summary>
    /// ARM (9) and DISARM (10) have no counterpart in SysControl, which ends at 22 with
    /// CLEAR_SINGLE_SIM_INFO.
    /// </summary>
    public enum SysControlT4kx : int {
        SYS_CONTROL_T4KX_WATCHDOG_RESET = 0,
        SYS_CONTROL_T4KX_RESET_COUNTS = 1,
        SYS_CONTROL_T4KX_RESTART_INTERFACE = 2,
        SYS_CONTROL_T4KX_DBASE_DEFAULT = 3,
        SYS_CONTROL_T4KX_TEST_REPORT = 4,
        SYS_CONTROL_T4KX_RESET_INPUTS = 5,
        SYS_CONTROL_T4KX_DBASE_COMMIT = 6,
        SYS_CONTROL_T4KX_CLEAR_AREA_CACHE = 7,
        SYS_CONTROL_T4KX_CLEAR_ALARM_SEQUENCE = 8,
        SYS_CONTROL_T4KX_ARM = 9,
        SYS_CONTROL_T4KX_DISARM = 10
    }
}
namespace J_COMMON {
    /// <summary>
    /// Each member carries a Description text, "Successful" for 0 and other texts for the failure
    /// results 1 to 4. The text is set apart from the member name and numeric value.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum AlarmResult : int {
        [Description("Successful")]
        ALARM_RESULT_ACK_OK = 0,
        [Description("Fault")]
        ALARM_RESULT_NOT_OK = 1,
        [Description("Unlicensed")]
        ALARM_RESULT_UNLICENSED = 2,
        [Description("No receiver")]
        ALARM_RESULT_NO_RECEIVER = 3,
        [Description("Denied")]
        ALARM_RESULT_DENIED = 4
    }
    public enum AlarmSource : int {
        ALARM_SOURCE_NONE = 0,
        ALARM_SOURCE_ONBOARD = 1,
        ALARM_SOURCE_PANEL = 2,
        ALARM_SOURCE_SERIAL = 3,
        ALARM_SOURCE_IP = 4
    }
    public enum AlarmType : int {
        ALARM_TYPE_EVENT = 0,
        ALARM_TYPE_RESPONSE = 1
    }
    /// <summary>
    /// These members are not bit flags. ALLOWED_ACCESS_TECHNOLOGY_2G_3G is 2, while OR-ing 2G (1)
    /// with 3G (3) gives 3, which is 3G alone. Each combination is its own value.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum AllowedAccessTechnology : int {
        ALLOWED_ACCESS_TECHNOLOGY_UNKNOWN = 0,
        ALLOWED_ACCESS_TECHNOLOGY_2G = 1,
        ALLOWED_ACCESS_TECHNOLOGY_2G_3G = 2,
        ALLOWED_ACCESS_TECHNOLOGY_3G = 3,
        ALLOWED_ACCESS_TECHNOLOGY_4G = 4,
        ALLOWED_ACCESS_TECHNOLOGY_3G_4G = 5
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum ArmStateT4kx : int {
        ARM_STATE_T4KX_NONE = 0,
        ARM_STATE_T4KX_ARMED = 1,
        ARM_STATE_T4KX_DISARMED = 2
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum ArmTypeT4kx : int {
        ARM_TYPE_T4KX_NONE = 0,
        ARM_TYPE_T4KX_AWAY = 1,
        ARM_TYPE_T4KX_STAY = 2
    }
    /// <summary>
    /// Has three numbered outputs after NONE, while AuxT4kx has eight.
    /// </summary>
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum Aux : int {
        AUX_NONE = 0,
        AUX_1 = 1,
        AUX_2 = 2,
        AUX_3 = 3
    }
    /// <summary>
    /// Has no NONE member; 0 means AUX_CONTROL_OFF.
    /// </summary>
    public enum AuxControl : int {
        AUX_CONTROL_OFF = 0,
        AUX_CONTROL_ON = 1,
        AUX_CONTROL_TIMED_ON = 2,
        AUX_CONTROL_TOGGLE = 3
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum AuxT4kx : int {
        AUX_T4KX_NONE = 0,
        AUX_T4KX_1 = 1,
        AUX_T4KX_2 = 2,
        AUX_T4KX_3 = 3,
        AUX_T4KX_4 = 4,
        AUX_T4KX_5 = 5,
        AUX_T4KX_6 = 6,
        AUX_T4KX_7 = 7,
        AUX_T4KX_8 = 8
    }
    /// <summary>
    /// Values do not follow speed order. 115200 is 8, then 600 is 9 and 230400 is 10, so comparing
    /// values does not rank baud rates.
    /// </summary>
    public enum BaudRate : int {
        BAUD_RATE_300 = 0,
        BAUD_RATE_1200 = 1,
        BAUD_RATE_2400 = 2,
        BAUD_RATE_4800 = 3,
        BAUD_RATE_9600 = 4,
        BAUD_RATE_19200 = 5,
        BAUD_RATE_38400 = 6,
        BAUD_RATE_57600 = 7,
        BAUD_RATE_115200 = 8,
        BAUD_RATE_600 = 9,
        BAUD_RATE_230400 = 10,
        BAUD_RATE_460800 = 11,
        BAUD_RATE_921600 = 12
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum CommsPath : int {
        COMMS_PATH_NONE = 0,
        COMMS_PATH_ETHERNET = 1,
        COMMS_PATH_GSM = 2,
        COMMS_PATH_SERIAL = 3
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum Country : int {
        [Description("Australia")]
        COUNTRY_AUSTRALIA = 0,
        [Description("New Zealand")]
        COUNTRY_NEW_ZEALAND = 1
    }
    /// <summary>
    /// The value is not the bit count and runs in reverse: DATA_BITS_8 is 0 and DATA_BITS_5 is 3.
    /// </summary>
    public enum DataBits : int {
        DATA_BITS_8 = 0,
        DATA_BITS_7 = 1,
        DATA_BITS_6 = 2,
        DATA_BITS_5 = 3
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum DbaseDefault : int {
        DBASE_DEFAULT_PRODUCTION = 0,
        DBASE_DEFAULT_RELEASE = 1
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum DbaseDefaultT4kx : int {
        DBASE_DEFAULT_T4KX_PRODUCTION = 0,
        DBASE_DEFAULT_T4KX_RELEASE = 1
    }
    /// <summary>
    /// The names count from 1 but the values count from 0, so DESTINATION_3 is 2.
    /// </summary>
    public enum Destination : int {
        DESTINATION_1 = 0,
        DESTINATION_2 = 1,
        DESTINATION_3 = 2,
        DESTINATION_4 = 3
    }
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum DosAggression : int {
        DOS_AGGRESSION_LOW = 0,
        DOS_AGGRESSION_HIGH = 1
    }
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum GprsState : int {
        [Description("Idle")]
        GPRS_STATE_IDLE = 0,
        [Description("Disconnecting")]
        GPRS_STATE_DISCONNECTING = 1,
        [Description("Triggered")]
        GPRS_STATE_TRIGGERED = 2,
        [Description("Active")]
        GPRS_STATE_ACTIVE = 3,
        [Description("Online")]
        GPRS_STATE_ONLINE = 4
    }
    /// <summary>
    /// 0 is the Unknown model. The Description texts repeat the model part of each member name.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum GsmModel : int {
        [Description("Unknown")]
        GSM_MODEL_UNKNOWN = 0,
        [Description("ELS61")]
        GSM_MODEL_ELS61 = 1,
        [Description("EHS6")]
        GSM_MODEL_EHS6 = 2,
        [Description("BG96")]
        GSM_MODEL_BG96 = 3,
        [Description("BG95")]
        GSM_MODEL_BG95 = 4,
        [Description("EG91")]
        GSM_MODEL_EG91 = 5
    }
    /// <summary>
    /// SIM 1 is 0 and SIM 2 is 1, while fields elsewhere, such as Sim1PinSet, use the 1-based
    /// names.
    /// </summary>
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum GsmSimCard : int {
        GSM_SIM_CARD_1 = 0,
        GSM_SIM_CARD_2 = 1
    }
    /// <summary>
    /// Each member carries a Description text, for example 8 reads "Ready" and 9 reads "Firmware
    /// Upgrade".
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum GsmState : int {
        [Description("Not allowed")]
        GSM_STATE_MODEM_NOT_ALLOWED = 0,
        [Description("Shutdown")]
        GSM_STATE_SHUTDOWN = 1,
        [Description("Power off")]
        GSM_STATE_POWER_OFF = 2,
        [Description("Power on")]
        GSM_STATE_POWER_ON = 3,
        [Description("Activate")]
        GSM_STATE_ACTIVATE = 4,
        [Description("Initialising")]
        GSM_STATE_INIT = 5,
        [Description("Configuring SIM")]
        GSM_STATE_SIM_CARD_CONFIG = 6,
        [Description("Configuring")]
        GSM_STATE_CONFIG = 7,
        [Description("Ready")]
        GSM_STATE_READY = 8,
        [Description("Firmware Upgrade")]
        GSM_STATE_FIRMWARE_UPGRADE = 9
    }
    /// <summary>
    /// Values are not grouped by product line. For example, Lite Rev_xB is 9, Ultralite Rev_xA is
    /// 10, Lite Rev_A is 12 and T4000 Rev_I is 15, so sorting by value interleaves the lines. The
    /// Description text, not the member name, gives the product label.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum HwareRevision : int {
        [Description("Proto Rev_xC")]
        HWARE_REVISION_PROTO_XC = 0,
        [Description("T4000 Rev_xA")]
        HWARE_REVISION_MINI_XA = 1,
        [Description("T4000 Rev_A")]
        HWARE_REVISION_MINI_A = 2,
        [Description("T4000 Rev_C")]
        HWARE_REVISION_MINI_C = 3,
        [Description("T4000 Rev_D")]
        HWARE_REVISION_MINI_D = 4,
        [Description("T4000 Rev_F")]
        HWARE_REVISION_MINI_F = 5,
        [Description("T4000 Rev_G")]
        HWARE_REVISION_MINI_G = 6,
        [Description("T4000 Rev_H")]
        HWARE_REVISION_MINI_H = 7,
        [Description("Lite Rev_xA")]
        HWARE_REVISION_TINY_XA = 8,
        [Description("Lite Rev_xB")]
        HWARE_REVISION_TINY_XB = 9,
        [Description("Ultralite Rev_xA")]
        HWARE_REVISION_CLASS2_XA = 10,
        [Description("Ultralite Rev_A")]
        HWARE_REVISION_CLASS2_A = 11,
        [Description("Lite Rev_A")]
        HWARE_REVISION_TINY_A = 12,
        [Description("Ultralite Rev_B")]
        HWARE_REVISION_CLASS2_B = 13,
        [Description("Lite Rev_B")]
        HWARE_REVISION_TINY_B = 14,
        [Description("T4000 Rev_I")]
        HWARE_REVISION_MINI_I = 15
    }
    /// <summary>
    /// Each member's Description text starts with "T4k Exp" and ends with its revision.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum HwareRevisionT4kx : int {
        [Description("T4k Exp Rev_xA")]
        HWARE_REVISION_T4KX_EXP_XA = 0,
        [Description("T4k Exp Rev_xB")]
        HWARE_REVISION_T4KX_EXP_XB = 1,
        [Description("T4k Exp Rev_A")]
        HWARE_REVISION_T4KX_EXP_A = 2,
        [Description("T4k Exp Rev_B")]
        HWARE_REVISION_T4K_EXP_B = 3
    }
    /// <summary>
    /// Zone members are zero-based: INPUT_ZONE1 is 0 and INPUT_ZONE12 is 11. The spare members'
    /// names run one ahead of their values, so INPUT_SPARE_46 is 45.
    /// </summary>
    [EnumExtras(IncludeMaxValPlusOne = true)]
    public enum Input : int {
        INPUT_ZONE1 = 0,
        INPUT_ZONE2 = 1,
        INPUT_ZONE3 = 2,
        INPUT_ZONE4 = 3,
        INPUT_ZONE5 = 4,
        INPUT_ZONE6 = 5,
        INPUT_ZONE7 = 6,
        INPUT_ZONE8 = 7,
        INPUT_ZONE9 = 8,
        INPUT_ZONE10 = 9,
        INPUT_ZONE11 = 10,
        INPUT_ZONE12 = 11,
        INPUT_RESET = 12,
        INPUT_PROG_CHG = 13,
        INPUT_PANIC = 14,
        INPUT_LOW_BAT = 15,
        INPUT_BATT_TEST = 16,
        INPUT_LOW_AC = 17,
        INPUT_TEST = 18,
        INPUT_LOST_ALARMS = 19,
        INPUT_ARMED = 20,
        INPUT_PANEL_CONN = 21,
        INPUT_RF_HWARE = 22,
        INPUT_RF_REG = 23,
        INPUT_RF_LOW_SIG = 24,
        INPUT_MIP_PROBLEMS = 25,
        INPUT_GPRS_REG = 26,
        INPUT_PSTN_LINE = 27,
        INPUT_PSTN_LINK = 28,
        INPUT_PSTN_PROBLEMS = 29,
        INPUT_NET_HWARE = 30,
        INPUT_HOST_ONLINE = 31,
        INPUT_SKY_PROBLEMS = 32,
        INPUT_EXT_HWARE = 33,
        INPUT_PANEL_ONLINE = 34,
        INPUT_EXT_PROBLEMS = 35,
        INPUT_PANEL_SUBSTITUTION = 36,
        INPUT_KEYPAD_TAMPER = 37,
        INPUT_EVENT_REJECTED = 38,
        INPUT_KEYPAD2_TAMPER = 39,
        INPUT_SIM1_DATA_LIMIT = 40,
        INPUT_SIM2_DATA_LIMIT = 41,
        INPUT_PANEL2_ONLINE = 42,
        INPUT_GSM_COMMS = 43,
        INPUT_ENET_COMMS = 44,
        INPUT_SPARE_46 = 45,
        INPUT_SPARE_47 = 46,
        INPUT_SPARE_48 = 47
    }
    /// <summary>
    /// Restore is 0 and Assert is 1. Unlike the other enums here, the member names have no prefix.
    /// </summary>
    public enum InputAction : int {
        Restore = 0,
        Assert = 1
    }
}
