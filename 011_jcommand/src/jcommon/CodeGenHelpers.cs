/*
 * Declares the shared enumerations for error results, network and SIM selection, modem state,
 * alarm inputs and reports, panel and serial interfaces, and the watchdog and receiver state
 * machines, split between the jcommon and jmonitoring_database namespaces. Description attributes
 * attach display text to members, and the TypeConverter attribute names the converter that
 * TypeDescriptor hands out for that enum. A member with no explicit value takes the previous value
 * plus one, starting at zero, so each member's number depends on its position. Several enums reuse
 * member names with different numbers, so casting between enum types changes meaning.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using IR.CodeGenHelpers;
using System.Diagnostics;

namespace jcommon {
/// <summary>
/// Success is zero, so default(ErrResult) reads as success. Each later member counts up by one,
/// giving ErrFatal 31 and ErrInsufficientData 37, and inserting a member anywhere shifts every
/// later number.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum ErrResult {
    [Description("Success")]Success,
    [Description("Busy")]ErrBusy,
    [Description("Offline")]ErrOffline,
    [Description("No semaphore")]ErrNoSemaphore,
    [Description("Unknown command")]ErrUnknCmnd,
    [Description("Invalid param")]ErrInvParam,
    [Description("No file")]ErrNoFile,
    [Description("Timeout")]ErrTimeOut,
    [Description("Checksum error")]ErrChecksum,
    [Description("Not empty")]ErrNotEmpty,
    [Description("Aborted")]ErrAborted,
    [Description("Too big")]ErrTooBig,
    [Description("IAP base")]ErrIapBase,
    [Description("Not found")]ErrNotFound,
    [Description("No space")]ErrNoSpace,
    [Description("Not initialised")]ErrNotInitialised,
    [Description("Denied")]ErrDenied,
    [Description("Framing error")]ErrFraming,
    [Description("No Data")]ErrNoData,
    [Description("Illegal")]ErrIllegal,
    [Description("Data type invalid")]ErrDataType,
    [Description("Data size wrong")]ErrDataSize,
    [Description("Unknown")]ErrUnknown,
    [Description("Incomplete")]ErrIncomplete,
    [Description("Buffer full")]ErrBuffFull,
    [Description("Buffer empty")]ErrBuffEmpty,
    [Description("Data out of range")]ErrDataOutOfRange,
    [Description("Pending")]ErrPending,
    [Description("Data value wrong")]ErrDataValue,
    [Description("Unavailable")]ErrUnavailable,
    [Description("Wrong index")]ErrWrongIndex,
    [Description("Error")]ErrFatal,
    /// <summary>
    /// The four Info members sit between ErrFatal and the two LTE errors, so a range test such as
    /// value &gt; ErrFatal would also catch ErrInvalidLTERoute (36) and ErrInsufficientData (37).
    /// </summary>
    [Description("Display help")]InfoDispHelp,
    [Description("Display settings")]InfoDispSetting,
    [Description("Initialising")]InfoInitialising,
    [Description("Waiting")]InfoWaiting, 
    [Description("Disabled LTE routing")]ErrInvalidLTERoute,
    [Description("Insufficient LTE data")]ErrInsufficientData,
}
}

namespace jmonitoring_database{
/// <summary>
/// The 26 members are numbered 0 to 25 in declaration order, from MipConnectionConfig 0 to WifiPath
/// 25.
/// </summary>
public enum DbaseType {
    MipConnectionConfig,
    MipCommsConfig,
    MipEncryption,
    Mip,
    SkyPath,
    Skytunnel,
    Cloud,
    GprsNetworkConn,
    Gprs,
    Reporting,
    Interface,
    InputConfig,
    PabxPstn,
    GsmSim,
    Gsm,
    EolConfig,
    Time,
    TestReport,
    UploadDownload,
    Review,
    MiscOptions,
    SystemConfig,
    FirmwareUpdate,
    Router,
    EthernetPath,
    WifiPath,
}
}

namespace jcommon {
/// <summary>
/// Unknown is zero and is the default value; the last member, VodafoneM2mVpn, is 10.
/// </summary>
public enum Network {
    Unknown,
    PublicInternet,
    TelstraAuVpn,
    OptusAuVpn,
    VodafoneNzVpn,
    WeldavelVpn,
    EuropeWlVpn,
    SparkNzVpn,
    OptusAuM2mVpn,
    TelstraAuM2mVpn,
    VodafoneM2mVpn,
}
}

namespace jcommon {
/// <summary>
/// Values are explicit and sparse. Casting an unlisted integer yields a value with no named member
/// and no Description, and Unknown = 0 is what default() gives.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum NetworkOperatorId {
    [Description("Unknown")]
    Unknown = 0,
    [Description("Telstra AU")]
    TelstraAu = 50501,
    [Description("Optus AU")]
    OptusAu = 50502,
    [Description("Vodafone AU")]
    VodafoneAu = 50503,
    [Description("Vodafone NZ")]
    VodafoneNz = 53001,
    [Description("Spark NZ")]
    SparkNz = 53005,
    [Description("Vodafone Global")]
    VodafoneGlobal = 99001,
}
}

namespace jcommon {
public enum NetworkPath {
    None,
    Ethernet,
    GsmSim1,
    GsmSim2,
    WiFi,
}
}

namespace jcommon {
/// <summary>
/// An identifier cannot begin with a digit, hence the leading underscores. Unlike its neighbours
/// these members carry no Description, and _4g is 3.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum PreferredAccessTechnology {
    Unknown,
    _2g,
    _3g,
    _4g,
}
}

namespace jcommon {
/// <summary>
/// Numbered NotAllowed 0 through Ready 7. The display text of Identify and Config differs from the
/// member names ("Identifying", "Configuring").
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum GsmState {
    [Description("Not allowed")]
    NotAllowed,
    [Description("Power off")]
    PowerOff,
    [Description("Power on")]
    PowerOn,
    [Description("Setup PDP Context")]
    SetupPdpContext,
    [Description("Enable")]
    Enable,
    [Description("Identifying")]
    Identify,
    [Description("Configuring")]
    Config,
    [Description("Ready")]
    Ready,
}
}

namespace jcommon {
/// <summary>
/// Unknown is zero, so an unset SimState reads as Unknown rather than Ready.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum SimState {
    [Description("Unknown")]
    Unknown,
    [Description("Ready")]
    Ready,
    [Description("SIM PIN")]
    SimPin,
    [Description("SIM PUK")]
    SimPuk,
    [Description("Other")]
    Other,
}
}

namespace jcommon {
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum GsmModel {
    [Description("Unknown")]
    Unknown,
    [Description("EC25-AU")]
    Ec25Au,
}
}

namespace jcommon {
/// <summary>
/// Each named value is a distinct single bit, so values combine by bitwise OR. For example,
/// Standard | Nab gives 9, which matches no single member. None = 0 has no Description.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum LoaderType {
    None = 0,
    [Description("Standard")]
    Standard = 1,
    [Description("WELDAVEL")]
    Weldavel = 2,
    [Description("Public SIM cards")]
    PublicSimCard = 4,
    [Description("NAB")]
    Nab = 8,
    [Description("Spark NZ")]
    SparkNz = 16,
    [Description("Europe Wireless Logic")]
    EuropeWl = 32,
    /// <summary>
    /// 1 &lt;&lt; 30 is 1073741824, the highest bit below the int sign bit. This leaves bits 64 up
    /// to 1 &lt;&lt; 29 free for further loaders without producing a negative value.
    /// </summary>
    Max = 1 << 30,
}
}

namespace jcommon {
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum HwareRevision {
    [Description("Unknown")]
    Unknown,
    [Description("T4000 Pro (Rev: A)")]
    T4000ProA,
    [Description("T4000 Pro (Rev: B)")]
    T4000ProB,
    [Description("T4000 Pro (Rev: C)")]
    T4000ProC,
}
}

namespace jcommon {
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum GprsState {
    [Description("Idle")]
    Idle,
    [Description("Triggered")]
    Triggered,
    [Description("Online")]
    Online,
}
}

namespace jcommon {
/// <summary>
/// Values run Watchdog 0 through Panel2 17, and Vuart is 10.
/// </summary>
public enum WdgTask {
    Watchdog,	/* must be zeroth! */
    Console,
    Background,
    Eventmgr,
    Fware,
    Ethernet,
    Tcpip,
    Gsm,
    Panel,
    Dtmf,
    Vuart,	/* must be followed by up to 8 vuart tasks */
    Multipath,
    Skytunnel,
    Dac,		/* Data Acquisition Card - RP6 */
    Softmodem,	/* Modem - RP6 */
    Updown,		/* Software Upgrade (Up/Down-load) */
    Router,
    Panel2,
}
}

namespace jcommon {
/// <summary>
/// AppError1 to AppError9 take values 7 to 15.
/// </summary>
public enum WdgState {
    Unknown,        /* Shouldn't happen - internal error */
    Alive,          /* normal, task registered */
    Asleep,         /* task has gone to sleep */
    AsleepTooLong,  /* Task has been asleep for too long */
    Error,          /* normal, task has reqquested system reload */
    Blocked,	/* normal, task is not checking in for a while (dodgy maybe) */
    Unresponsive,	/* normal, not even timeouts happening (dead code maybe) */
    AppError1,
    AppError2,
    AppError3,
    AppError4,
    AppError5,
    AppError6,
    AppError7,
    AppError8,
    AppError9,
}
}

namespace jcommon {
/// <summary>
/// Zone n has value n - 1, so Zone12 is 11 and Reset follows at 12. SystemFault is 48, the last of
/// 49 members.
/// </summary>
[CodeGenHelperAttributes.EnumExtras(IncludeMaxValPlusOne = true)]
public enum Input {
    Zone1,			/*!< Zone 1													*/
    Zone2,			/*!< Zone 2 												*/
    Zone3,				/*!< Zone 3 												*/
    Zone4,				/*!< Zone 4 												*/
    Zone5,				/*!< Zone 5 												*/
    Zone6,				/*!< Zone 6 												*/
    Zone7,				/*!< Zone 7 												*/
    Zone8,				/*!< Zone 8 												*/
    Zone9,				/*!< Zone 9 												*/
    Zone10,			/*!< Zone 10 												*/
    Zone11,			/*!< Zone 11 												*/
    Zone12,			/*!< Zone 12 												*/
    Reset,			/*!< Reset 													*/
    ProgChg,			/*!< Programming change 									*/
    Panic,			/*!< Holdup/panic/duress alarm								*/
    LowBat,			/*!< Low battery											*/
    BattTest,			/*!< Battery test fail										*/
    LowAc,			/*!< AC loss												*/
    Test,				/*!< Communicator test										*/
    LostAlarms,		/*!< Lost alarms											*/
    Armed,			/*!< Area armed, irrespective of method						*/
    PanelConn,		/*!< Communication with the panel							*/
    RfHware,
    RfReg,
    RfLowSig,
    MipProblems,		/*!< Continuing problem with the MIP (panel clone)			*/
    GprsReg,			/*!< Connected to cellular telephony network				*/
    PstnLine,			/*!< Communication with the panel - PSTN line state			*/
    PstnLink,			/*!< Communication with the panel - PSTN link*/
    PstnProblems,		/*!< Discountinuos problems with the PSTN					*/
    NetHware,			/*!< Network hardware failure								*/
    HostOnline,		/*!< Connected to the monitoring centre						*/
    SkyProblems,		/*!< Discountinuos problems with the internet				*/
    ExtHware,			
    PanelOnline,		/*!< Communication with the PANEL							*/
    ExtProblems,		/*!< External environment problems detected	(PABX)			*/
    PanelSubstitution,/*!< Substitution is taking the place of the panel			*/
    KeypadTamper,		/*!< Keypad tamper detected									*/
    EventRejected,		/*!< Event rejected											*/
    Keypad2Tamper,	/*!< Keypad 2 tamper detected								*/
    Sim1DataLimit,	/*!< GSM data limit reached (SIM A)							*/
    Sim2DataLimit,	/*!< GSM data limit reached (SIM B)							*/
    Panel2Online,		/*!< Communication with the panel (Panel 2)					*/
    GsmComms,			/*!< Tamper 4000 GSM communications							*/
    EnetComms,		/*!< Tamper 4000 Ethernet communications					*/
    WifiComms,		/*!< Tamper 4000 Wi-Fi communications						*/
    DosAttack,		/*!< Reserved - DO NOT USE - Used to indicate port scan detection						*/
    PanelOnlineIp,	/*!< Connected to panel over IP								*/
    SystemFault,		/*!< System fault													*/
}
}

namespace jcommon {
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum ReportFormat {
    [Description("ContactID")]ContactId,
    [Description("IRfast")]Irfast,
}
}

namespace jcommon {
/// <summary>
/// The fourteen members run from General 0 to OpenClose 13.
/// </summary>
[CodeGenHelperAttributes.EnumExtras(IncludeMaxValPlusOne = true)]
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum ReportType {
    [Description("General")]General,
    [Description("Burglary")]Burglary,
    [Description("Fire")]Fire,
    [Description("Holdup")]Holdup,
    [Description("Medical")]Medical,
    [Description("Panic")]Panic,
    [Description("Emergency")]Emergency,
    [Description("Gas")]Gas,
    [Description("Heat")]Heat,
    [Description("Sprinkler")]Sprinkler,
    [Description("Tamper")]Tamper,
    [Description("Water")]Water,
    [Description("Freezer")]Freezer,
    [Description("Open/Close")]OpenClose,
}
}

namespace jcommon {
/// <summary>
/// The seventeen members run from Sealed 0 to Isolate 16.
/// </summary>
[CodeGenHelperAttributes.EnumExtras(IncludeMaxValPlusOne = true)]
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum InputState {
    [Description("Sealed")]Sealed,
    [Description("Alarm")]Alarm,
    [Description("Mask")]Mask,
    [Description("Orient")]Orient,
    [Description("Fault")]Fault,
    [Description("Range")]Range,
    [Description("Tamper low")]TamperLow,
    [Description("Tamper high")]TamperHigh,
    [Description("Tamper")]Tamper,
    [Description("ZST fail")]ZstFail,
    [Description("Low battery")]LowBatt,
    [Description("Crypt fail")]CryptFail,
    [Description("Poll fail")]PollFail,
    [Description("Spare12")]Spare12,
    [Description("Soaking")]Soaking,
    [Description("Soak fail")]SoakFail,
    [Description("Isolate")]Isolate,
}
}

namespace jcommon {
/// <summary>
/// Counts from zero with no None member: Ethernet is 0 and WiFi is 3. In NetworkPath, None takes
/// zero, so Ethernet is 1 and WiFi is 4.
/// </summary>
public enum MipIndex {
    Ethernet,
    Gsm1,
    Gsm2,
    WiFi,
}
}

namespace jcommon {
/// <summary>
/// None through HostComms take 0 to 7. RejectAllEvents jumps to 255, the largest value a byte
/// holds, leaving 8 to 254 unused.
/// </summary>
public enum RequiredPath {
    None,
    Ethernet,
    EthernetComms,
    Gsm,
    GsmComms,
    MultipathComms,
    SkytunnelComms,
    HostComms,
    /** Disable event reporting */
    RejectAllEvents = 255,
}
}

namespace jmonitoring_database {
/// <summary>
/// None is zero and CsvIp is 6.
/// </summary>
public enum InterfaceType {
    None,
    DiallerCapture,
    GsmCommsTask,
    Ademco685,
    Challenger,
    Paradox,
    CsvIp
}
}

namespace jcommon {
/// <summary>
/// A is 0 and B is 1; A is the default.
/// </summary>
public enum ModemChannel {
    A,
    B,
}
}

namespace jcommon {
public enum ModemComms {
    V21,
    V22,
    BELL103,
}
}

namespace jcommon {
public enum ModemDuplex {
    Full,
    Half,
}
}

namespace jcommon {
/// <summary>
/// Rs232 and Ttl are 0 and 1 here, as in SerialInterface. Dialler sits before Port0, though, so
/// Port0 is 3 here but 2 in SerialInterface.
/// </summary>
public enum Resource {
    Rs232,
    Ttl,
    Dialler,
    Port0,
    GsmAtCommand,
}
}

namespace jcommon {
public enum SerialInterface {
    Rs232,
    Ttl,
    Port0,
}
}

namespace jcommon {
/// <summary>
/// None reserves zero, so Sim1 is 1 and Sim2 is 2. GsmSimCard counts from zero, so a slot equals
/// its card plus one: SimCard2 (1) corresponds to Sim2 (2).
/// </summary>
public enum SimCardSlot {
    None,
    Sim1,
    Sim2,
}
}

namespace jmonitoring_database {
/// <summary>
/// Values run None 0 to PanelEmulation 16. Watchdog is 1 here but 0 in WdgTask, because None
/// occupies zero.
/// </summary>
public enum ReviewTask {
    None,	/* Leave at zero */
    Watchdog,
    Debug,
    Background,
    Event,
    FwareUpdate,
    Cloud,
    Gsm,
    Panel,
    Multipath,
    Skytunnel,
    Updown,
    Review,	/* Internal task */
    Main,
    RouterAdmin,
    RestApi,
    PanelEmulation,
}
}

namespace jcommon {
/// <summary>
/// Explicit zero-based values pin the two cards regardless of member order.
/// </summary>
public enum GsmSimCard {
    /* Sim A */
    SimCard1 = 0,
    /* Sim B */
    SimCard2 = 1,
}
}

namespace jcommon {
/// <summary>
/// Blank lines and comments do not affect numbering: NvRamDefaulted is 3 and RxUartOverflow is 5.
/// </summary>
public enum StatusFlag {
    /* SPI Flash */
    SflashWriteOvertime,
    SflashEraseOvertime,
    SflashDeviceUnknown,

    /* Database and parameters */
    NvRamDefaulted,
    DatabaseDefaulted,
    RxUartOverflow,
}
}

namespace jcommon {
/// <summary>
/// Idle is zero and Finished is 3. The display text for Init is "Initialising".
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum PathTestState {
    [Description("Idle")]Idle,
    [Description("Initialising")]Init,
    [Description("Running")]Running,
    [Description("Finished")]Finished
}
}

namespace jmonitoring_database {
public enum RouteCheckType {
    Ping,
    Tcp,
}
}

namespace jcommon {
/// <summary>
/// Explicit values fix Tcp at 0 and Udp at 1 even if members are reordered.
/// </summary>
public enum IpifType {
    Tcp = 0,
    Udp = 1,
}
}

namespace jcommon {
/// <summary>
/// Only Generic is given a value; the rest continue from it, so Concept3k is 1 and Paradox is 9.
/// </summary>
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum PanelModel {
    [Description("Generic")]Generic = 0,
    [Description("Concept 3000")]Concept3k,
    [Description("Concept 2000")]Concept2k,
    [Description("Tecom Challenger")]TecomChallenger,
    [Description("Solution 16")]Solution16,
    [Description("DSC")]Dsc,
    [Description("Integriti")]Integriti,
    [Description("Inception")]Inception,
    [Description("T4k Expander")]T4kExpander,
    [Description("Paradox")]Paradox,
}
}

namespace jcommon {
/// <summary>
/// None is pinned to zero, so Dialer is 1, Serial 2 and Ip 3.
/// </summary>
public enum PanelInterfaceMode {
    None = 0,
    Dialer,
    Serial,
    Ip,
}
}

namespace jcommon {
public enum StopBits {
    Bits1,
    Bits2,
}
}

namespace jcommon {
/// <summary>
/// None is zero and is the default, with Skytunnel 1 and Multipath 2.
/// </summary>
public enum Path {
    None = 0,
    Skytunnel,
    Multipath,
}
}

namespace jcommon {
/// <summary>
/// None is zero, so an unset Parity means no parity.
/// </summary>
public enum Parity {
    None,
    Odd,
    Even,
}
}

namespace jcommon {
/// <summary>
/// Values run Idle 0 to ResetState 12, and AnswerCall is 10.
/// </summary>
public enum ReceiverState {
    Idle = 0,
    OutputtingDialTone,
    NoDialledDigits,
    DialledDigitDetected,
    PstnLinkRequest,
    TooManyDialledDigits,
    OutputtingRing,
    ReceiverFunctions,
    Error,
    OutputBusy,
    AnswerCall,
    DelayBeforeHandshake,
    ResetState,    
}
}

namespace jcommon {
/// <summary>
/// Shares names with ReceiverState but not numbers: OutputtingDialTone is 14 here against 1, and
/// AnswerCall is 26 against 10. Values must therefore be matched by name, not cast.
/// </summary>
public enum ReceiverFnState {
    Idle,
    OutputtingHandshake,
    TerminateHs,
    TerminateData,
    TerminatePreAck,
    NoData,
    CollectingData,
    TooMuchData,
    InsufficientData,
    InvalidData,
    ValidData,
    CompleteOnHook,
    Complete,
    MaxErrors,
    OutputtingDialTone,
    NoDialledDigitsDetected,
    DialledDigitDetected,
    TooManyDialledDigits,
    WaitForAdditionalDigits,
    DelayBeforeHandshake,
    OutputtingRing,
    OutputtingBusy,
    EventSaved,
    EventSaveError,
    OutputtingKissOff,
    ErrorHoldoff,
    AnswerCall,
}
}

namespace jcommon {
/// <summary>
/// Restore is zero, so an unset change reads as a restore.
/// </summary>
public enum InputChange {
    Restore,
    Assert,
}
}
