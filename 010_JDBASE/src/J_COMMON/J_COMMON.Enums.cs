namespace J_COMMON
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Enumeration for Input State values
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum InputState
    {
        /// <summary>
        /// Sealed
        /// </summary>
        [System.ComponentModel.Description("Sealed")]
        INPUT_STATE_SEALED = 0,
        
        /// <summary>
        /// Alarm
        /// </summary>
        [System.ComponentModel.Description("Alarm")]
        INPUT_STATE_ALARM = 1,
        
        /// <summary>
        /// Mask
        /// </summary>
        [System.ComponentModel.Description("Mask")]
        INPUT_STATE_MASK = 2,
        
        /// <summary>
        /// Orient
        /// </summary>
        [System.ComponentModel.Description("Orient")]
        INPUT_STATE_ORIENT = 3,
        
        /// <summary>
        /// Fault
        /// </summary>
        [System.ComponentModel.Description("Fault")]
        INPUT_STATE_FAULT = 4,
        
        /// <summary>
        /// Range
        /// </summary>
        [System.ComponentModel.Description("Range")]
        INPUT_STATE_RANGE = 5,
        
        /// <summary>
        /// Tamper low
        /// </summary>
        [System.ComponentModel.Description("Tamper low")]
        INPUT_STATE_TAMPER_LOW = 6,
        
        /// <summary>
        /// Tamper high
        /// </summary>
        [System.ComponentModel.Description("Tamper high")]
        INPUT_STATE_TAMPER_HIGH = 7,
        
        /// <summary>
        /// Tamper
        /// </summary>
        [System.ComponentModel.Description("Tamper")]
        INPUT_STATE_TAMPER = 8,
        
        /// <summary>
        /// ZST fail
        /// </summary>
        [System.ComponentModel.Description("ZST fail")]
        INPUT_STATE_ZST_FAIL = 9,
        
        /// <summary>
        /// Low battery
        /// </summary>
        [System.ComponentModel.Description("Low battery")]
        INPUT_STATE_LOW_BATT = 10,
        
        /// <summary>
        /// Crypt fail
        /// </summary>
        [System.ComponentModel.Description("Crypt fail")]
        INPUT_STATE_CRYPT_FAIL = 11,
        
        /// <summary>
        /// Poll fail
        /// </summary>
        [System.ComponentModel.Description("Poll fail")]
        INPUT_STATE_POLL_FAIL = 12,
        
        /// <summary>
        /// Spare12
        /// </summary>
        [System.ComponentModel.Description("Spare12")]
        INPUT_STATE_SPARE_12 = 13,
        
        /// <summary>
        /// Soaking
        /// </summary>
        [System.ComponentModel.Description("Soaking")]
        INPUT_STATE_SOAKING = 14,
        
        /// <summary>
        /// Soak fail
        /// </summary>
        [System.ComponentModel.Description("Soak fail")]
        INPUT_STATE_SOAK_FAIL = 15,
        
        /// <summary>
        /// Isolate
        /// </summary>
        [System.ComponentModel.Description("Isolate")]
        INPUT_STATE_ISOLATE = 16,
    }
    
    /// <summary>
    /// Enumeration for ipifType values
    /// </summary>
    public enum IpifType
    {
        /// <summary>
        /// Values are serialized as their integers, since no string enum converter is applied here,
        /// so renumbering changes what is stored or exchanged.
        /// </summary>
        IPIF_TYPE_TCP = 0,
        IPIF_TYPE_UDP = 1,
    }
    
    /// <summary>
    /// Enumeration for Loader type
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum LoaderType
    {
        /// <summary>
        /// This member carries no Description, unlike every other member of the enum.
        /// </summary>
        LOADER_TYPE_NONE = 0,
        
        /// <summary>
        /// Standard
        /// </summary>
        [System.ComponentModel.Description("Standard")]
        LOADER_TYPE_STANDARD = 1,
        
        /// <summary>
        /// WELDAVEL
        /// </summary>
        [System.ComponentModel.Description("WELDAVEL")]
        LOADER_TYPE_WELDAVEL = 2,
        
        /// <summary>
        /// Public SIM cards
        /// </summary>
        [System.ComponentModel.Description("Public SIM cards")]
        LOADER_TYPE_PUBLIC_SIM_CARD = 4,
        
        /// <summary>
        /// RALSALIO
        /// </summary>
        [System.ComponentModel.Description("RALSALIO")]
        LOADER_TYPE_RALSALIO = 8,
        LOADER_TYPE_NAB = LOADER_TYPE_RALSALIO,
        
        /// <summary>
        /// Spark NZ
        /// </summary>
        [System.ComponentModel.Description("Spark NZ")]
        LOADER_TYPE_SPARK_NZ = 16,
        
        /// <summary>
        /// Europe Wireless Logic
        /// </summary>
        [System.ComponentModel.Description("Europe Wireless Logic")]
        LOADER_TYPE_EUROPE_WL = 32,
        /// <summary>
        /// This is 1 &lt;&lt; 30, the highest single bit below the sign bit of a 32-bit int. It
        /// stays above every loader bit, so new bits fit below it without moving it.
        /// </summary>
        LOADER_TYPE_MAX = 1073741824,
    }
    
    /// <summary>
    /// Enumeration for Loader type
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum LoaderTypeT4kx
    {
        /// <summary>
        /// This member carries no Description, unlike the standard loader.
        /// </summary>
        LOADER_TYPE_T4KX_NONE = 0,
        
        /// <summary>
        /// Standard
        /// </summary>
        [System.ComponentModel.Description("Standard")]
        LOADER_TYPE_T4KX_STANDARD = 1,
        /// <summary>
        /// This is 1 &lt;&lt; 30 as in LoaderType, so both loader enums share the same upper bound.
        /// </summary>
        LOADER_TYPE_T4KX_MAX = 1073741824,
    }
    
    /// <summary>
    /// Enumeration for mip Index
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum MipIndex
    {
        /// <summary>
        /// Indices start at zero with Ethernet. NetworkPath numbers the same paths one higher,
        /// because it reserves zero for none, so a cast between the two is off by one.
        /// </summary>
        MIP_INDEX_ETHERNET = 0,
        MIP_INDEX_GSM1 = 1,
        MIP_INDEX_GSM2 = 2,
    }
    
    /// <summary>
    /// Enumeration for Model
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum Model
    {
        /// <summary>
        /// T4000
        /// </summary>
        [System.ComponentModel.Description("T4000")]
        MODEL_T4000_MINI = 0,
        
        /// <summary>
        /// T4000 Lite
        /// </summary>
        [System.ComponentModel.Description("T4000 Lite")]
        MODEL_T4000_MINI_LITE = 1,
        
        /// <summary>
        /// T4000 Lite V2
        /// </summary>
        [System.ComponentModel.Description("T4000 Lite V2")]
        MODEL_T4000_TINY = 2,
        
        /// <summary>
        /// T4000 Ultralite
        /// </summary>
        [System.ComponentModel.Description("T4000 Ultralite")]
        MODEL_T4000_CLASS2 = 3,
    }
    
    /// <summary>
    /// Enumeration for Model type
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum ModelT4kx
    {
        /// <summary>
        /// T4000 Expander
        /// </summary>
        [System.ComponentModel.Description("T4000 Expander")]
        MODEL_T4KX_STANDARD = 0,
    }
    
    /// <summary>
    /// Enumeration for Modem Channel
    /// </summary>
    public enum ModemChannel
    {
        /// <summary>
        /// Channel A is zero, so a default-initialised value selects channel A.
        /// </summary>
        MODEM_CHANNEL_A = 0,
        MODEM_CHANNEL_B = 1,
    }
    
    /// <summary>
    /// Enumeration for modem comms
    /// </summary>
    public enum ModemComms
    {
        /// <summary>
        /// Zero selects V21, so an unset field means V21 rather than no modem mode.
        /// </summary>
        MODEM_COMMS_V21 = 0,
        MODEM_COMMS_V22 = 1,
        MODEM_COMMS_BELL103 = 2,
    }
    
    /// <summary>
    /// Enumeration for mode duplex
    /// </summary>
    public enum ModemDuplex
    {
        /// <summary>
        /// Zero means full duplex, so an unset field is full duplex.
        /// </summary>
        MODEM_DUPLEX_FULL = 0,
        MODEM_DUPLEX_HALF = 1,
    }
    
    /// <summary>
    /// Enumeration for Network
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum Network
    {
        /// <summary>
        /// Zero is kept for unknown, so a default-initialised value never claims a real network.
        /// </summary>
        NETWORK_UNKNOWN = 0,
        NETWORK_PUBLIC_INTERNET = 1,
        NETWORK_TELSTRA_AU_VPN = 2,
        NETWORK_OPTUS_AU_VPN = 3,
        NETWORK_VODAFONE_NZ_VPN = 4,
        NETWORK_WELDAVEL_VPN = 5,
        NETWORK_EUROPE_WL_VPN = 6,
        NETWORK_SPARK_NZ_VPN = 7,
        NETWORK_OPTUS_AU_M2M_VPN = 8,
        NETWORK_TELSTRA_AU_M2M_VPN = 9,
        NETWORK_VODAFONE_M2M_VPN = 10,
    }
    
    /// <summary>
    /// Enumeration for network operator ID
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum NetworkOperatorId
    {
        
        /// <summary>
        /// Unknown
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        NETWORK_OPERATOR_ID_UNKNOWN = 0,
        
        /// <summary>
        /// Telstra AU
        /// </summary>
        [System.ComponentModel.Description("Telstra AU")]
        NETWORK_OPERATOR_ID_TELSTRA_AU = 50501,
        
        /// <summary>
        /// Optus AU
        /// </summary>
        [System.ComponentModel.Description("Optus AU")]
        NETWORK_OPERATOR_ID_OPTUS_AU = 50502,
        
        /// <summary>
        /// Vodafone AU
        /// </summary>
        [System.ComponentModel.Description("Vodafone AU")]
        NETWORK_OPERATOR_ID_VODAFONE_AU = 50503,
        
        /// <summary>
        /// Vodafone NZ
        /// </summary>
        [System.ComponentModel.Description("Vodafone NZ")]
        NETWORK_OPERATOR_ID_VODAFONE_NZ = 53001,
        
        /// <summary>
        /// Optus NZ
        /// </summary>
        [System.ComponentModel.Description("Optus NZ")]
        NETWORK_OPERATOR_ID_OPTUS_NZ = 53005,
        
        /// <summary>
        /// Vodafone M2M
        /// </summary>
        [System.ComponentModel.Description("Vodafone M2M")]
        NETWORK_OPERATOR_ID_VODAFONE_M2M = 99001,
    }
    
    /// <summary>
    /// Enumeration for Network path
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum NetworkPath
    {
        /// <summary>
        /// Ethernet is 1 and the SIMs are 2 and 3 here, while MipIndex uses 0 to 2 and SimCardSlot
        /// uses 1 and 2 for the same things, so each mapping needs an explicit conversion.
        /// </summary>
        NETWORK_PATH_NONE = 0,
        NETWORK_PATH_ETHERNET = 1,
        NETWORK_PATH_GSM_SIM1 = 2,
        NETWORK_PATH_GSM_SIM2 = 3,
    }
    
    /// <summary>
    /// Enumeration for Panel module
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum PanelModel
    {
        
        /// <summary>
        /// Generic
        /// </summary>
        [System.ComponentModel.Description("Generic")]
        PANEL_MODEL_GENERIC = 0,
        
        /// <summary>
        /// Concept 3000
        /// </summary>
        [System.ComponentModel.Description("Concept 3000")]
        PANEL_MODEL_CONCEPT_3K = 1,
        
        /// <summary>
        /// Concept 2000
        /// </summary>
        [System.ComponentModel.Description("Concept 2000")]
        PANEL_MODEL_CONCEPT_2K = 2,
        
        /// <summary>
        /// Tecom Challenger
        /// </summary>
        [System.ComponentModel.Description("Tecom Challenger")]
        PANEL_MODEL_TECOM_CHALLENGER = 3,
        
        /// <summary>
        /// Solution 16
        /// </summary>
        [System.ComponentModel.Description("Solution 16")]
        PANEL_MODEL_SOLUTION16 = 4,
        
        /// <summary>
        /// DSC
        /// </summary>
        [System.ComponentModel.Description("DSC")]
        PANEL_MODEL_DSC = 5,
        
        /// <summary>
        /// Integriti
        /// </summary>
        [System.ComponentModel.Description("Integriti")]
        PANEL_MODEL_INTEGRITI = 6,
        
        /// <summary>
        /// Inception
        /// </summary>
        [System.ComponentModel.Description("Inception")]
        PANEL_MODEL_INCEPTION = 7,
        
        /// <summary>
        /// T4k Expander
        /// </summary>
        [System.ComponentModel.Description("T4k Expander")]
        PANEL_MODEL_T4K_EXPANDER = 8,
        
        /// <summary>
        /// Paradox
        /// </summary>
        [System.ComponentModel.Description("Paradox")]
        PANEL_MODEL_PARADOX = 9,
    }
    
    /// <summary>
    /// Enumeration for Panel task
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum PanelTask
    {
        /// <summary>
        /// Only two panel tasks exist. WdgTask also has separate PANEL and PANEL2 entries, but at 8
        /// and 17, so these indices are not watchdog task numbers.
        /// </summary>
        PANEL_TASK_FIRST = 0,
        PANEL_TASK_SECOND = 1,
    }
    
    /// <summary>
    /// Enumeration for parity types
    /// </summary>
    public enum Parity
    {
        /// <summary>
        /// The numbering matches System.IO.Ports.Parity for None, Odd and Even. The shared name
        /// makes references ambiguous if both namespaces are imported.
        /// </summary>
        PARITY_NONE = 0,
        PARITY_ODD = 1,
        PARITY_EVEN = 2,
    }
    
    /// <summary>
    /// Enumeration for Path
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum Path
    {
        /// <summary>
        /// The name Path clashes with System.IO.Path, so files importing System.IO must qualify it.
        /// </summary>
        PATH_NONE = 0,
        PATH_SKYTUNNEL = 1,
        PATH_MULTIPATH = 2,
        PATH_T4000 = 3,
    }
    
    /// <summary>
    /// Enumeration for Path link test state
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum PathTestState
    {
        /// <summary>
        /// Idle
        /// </summary>
        [System.ComponentModel.Description("Idle")]
        PATH_TEST_STATE_IDLE = 0,
        
        /// <summary>
        /// Initialising
        /// </summary>
        [System.ComponentModel.Description("Initialising")]
        PATH_TEST_STATE_INIT = 1,
        
        /// <summary>
        /// Running
        /// </summary>
        [System.ComponentModel.Description("Running")]
        PATH_TEST_STATE_RUNNING = 2,
        
        /// <summary>
        /// Finished
        /// </summary>
        [System.ComponentModel.Description("Finished")]
        PATH_TEST_STATE_FINISHED = 3,
    }
    
    /// <summary>
    /// Enumeration for Preferred access technology
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum PreferredAccessTechnology
    {
        /// <summary>
        /// Zero means unknown, and the generations then run 2G = 1, 3G = 2, 4G = 3, so the value is
        /// not the generation number.
        /// </summary>
        PREFERRED_ACCESS_TECHNOLOGY_UNKNOWN = 0,
        PREFERRED_ACCESS_TECHNOLOGY_2G = 1,
        PREFERRED_ACCESS_TECHNOLOGY_3G = 2,
        PREFERRED_ACCESS_TECHNOLOGY_4G = 3,
    }
    
    /// <summary>
    /// Enumeration for Receiver state
    /// </summary>
    public enum ReceiverState
    {
        /// <summary>
        /// States are numbered in sequence from idle. The error state is last at 8, so a new state
        /// placed before it renumbers the error value.
        /// </summary>
        RECEIVER_STATE_IDLE = 0,
        RECEIVER_STATE_OUTPUTTING_DIAL_TONE = 1,
        RECEIVER_STATE_NO_DIALLED_DIGITS = 2,
        RECEIVER_STATE_DIALLED_DIGIT_DETECTED = 3,
        RECEIVER_STATE_PSTN_LINK_REQUEST = 4,
        RECEIVER_STATE_TOO_MANY_DIALLED_DIGITS = 5,
        RECEIVER_STATE_OUTPUTTING_RING = 6,
        RECEIVER_STATE_RECEIVER_FUNCTIONS = 7,
        RECEIVER_STATE_ERROR = 8,
    }
    
    /// <summary>
    /// Report format enumeration
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum ReportFormat
    {
        
        /// <summary>
        /// Contact ID
        /// </summary>
        [System.ComponentModel.Description("ContactID")]
        REPORT_FORMAT_CONTACTID = 0,
        
        /// <summary>
        /// IRfast
        /// </summary>
        [System.ComponentModel.Description("IRfast")]
        REPORT_FORMAT_IRFAST = 1,
        
        /// <summary>
        /// IRfast + Text
        /// </summary>
        [System.ComponentModel.Description("IRfast + Text")]
        REPORT_FORMAT_IRFAST_TEXT = 2,
        
        /// <summary>
        /// Integriti IRfast
        /// </summary>
        [System.ComponentModel.Description("Integriti IRfast")]
        REPORT_FORMAT_IRFAST_INTEGRITI = 3,
        
        /// <summary>
        /// Integriti IRfast + Text
        /// </summary>
        [System.ComponentModel.Description("Integriti IRfast + Text")]
        REPORT_FORMAT_IRFAST_TEXT_INTEGRITI = 4,
        
        /// <summary>
        /// SIA
        /// </summary>
        [System.ComponentModel.Description("SIA")]
        REPORT_FORMAT_SIA = 5,
        
        /// <summary>
        /// IRfast Enhanced
        /// </summary>
        [System.ComponentModel.Description("IRfast Enhanced")]
        REPORT_FORMAT_IRFAST_ENHANCED = 6,
        
        /// <summary>
        /// Integriti IRfast Enhanced
        /// </summary>
        [System.ComponentModel.Description("Integriti IRfast Enhanced")]
        REPORT_FORMAT_IRFAST_ENHANCED_INTEGRITI = 7,
    }
    
    /// <summary>
    /// Report Type enumeration
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum ReportType
    {
        
        /// <summary>
        /// General
        /// </summary>
        [System.ComponentModel.Description("General")]
        REPORT_TYPE_GENERAL = 0,
        
        /// <summary>
        /// Burglary
        /// </summary>
        [System.ComponentModel.Description("Burglary")]
        REPORT_TYPE_BURGLARY = 1,
        
        /// <summary>
        /// Fire
        /// </summary>
        [System.ComponentModel.Description("Fire")]
        REPORT_TYPE_FIRE = 2,
        
        /// <summary>
        /// Holdup
        /// </summary>
        [System.ComponentModel.Description("Holdup")]
        REPORT_TYPE_HOLDUP = 3,
        
        /// <summary>
        /// Medical
        /// </summary>
        [System.ComponentModel.Description("Medical")]
        REPORT_TYPE_MEDICAL = 4,
        
        /// <summary>
        /// Panic
        /// </summary>
        [System.ComponentModel.Description("Panic")]
        REPORT_TYPE_PANIC = 5,
        
        /// <summary>
        /// Emergency
        /// </summary>
        [System.ComponentModel.Description("Emergency")]
        REPORT_TYPE_EMERGENCY = 6,
        
        /// <summary>
        /// Gas
        /// </summary>
        [System.ComponentModel.Description("Gas")]
        REPORT_TYPE_GAS = 7,
        
        /// <summary>
        /// Heat
        /// </summary>
        [System.ComponentModel.Description("Heat")]
        REPORT_TYPE_HEAT = 8,
        
        /// <summary>
        /// Sprinkler
        /// </summary>
        [System.ComponentModel.Description("Sprinkler")]
        REPORT_TYPE_SPRINKLER = 9,
        
        /// <summary>
        /// Tamper
        /// </summary>
        [System.ComponentModel.Description("Tamper")]
        REPORT_TYPE_TAMPER = 10,
        
        /// <summary>
        /// Water
        /// </summary>
        [System.ComponentModel.Description("Water")]
        REPORT_TYPE_WATER = 11,
        
        /// <summary>
        /// Freezer
        /// </summary>
        [System.ComponentModel.Description("Freezer")]
        REPORT_TYPE_FREEZER = 12,
        
        /// <summary>
        /// Open/Close
        /// </summary>
        [System.ComponentModel.Description("Open/Close")]
        REPORT_TYPE_OPEN_CLOSE = 13,
    }
    
    /// <summary>
    /// Enumeration for Required path
    /// </summary>
    public enum RequiredPath
    {
        /// <summary>
        /// The path requirements run contiguously from 0 to 7.
        /// </summary>
        REQUIRED_PATH_NONE = 0,
        REQUIRED_PATH_ETHERNET = 1,
        REQUIRED_PATH_ETHERNET_COMMS = 2,
        REQUIRED_PATH_GSM = 3,
        REQUIRED_PATH_GSM_COMMS = 4,
        REQUIRED_PATH_MULTIPATH_COMMS = 5,
        REQUIRED_PATH_SKYTUNNEL_COMMS = 6,
        REQUIRED_PATH_HOST_COMMS = 7,
        /// <summary>
        /// OTHER sits at 255, well apart from the contiguous run, so new requirements can be added
        /// as 8 and up without moving it. The value still fits in a single byte.
        /// </summary>
        REQUIRED_PATH_OTHER = 255,
    }
    
    /// <summary>
    /// Enumeration for Resource type
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum Resource
    {
        /// <summary>
        /// PORT0 is 3 here but 2 in ResourceT4kx and SerialInterface, because only this enum has a
        /// dialler. Values cannot be copied between these enums unchanged.
        /// </summary>
        RESOURCE_RS232 = 0,
        RESOURCE_TTL = 1,
        RESOURCE_DIALLER = 2,
        RESOURCE_PORT0 = 3,
    }
    
    /// <summary>
    /// Enumeration for resource type t4kx
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum ResourceT4kx
    {
        /// <summary>
        /// This matches SerialInterface value for value, not Resource, which has no T4kx dialler
        /// entry.
        /// </summary>
        RESOURCE_T4KX_RS232 = 0,
        RESOURCE_T4KX_TTL = 1,
        RESOURCE_T4KX_PORT0 = 2,
    }
    
    /// <summary>
    /// Result codes for calls
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum Result
    {
        
        /// <summary>
        /// Success
        /// </summary>
        [System.ComponentModel.Description("Success")]
        RESULT_SUCCESS = 0,
        
        /// <summary>
        /// Busy
        /// </summary>
        [System.ComponentModel.Description("Busy")]
        RESULT_ERR_BUSY = 1,
        
        /// <summary>
        /// Offline
        /// </summary>
        [System.ComponentModel.Description("Offline")]
        RESULT_ERR_OFFLINE = 2,
        
        /// <summary>
        /// No semaphore
        /// </summary>
        [System.ComponentModel.Description("No semaphore")]
        RESULT_ERR_NO_SEMAPHORE = 3,
        
        /// <summary>
        /// Unknown command
        /// </summary>
        [System.ComponentModel.Description("Unknown command")]
        RESULT_ERR_UNKN_CMND = 4,
        
        /// <summary>
        /// Invalid param
        /// </summary>
        [System.ComponentModel.Description("Invalid param")]
        RESULT_ERR_INV_PARAM = 5,
        
        /// <summary>
        /// No file
        /// </summary>
        [System.ComponentModel.Description("No file")]
        RESULT_ERR_NO_FILE = 6,
        
        /// <summary>
        /// Timeout
        /// </summary>
        [System.ComponentModel.Description("Timeout")]
        RESULT_ERR_TIME_OUT = 7,
        
        /// <summary>
        /// Checksum error
        /// </summary>
        [System.ComponentModel.Description("Checksum error")]
        RESULT_ERR_CHECKSUM = 8,
        
        /// <summary>
        /// Not empty
        /// </summary>
        [System.ComponentModel.Description("Not empty")]
        RESULT_ERR_NOT_EMPTY = 9,
        
        /// <summary>
        /// Aborted
        /// </summary>
        [System.ComponentModel.Description("Aborted")]
        RESULT_ERR_ABORTED = 10,
        
        /// <summary>
        /// Too big
        /// </summary>
        [System.ComponentModel.Description("Too big")]
        RESULT_ERR_TOO_BIG = 11,
        
        /// <summary>
        /// IAP base
        /// </summary>
        [System.ComponentModel.Description("IAP base")]
        RESULT_ERR_IAP_BASE = 12,
        
        /// <summary>
        /// Not found
        /// </summary>
        [System.ComponentModel.Description("Not found")]
        RESULT_ERR_NOT_FOUND = 13,
        
        /// <summary>
        /// No space
        /// </summary>
        [System.ComponentModel.Description("No space")]
        RESULT_ERR_NO_SPACE = 14,
        
        /// <summary>
        /// Not initialised
        /// </summary>
        [System.ComponentModel.Description("Not initialised")]
        RESULT_ERR_NOT_INITIALISED = 15,
        
        /// <summary>
        /// Denied
        /// </summary>
        [System.ComponentModel.Description("Denied")]
        RESULT_ERR_DENIED = 16,
        
        /// <summary>
        /// Framing error
        /// </summary>
        [System.ComponentModel.Description("Framing error")]
        RESULT_ERR_FRAMING = 17,
        
        /// <summary>
        /// No Data
        /// </summary>
        [System.ComponentModel.Description("No Data")]
        RESULT_ERR_NO_DATA = 18,
        
        /// <summary>
        /// Illegal
        /// </summary>
        [System.ComponentModel.Description("Illegal")]
        RESULT_ERR_ILLEGAL = 19,
        
        /// <summary>
        /// Data type invalid
        /// </summary>
        [System.ComponentModel.Description("Data type invalid")]
        RESULT_ERR_DATA_TYPE = 20,
        
        /// <summary>
        /// Data size wrong
        /// </summary>
        [System.ComponentModel.Description("Data size wrong")]
        RESULT_ERR_DATA_SIZE = 21,
        
        /// <summary>
        /// Unknown
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        RESULT_ERR_UNKNOWN = 22,
        
        /// <summary>
        /// Incomplete
        /// </summary>
        [System.ComponentModel.Description("Incomplete")]
        RESULT_ERR_INCOMPLETE = 23,
        
        /// <summary>
        /// Buffer full
        /// </summary>
        [System.ComponentModel.Description("Buffer full")]
        RESULT_ERR_BUFF_FULL = 24,
        
        /// <summary>
        /// Buffer empty
        /// </summary>
        [System.ComponentModel.Description("Buffer empty")]
        RESULT_ERR_BUFF_EMPTY = 25,
        
        /// <summary>
        /// Data out of range
        /// </summary>
        [System.ComponentModel.Description("Data out of range")]
        RESULT_ERR_DATA_OUT_OF_RANGE = 26,
        
        /// <summary>
        /// Pending
        /// </summary>
        [System.ComponentModel.Description("Pending")]
        RESULT_ERR_PENDING = 27,
        
        /// <summary>
        /// Data value wrong
        /// </summary>
        [System.ComponentModel.Description("Data value wrong")]
        RESULT_ERR_DATA_VALUE = 28,
        
        /// <summary>
        /// Unavailable
        /// </summary>
        [System.ComponentModel.Description("Unavailable")]
        RESULT_ERR_UNAVAILABLE = 29,
        
        /// <summary>
        /// Wrong index
        /// </summary>
        [System.ComponentModel.Description("Wrong index")]
        RESULT_ERR_WRONG_INDEX = 30,
        
        /// <summary>
        /// Error
        /// </summary>
        [System.ComponentModel.Description("Error")]
        RESULT_ERR_FATAL = 31,
        
        /// <summary>
        /// Display help
        /// </summary>
        [System.ComponentModel.Description("Display help")]
        RESULT_INFO_DISP_HELP = 32,
        
        /// <summary>
        /// Display settings
        /// </summary>
        [System.ComponentModel.Description("Display settings")]
        RESULT_INFO_DISP_SETTING = 33,
        
        /// <summary>
        /// Initialising
        /// </summary>
        [System.ComponentModel.Description("Initialising")]
        RESULT_INFO_INITIALISING = 34,
        
        /// <summary>
        /// Waiting
        /// </summary>
        [System.ComponentModel.Description("Waiting")]
        RESULT_INFO_WAITING = 35,
    }
    
    /// <summary>
    /// Enumeration for receive function state
    /// </summary>
    public enum RxFnState
    {
        /// <summary>
        /// The terminate states (2 to 4) come before the data-result states (5 to 10) and the
        /// completion states (11 to 13). Any range test over these values depends on this order.
        /// </summary>
        RX_FN_STATE_IDLE = 0,
        RX_FN_STATE_OUTPUTTING_HANDSHAKE = 1,
        RX_FN_STATE_TERMINATE_HS = 2,
        RX_FN_STATE_TERMINATE_DATA = 3,
        RX_FN_STATE_TERMINATE_PRE_ACK = 4,
        RX_FN_STATE_NO_DATA = 5,
        RX_FN_STATE_COLLECTING_DATA = 6,
        RX_FN_STATE_TOO_MUCH_DATA = 7,
        RX_FN_STATE_INSUFFICIENT_DATA = 8,
        RX_FN_STATE_INVALID_DATA = 9,
        RX_FN_STATE_VALID_DATA = 10,
        RX_FN_STATE_COMPLETE_ON_HOOK = 11,
        RX_FN_STATE_COMPLETE = 12,
        RX_FN_STATE_MAX_ERRORS = 13,
    }
    
    /// <summary>
    /// Enumeration for serialInterface
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum SerialInterface
    {
        /// <summary>
        /// This matches ResourceT4kx numbering, with PORT0 = 2, and differs from Resource, where
        /// PORT0 is 3.
        /// </summary>
        SERIAL_INTERFACE_RS232 = 0,
        SERIAL_INTERFACE_TTL = 1,
        SERIAL_INTERFACE_PORT0 = 2,
    }
    
    /// <summary>
    /// Enumeration for sim state
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum SimState
    {
        
        /// <summary>
        /// Unknown
        /// </summary>
        [System.ComponentModel.Description("Unknown")]
        SIM_STATE_UNKNOWN = 0,
        
        /// <summary>
        /// Ready
        /// </summary>
        [System.ComponentModel.Description("Ready")]
        SIM_STATE_READY = 1,
        
        /// <summary>
        /// SIM PIN
        /// </summary>
        [System.ComponentModel.Description("SIM PIN")]
        SIM_STATE_SIM_PIN = 2,
        
        /// <summary>
        /// SIM PUK
        /// </summary>
        [System.ComponentModel.Description("SIM PUK")]
        SIM_STATE_SIM_PUK = 3,
        
        /// <summary>
        /// Other
        /// </summary>
        [System.ComponentModel.Description("Other")]
        SIM_STATE_OTHER = 4,
    }
    
    /// <summary>
    /// Enumeration for statusFlag
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum StatusFlag
    {
        /// <summary>
        /// Each value is a flag position counted from zero. Whether callers turn it into a bit mask
        /// is decided outside this enum.
        /// </summary>
        STATUS_FLAG_SFLASH_WRITE_OVERTIME = 0,
        STATUS_FLAG_SFLASH_ERASE_OVERTIME = 1,
        STATUS_FLAG_SFLASH_DEVICE_UNKNOWN = 2,
        STATUS_FLAG_NV_RAM_DEFAULTED = 3,
        STATUS_FLAG_DATABASE_DEFAULTED = 4,
        STATUS_FLAG_RX_UART_OVERFLOW = 5,
    }
    
    /// <summary>
    /// Enumeration for Stop bits
    /// </summary>
    public enum StopBits
    {
        /// <summary>
        /// One stop bit is 0 and two is 1, whereas System.IO.Ports.StopBits uses One = 1 and Two =
        /// 2. Converting between them needs a mapping, not a cast.
        /// </summary>
        STOP_BITS_1 = 0,
        STOP_BITS_2 = 1,
    }
    
    /// <summary>
    /// Enumberation for Upload download mode
    /// </summary>
    public enum UpdownMode
    {
        /// <summary>
        /// Zero means no upload or download mode, so a default value disables both.
        /// </summary>
        UPDOWN_MODE_NONE = 0,
        UPDOWN_MODE_DIALER = 1,
        UPDOWN_MODE_SERIAL = 2,
    }
    
    /// <summary>
    /// Enumeration for watchdog state
    /// </summary>
    public enum WdgState
    {
        /// <summary>
        /// Zero is unknown, so a default-initialised state never reads as alive.
        /// </summary>
        WDG_STATE_UNKNOWN = 0,
        WDG_STATE_ALIVE = 1,
        WDG_STATE_ASLEEP = 2,
        WDG_STATE_ERROR = 3,
        WDG_STATE_BLOCKED = 4,
        WDG_STATE_ASLEEP_TOO_LONG = 5,
        /// <summary>
        /// The application error states run from 6 to 14 and number the errors 1 to 9, so error n
        /// is stored as n + 5. For example, APP_ERROR3 is 8.
        /// </summary>
        WDG_STATE_APP_ERROR1 = 6,
        WDG_STATE_APP_ERROR2 = 7,
        WDG_STATE_APP_ERROR3 = 8,
        WDG_STATE_APP_ERROR4 = 9,
        WDG_STATE_APP_ERROR5 = 10,
        WDG_STATE_APP_ERROR6 = 11,
        WDG_STATE_APP_ERROR7 = 12,
        WDG_STATE_APP_ERROR8 = 13,
        WDG_STATE_APP_ERROR9 = 14,
    }
    
    /// <summary>
    /// Enumeration for watchdog task
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum WdgTask
    {
        /// <summary>
        /// Watchdog tasks count from zero, while ReviewTask reserves zero for none and numbers the
        /// same tasks one higher, so WATCHDOG 0 corresponds to REVIEW_TASK_WDOG 1. PANEL2 has no
        /// review counterpart.
        /// </summary>
        WDG_TASK_WATCHDOG = 0,
        WDG_TASK_CONSOLE = 1,
        WDG_TASK_BACKGROUND = 2,
        WDG_TASK_EVENTMGR = 3,
        WDG_TASK_FWARE = 4,
        WDG_TASK_ETHERNET = 5,
        WDG_TASK_TCPIP = 6,
        WDG_TASK_GSM = 7,
        WDG_TASK_PANEL = 8,
        WDG_TASK_DTMF = 9,
        WDG_TASK_VUART = 10,
        WDG_TASK_MULTIPATH = 11,
        WDG_TASK_SKYTUNNEL = 12,
        WDG_TASK_DAC = 13,
        WDG_TASK_SOFTMODEM = 14,
        WDG_TASK_UPDOWN = 15,
        WDG_TASK_ROUTER = 16,
        WDG_TASK_PANEL2 = 17,
    }
    
    /// <summary>
    /// Enumeration for watchdog task t4kx
    /// </summary>
    [CodeGenHelperAttributes.EnumExtrasAttribute(IncludeMaxValPlusOne = true)]
    public enum WdgTaskT4kx
    {
        /// <summary>
        /// Watchdog task numbers here start at zero, and the review numbers in ReviewTaskT4kx are
        /// one higher, so PANEL 5 corresponds to REVIEW_TASK_T4KX_PANEL 6.
        /// </summary>
        WDG_TASK_T4KX_WATCHDOG = 0,
        WDG_TASK_T4KX_CONSOLE = 1,
        WDG_TASK_T4KX_BACKGROUND = 2,
        WDG_TASK_T4KX_EVENTMGR = 3,
        WDG_TASK_T4KX_FWARE = 4,
        WDG_TASK_T4KX_PANEL = 5,
        WDG_TASK_T4KX_SKYTUNNEL = 6,
    }
}
