namespace jcommand
{
  using CodeGenHelperAttributes;
  using IR.CodeGenHelpers;
  using jcommon;
  using jmonitoring_database;
  using Newtonsoft.Json;
  using System.ComponentModel;

  public class CommandDefines
  {
    /// <summary>
    /// FW_UPDATE_GUID_SIZE is the exact byte length of ResponseFwareUpdate.authentication_guid.
    /// </summary>
    public const int FW_UPDATE_GUID_SIZE = 16;
    public const int FW_UPDATE_PROTOCOL_VERSION = 2;
    public const int MAX_DATETIME_LENGTH = 32;
    public const int MAX_GSM_REVISION_LENGTH = 20; //not all modems report this. doesn't really work
    public const int MAX_GSM_IMSI_LENGTH = 15;
    public const int MAX_GSM_IMEI_LENGTH = 15;
    /// <summary>
    /// FACTORY_RESET_FULL is a fixed parameter value; keep it identical on both ends.
    /// </summary>
    public const int FACTORY_RESET_FULL = 99;
    public const int NUM_ROUTING_PRIORITY = 3;
  }

  /// <summary>
  /// Abstract base for the command property of Command; only its derived request types can be sent.
  /// </summary>
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public abstract class CommandRequest
  {
  }

  public class DbWrite : CommandRequest
  {
    public DbaseRecord dbase_record { get; set; }
    /// <summary>
    /// index and end_index are bytes, so a record range can only cover 0 to 255.
    /// </summary>
    public byte index { get; set; }
    public byte end_index { get; set; }
    public bool commit_dbase { get; set; }
  }

  public class DbRead : CommandRequest
  {
    public DbaseType dbase_type { get; set; }
    public byte index { get; set; }
  }

  public class StatusRequest : CommandRequest
  {
    public StatusType status_type { get; set; }
    /// <summary>
    /// Here index is a uint, while DbRead and DbWrite use a byte index.
    /// </summary>
    public uint index { get; set; }
  }

  public class StatusInfo : CommandRequest
  {
    public Status status { get; set; }
  }

  public class FwareUpdate : CommandRequest
  {
    /// <summary>
    /// Uses the UUID size of 32 characters as its length limit, not FW_UPDATE_GUID_SIZE.
    /// </summary>
    [StructMemberInfo(Size = CommonDefines.MAX_UUID_STRING_SIZE)]
    public string skytunnel_file_name { get; set; }
    public UpdateType update_type { get; set; }
  }

  public class AuxControlCmd : CommandRequest
  {
    public Aux aux { get; set; }
    public AuxControl aux_control { get; set; }
    public uint time_ms { get; set; }
  }

  public class SimulatedSmsWrite : CommandRequest
  {
    public SimulatedSms sms { get; set; }
  }

  /// <summary>
  /// Has no fields; the type itself is the whole request.
  /// </summary>
  public class SimulatedSmsRead : CommandRequest
  {
  }

  public class SystemControl : CommandRequest
  {
    public SysControl action { get; set; }
    public uint parameter { get; set; }
  }

  public class ResetGsm : CommandRequest
  {
    public bool toggle { get; set; }
    public GsmSimCard sim_card { get; set; }
    public bool soft_toggle { get; set; }
  }

  public class UploadDownloadControl : CommandRequest
  {
    public bool terminate { get; set; }
  }

  public class PathTestTrigger : CommandRequest
  {
    public Path path { get; set; }
  }

  /// <summary>
  /// Abstract base for the command_response property; ResponseGeneric is the empty variant for
  /// commands that return nothing beyond result.
  /// </summary>
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public abstract class CommandSpecificResponse
  {
  }

  public class ResponseRead : CommandSpecificResponse
  {
    public DbaseRecord dbase_record { get; set; }
  }

  public class ResponseStatus : CommandSpecificResponse
  {
    public Status status_response { get; set; }
  }

  public class ResponseSimulatedSmsRead : CommandSpecificResponse
  {
    public PanelInfo device_info { get; set; }
    public SimulatedSms sms { get; set; }
  }

  public class ResponseFwareUpdate : CommandSpecificResponse
  {
    public uint protocol_version { get; set; }
    public Version firmware_version { get; set; }
    /// <summary>
    /// Exactly FW_UPDATE_GUID_SIZE (16) bytes, converted for JSON by ByteArrayConverter.
    /// </summary>
    [StructMemberInfo(Size = CommandDefines.FW_UPDATE_GUID_SIZE)]
    [JsonConverter(typeof(ByteArrayConverter))]
    public byte[] authentication_guid { get; set; }
  }

  public class ResponseGeneric : CommandSpecificResponse
  {
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class CommandResponse
  {
    /// <summary>
    /// result carries the outcome of the command, alongside any command-specific payload.
    /// </summary>
    public CommandSpecificResponse command_response { get; set; }
    public ErrResult result { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  [StructInfo(KindOfType = typeof(StatusType))] //tells codemaker how to identify kind of type in a oneof
  public abstract class Status
  {
  }

  //was previously just StatusSystem with no sub class
  //so when it processed the deserialise on agent it wasn't possible to figure out derived class type referenced down
  //the chain. so it assumed the base class (then it failed cause it can't instantiate base because it's abstract).
  [StructInfo(KindOfEnum = (int)StatusType.System)]
  public class StatusSystem : Status
  {
    public SerialNumber serial_number { get; set; }
    public MacAddress mac_address { get; set; }
    public Version firmware_version { get; set; }
    public HwareRevision hware_revision { get; set; }
    public string hardware_type { get; set; }
    public string board_revision { get; set; }
    //these get translated into individual tags now for WebUi, but ok for generic json response for agent so allow access via this string
    public string mfg_options { get; set; }
    public string app_version { get; set; }
    public string web_version { get; set; }
    public string os_version { get; set; }
    //unstructured information from status_load_user_specfic() used in old product (this is where all other information was jammed for Web UI)
    public string misc_info { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Input)]
  public class StatusInput : Status
  {
    /// <summary>
    /// Name is held to 32 characters by the StructMemberInfo below; there is no named define for
    /// this size.
    /// </summary>
    public Input input { get; set; } //input number could pass back as index, but to aid debugging, pass back name. so just managed to squeeze in 32 bytes here
    public InputState state { get; set; }
    public uint zone_adc { get; set; }
    public uint zone_resistance { get; set; }
    public byte zone_window { get; set; }
    public bool reporting_enabled { get; set; }
    public bool reporting_auto_enabled { get; set; }
    [StructMemberInfo(Size = 32)]
    public string name { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Gsm)]
  public class StatusGsm : Status
  {
    public GsmModel module { get; set; }
    [StructMemberInfo(Size = CommandDefines.MAX_GSM_REVISION_LENGTH)]
    public string revision { get; set; }
    [StructMemberInfo(Size = CommandDefines.MAX_GSM_IMSI_LENGTH)]
    public string imsi { get; set; }
    [StructMemberInfo(Size = CommandDefines.MAX_GSM_IMEI_LENGTH)]
    public string imei { get; set; }
    public GsmState state { get; set; }
    public GprsState gprs_state { get; set; }
    public GsmSimCard current_sim_card { get; set; }
    /// <summary>
    /// sim_card and network are parallel arrays of NUM_GSM_SIM_CARDS (2), one entry per SIM slot.
    /// </summary>
    [StructMemberInfo(Size = CommonDefines.NUM_GSM_SIM_CARDS)]
    public SimCard[] sim_card { get; set; }
    [StructMemberInfo(Size = CommonDefines.NUM_GSM_SIM_CARDS)]
    public GsmNetwork[] network { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Ethernet)]
  public class StatusEthernet : Status
  {
    public bool link_is_up { get; set; }
    public bool static_ip { get; set; }
    public IR.IpAddress ip_addr { get; set; }
    public IR.IpAddress subnet_mask { get; set; }
    public IR.IpAddress gateway { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Multipath)]
  public class StatusMultipath : Status
  {
    /// <summary>
    /// The same six fields repeat for Ethernet, GSM and Wi-Fi paths; keep the three groups in step
    /// when adding a field.
    /// </summary>
    public bool ethernet_connected { get; set; }
    public bool ethernet_online { get; set; }
    public byte ethernet_ack_count { get; set; }
    public byte ethernet_state { get; set; }//UDP_State
    public byte ethernet_alarm_state { get; set; }
    public byte ethernet_waiting_response { get; set; }
    public bool gsm_connected { get; set; }
    public bool gsm_online { get; set; }
    public byte gsm_ack_count { get; set; }
    public byte gsm_state { get; set; }//UDP_State
    public byte gsm_alarm_state { get; set; }
    public byte gsm_waiting_response { get; set; }
    public bool wifi_connected { get; set; }
    public bool wifi_online { get; set; }
    public byte wifi_ack_count { get; set; }
    public byte wifi_state { get; set; }//UDP_State
    public byte wifi_alarm_state { get; set; }
    public byte wifi_waiting_response { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Skytunnel)]
  public class StatusSkytunnel : Status
  {
    public bool connected { get; set; }
    public NetworkPath connected_path { get; set; }
    public bool triggered { get; set; }
    /// <summary>
    /// triggered_remaining_ms is a countdown in milliseconds.
    /// </summary>
    public uint triggered_remaining_ms { get; set; }
    public byte state { get; set; }//st_state
  }

  [StructInfo(KindOfEnum = (int)StatusType.Panel)]
  public class StatusPanel : Status
  {
    public bool dialler_connected { get; set; }
    public PanelInfo dialler_panel_info { get; set; }
    public ReceiverState dialler_receiver_state { get; set; }
    public ReceiverFnState dialler_receiver_function { get; set; }
    public SerialInterface serial_interface { get; set; }
    public bool serial_connected { get; set; }
    public PanelInfo serial_panel_info { get; set; }
    public bool ip_panel_connected { get; set; }
    public bool ip_panel_ever_connected { get; set; }
    /// <summary>
    /// A long, so the count of seconds will not overflow a 32-bit value.
    /// </summary>
    public long ip_panel_time_since_last_alarm_seconds { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Misc)]
  public class StatusMisc : Status
  {
    public bool connected_host { get; set; }
    public ushort vin_supply_voltage { get; set; }//vin_supply_voltage
    //unstructured information from status_load_user_specfic() used in old product
    public string misc_status_info { get; set; }
    //time displayed with system info in Web UI (ya because this seemed convenient)
    [StructMemberInfo(Size = CommonDefines.MAX_UUID_STRING_SIZE)]
    //there is good argument that this holds datetime in UTC, and conversions happen only on Agent.. but we don't have access to message
    //being sent (for Response cases) or being received (for Request cases) so can't realistically 'inject' extra parameter whether it's adjusted
    //and would affect  standard json body if we wrapped it up in class
    //on the flip side, sDatetimeToString() - appears to derive from
    //rtc time so i would assume that is in Local time zone, and on server end everything inside and outside our system is time_t/posix..
    //so we are left with the choice of local-time or utc result in 'date_time' as 'faux' time_t for web ui (both fake, one possibly more wrong)
    public string date_time { get; set; }
    /// <summary>
    /// Memory and uptime figures are sent as preformatted strings, not numbers.
    /// </summary>
    public string mem_total { get; set; }
    public string mem_free { get; set; }
    public string mem_available { get; set; }
    public string main_app_memory { get; set; }
    public string web_ui_app_memory { get; set; }
    public string uptime { get; set; }
    public string system_start { get; set; }
    public bool dbase_defaulted { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.PathTest)]
  public class StatusPathTest : Status
  {
    public PathTest result { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.AllAux)]
  public class StatusAllAux : Status
  {
    /// <summary>
    /// Sized by NUM_HWARE_AUX (3), not NUM_T4KX_HWARE_AUX (8).
    /// </summary>
    [StructMemberInfo(Size = CommonDefines.NUM_HWARE_AUX)]
    public AuxState[] aux_state { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.SimulatedSms)]
  public class StatusSimulatedSms : Status
  {
    public bool panel_ready { get; set; }
    public bool sms_for_panel { get; set; }
    public bool sms_for_mip { get; set; }
    public bool panel2_panel_ready { get; set; }
    public bool panel2_sms_for_panel { get; set; }
    public bool panel2_sms_for_mip { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Watchdog)]
  public class StatusWatchdog : Status
  {
    public bool reset { get; set; }
    public uint current_tick { get; set; }
    /// <summary>
    /// status and last_pat are parallel arrays of NUM_WDG_TASK (18), one slot per task, rather than
    /// an array of WdgTaskState.
    /// </summary>
    [StructMemberInfo(Size = CommonDefines.NUM_WDG_TASK)]
    public WdgState[] status { get; set; }
    [StructMemberInfo(Size = CommonDefines.NUM_WDG_TASK)]
    public uint[] last_pat { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.FwareUpdate)]
  public class StatusFirmwareUpdate : Status
  {
    public SerialNumber serial_number { get; set; }
    public Version firmware_version_current { get; set; }
    public Version firmware_version_new { get; set; }
    /// <summary>
    /// percent_complete is a byte holding 0 to 100.
    /// </summary>
    public byte percent_complete { get; set; }
    public ErrResult result { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.Router)]
  public class StatusRouter : Status
  {
    public SerialNumber serial_number { get; set; }
    public bool enabled { get; set; }
    public bool enabled_skytunnel { get; set; }
    public bool in_use { get; set; }
    public bool skytunnel_available { get; set; }
    public bool flexi_routing { get; set; }
    public bool serial_available { get; set; }
    public bool serial_in_use { get; set; }
    public uint timestamp { get; set; }
    public bool total_limit_reached { get; set; }
    public bool updown_serial_limit_reached { get; set; } //this limit rest if serial state changes for WAN. previous comment from old product:
    //"if we go through reset cycle, or if router is disabled/reenabled then reset: as state of network medium may have changed"
    public uint routing_priority_duration_sec { get; set; }
    /// <summary>
    /// routing_priority is sized by NUM_ROUTING_PRIORITY (3); router_data_count has one entry per
    /// SIM card (2).
    /// </summary>
    [StructMemberInfo(Size = CommandDefines.NUM_ROUTING_PRIORITY)]
    public byte[] routing_priority { get; set; }
    [StructMemberInfo(Size = CommonDefines.NUM_GSM_SIM_CARDS)]
    public RouterDataCount[] router_data_count { get; set; }
    public RouterDataCount wan_data_count { get; set; }
    public RouterDataCount wifi_data_count { get; set; }
    public RouterDataCount tunnel_data_count { get; set; }
    public RouterDataCount local_data_count { get; set; }
    public RouterDataCount lte_data_count { get; set; }
  }

  [StructInfo(KindOfEnum = (int)StatusType.GsmIp)]
  public class StatusGsmIp : Status //similar idea to StatusEthernet.. however include additional information from GSM/Modem context
  {
    /// <summary>
    /// Only ip_addr, subnet_mask and gateway match StatusEthernet; the SIM card and network fields
    /// come from the GSM module.
    /// </summary>
    public GsmSimCard current_sim_card { get; set; } //from top level GSM module context
    public bool link_is_up { get; set; }
    public IR.IpAddress ip_addr { get; set; }
    public IR.IpAddress subnet_mask { get; set; }
    public IR.IpAddress gateway { get; set; }
    public Network network { get; set; } //from top level GSM module context
  }

  [StructInfo(KindOfEnum = (int)StatusType.Host)]
  public class StatusHost : Status
  {
    public bool connected_to_host { get; set; }
    public bool connected_to_host_since_reset { get; set; }
    public LteNetworkAuthentication authentication { get; set; }
    public bool alternate_auth_tried_sim1 { get; set; }
    public bool alternate_auth_tried_sim2 { get; set; }
    public bool standard_auth_tried_sim1 { get; set; }
    public bool standard_auth_tried_sim2 { get; set; }
    public byte consecutive_no_host_resets { get; set; }
    /// <summary>
    /// Both duration fields are uint, so they are never negative.
    /// </summary>
    public uint connected_duration { get; set; }
    public uint disconnected_duration { get; set; }
    public Path connected_path { get; set; }
    public CommsPath connected_comms_path { get; set; }
  }
}
