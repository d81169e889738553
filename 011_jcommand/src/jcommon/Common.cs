/*
 * Shared data shapes and size limits for the command, status and alarm messages in jcommand and
 * jwrapper. Apart from Version.ToString the classes hold data only and have no behaviour.
 * Fixed-length strings and arrays take their sizes from CommonDefines through StructMemberInfo, so
 * one constant can govern members in several classes. An alarm pairs an AlarmHeader with an
 * abstract AlarmInfo that must be filled with a derived class, and the reply to it pairs the same
 * header type with an AlarmResult.
 */
namespace jcommon
{
  using CodeGenHelperAttributes;
  using IR.CodeGenHelpers;
  using Newtonsoft.Json;
  using System.ComponentModel;

  /// <summary>
  /// A single constant can size members in more than one class. For example, NUM_GSM_SIM_CARDS
  /// sizes StatusGsm.sim_card, StatusGsm.network and StatusRouter.router_data_count, so changing it
  /// changes all three array lengths together.
  /// </summary>
  public class CommonDefines
  {
    public const int MAX_CLIENT_CODE_LENGTH = 8;
    /// <summary>
    /// There are two serial number lengths. SIZE_SERIAL_NUMBER (10) sizes SerialNumber.value, while
    /// SIZE_EXTENDED_SERIAL_NUMBER (16) sizes PanelInfo.serial_number, which is the panel's own
    /// number.
    /// </summary>
    public const int SIZE_SERIAL_NUMBER = 10;
    public const int SIZE_EXTENDED_SERIAL_NUMBER = 16;
    public const int SIZE_PANEL_INFO = 42;
    public const int SIZE_MAC_ADDRESS = 6;
    public const int SIZE_CLIENT_PREFIX = 2;
    public const int MAX_ALARM_DATA_SIZE = 512;
    public const int MAX_SIM_CCID_SIZE = 20;
    public const int MAX_TELEPHONE_LENGTH = 16;
    public const int MAX_SMS_ASCII_SIZE = 200;
    public const int NUM_EOL_RESISTANCE_WINDOW = 8;
    /// <summary>
    /// NUM_HWARE_AUX sizes StatusAllAux.aux_state. NUM_WDG_TASK sizes both StatusWatchdog.status
    /// and StatusWatchdog.last_pat, so those two arrays always have the same length.
    /// </summary>
    public const int NUM_HWARE_AUX = 3;
    public const int MAX_TASK_NAME_SIZE = 20;
    public const int NUM_WDG_TASK = 18;
    public const int NUM_GSM_SIM_CARDS = 2;
    public const string DEFAULT_ROUTER_DHCPS_IP_ADDR = "192.168.84.2";
    public const string DEFAULT_ROUTER_DHCPS_SUBNET = "255.255.255.0";
    public const string DEFAULT_ROUTER_DHCPS_GATEWAY = "192.168.84.1";
    public const string DEFAULT_ROUTER_DHCP_IP_ADDR = "192.168.84.100";
    public const int NUM_T4KX_WDG_TASK = 7;
    public const int NUM_T4KX_HWARE_ZONE = 8;
    public const int NUM_T4KX_HWARE_AUX = 8;
    /// <summary>
    /// Despite its name, this size also caps FwareUpdate.skytunnel_file_name and
    /// StatusMisc.date_time, not only UUID strings.
    /// </summary>
    public const int MAX_UUID_STRING_SIZE = 32;
  }

  public class DbaseRecordHeader
  {
    [StructMemberInfo(Size = CommonDefines.MAX_UUID_STRING_SIZE)]
    public string uuid { get; set; }
    public DbaseRecordState state { get; set; }
    public long last_modified { get; set; }
    public ulong modification_count { get; set; }
    public uint version { get; set; }
  }

  //Can't derive from number as it doesn't really serialise how we would like presently
  //so just wrap instead
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class Version
  {
    /// <summary>
    /// These are public fields rather than properties. Newtonsoft serialises public fields by
    /// default, so they still appear in the JSON. The first three fields range from 0 to 255 and
    /// build ranges from 0 to 65535.
    /// </summary>
    public byte major;
    public byte minor;
    public byte bugfix;
    public ushort build;

    public override string ToString()
    {
      return string.Format("{0}.{1}.{2}.{3}", major, minor, bugfix, build);
    }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class SerialNumber
  {
    [StructMemberInfo(Size = CommonDefines.SIZE_SERIAL_NUMBER)]
    public string value { get; set; }
  }

  /// <summary>
  /// The six-byte value goes through ByteArrayConverter through its JsonConverter attribute. This
  /// replaces Newtonsoft's default handling of byte arrays, which would otherwise write a base64
  /// string.
  /// </summary>
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class MacAddress
  {
    [StructMemberInfo(Size = CommonDefines.SIZE_MAC_ADDRESS)]
    [JsonConverter(typeof(ByteArrayConverter))]
    public byte[] value { get; set; }

  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class Eol
  {
    /// <summary>
    /// resistance_max and state are both sized by NUM_EOL_RESISTANCE_WINDOW (8), so the two arrays
    /// keep equal lengths.
    /// </summary>
    [StructMemberInfo(Size = CommonDefines.NUM_EOL_RESISTANCE_WINDOW)]
    public ushort[] resistance_max { get; set; }
    [StructMemberInfo(Size = CommonDefines.NUM_EOL_RESISTANCE_WINDOW)]
    public InputState[] state { get; set; }

    public uint debounce_state { get; set; }
    public uint debounce_alarm { get; set; }
    public uint debounce_restore { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class ClientCode
  {
    [StructMemberInfo(Size = CommonDefines.MAX_CLIENT_CODE_LENGTH)]
    public string value { get; set; }
  }

  /// <summary>
  /// Unlike most of its neighbours, ClientPrefix has no TypeConverter attribute. Its two-character
  /// limit comes from SIZE_CLIENT_PREFIX.
  /// </summary>
  public class ClientPrefix
  {
    [StructMemberInfo(Size = CommonDefines.SIZE_CLIENT_PREFIX)]
    public string value { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class ReportingRoute
  {
    public Path route1 { get; set; }
    public Path route2 { get; set; }
  }

  /// <summary>
  /// Because AlarmInfo is abstract, it cannot be created on its own. It holds the raw alarm_data of
  /// up to 512 characters, and each derived class adds fields split out for its own alarm format.
  /// </summary>
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public abstract class AlarmInfo
  {
    [StructMemberInfo(Size = CommonDefines.MAX_ALARM_DATA_SIZE)]
    public string alarm_data { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class ContactIdInfo : AlarmInfo
  {
    public bool text { get; set; }
    public string client_code { get; set; }
    public string identifier { get; set; }
    public string cid_event { get; set; }
    public string code { get; set; }
    public string group { get; set; }
    public string point { get; set; }
    public string checksum { get; set; }
    public string review_text { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class IrFastInfo : AlarmInfo
  {
    public bool text { get; set; }
    public bool integriti { get; set; }
    public string client_code { get; set; }
    public string area_index { get; set; }
    public string module_index { get; set; }
    public string input_index { get; set; }
    public string user_index { get; set; }
    public string review_text { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class AlarmHeader
  {
    public AlarmSource source { get; set; }
    public ushort data_size { get; set; }
    public uint sequence { get; set; }
    public uint timestamp { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  [StructInfo(ExcludeFromTopLevelTypes = false)]  //by default codemaker attempts to register top level struct 
  //(that is referenced from elsewhere). however because it has OneOf members it tries to register base struct
  //which has not concrete derived type instantiated.. which will fail.. and register this type as KindOfType...
  //so instead we just force it to register the class as normal base class
  public class AlarmPacket
  {
    /// <summary>
    /// alarm_info is declared as the abstract AlarmInfo, so any instance placed here must be a
    /// derived class such as ContactIdInfo or IrFastInfo.
    /// </summary>
    public AlarmHeader header { get; set; }
    public AlarmInfo alarm_info { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  [StructInfo(ExcludeFromTopLevelTypes = false)]  //see comment above for why
  public class AlarmResponsePacket
  {
    public AlarmHeader header { get; set; }
    /// <summary>
    /// The reply reuses the AlarmHeader type of the alarm it answers and replaces the alarm body
    /// with a result.
    /// </summary>
    public AlarmResult result { get; set; }
  }

  /// <summary>
  /// StatusGsm carries these in an array of NUM_GSM_SIM_CARDS entries. The ccid is limited to 20
  /// characters.
  /// </summary>
  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class SimCard
  {
    public bool present { get; set; }
    public bool in_use { get; set; }
    public bool sim_pin_set { get; set; }
    public SimState state { get; set; }
    [StructMemberInfo(Size = CommonDefines.MAX_SIM_CCID_SIZE)]
    public string ccid { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class GsmNetwork
  {
    /// <summary>
    /// All readings, including the signal values, are kept as strings, so nothing here parses them
    /// into numbers or checks their ranges.
    /// </summary>
    public string registration_status { get; set; }
    public string network_operator { get; set; }
    public string network_lac { get; set; }
    public string network_cell_id { get; set; }
    public string access_technology { get; set; }
    public string signal_strength_rssi { get; set; }
    public Network network { get; set; }
    public string signal_rsrp { get; set; }
    public string signal_rsrq { get; set; }
    public string signal_snr { get; set; }
    public string operator_name { get; set; }
    public string network_string { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class TelephoneNumber
  {
    [StructMemberInfo(Size = CommonDefines.MAX_TELEPHONE_LENGTH)]
    public string number { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class SimulatedSms
  {
    /// <summary>
    /// SimulatedSmsWrite sends this type and ResponseSimulatedSmsRead returns it. The message is
    /// capped at MAX_SMS_ASCII_SIZE (200) characters.
    /// </summary>
    public TelephoneNumber sms_number { get; set; }
    [StructMemberInfo(Size = CommonDefines.MAX_SMS_ASCII_SIZE)]
    public string message { get; set; }

  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class ModemConfig
  {
    public ModemComms mode { get; set; }
    public ModemChannel channel { get; set; }
    public ModemDuplex duplex { get; set; }
    public int tx_gain { get; set; }
    public int rx_gain { get; set; }
    public bool hdx_carrier { get; set; }
    public ushort min_panel_receive { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class SerialComms
  {
    public SerialInterface serial_interface { get; set; }
    public BaudRate baud { get; set; }
    public DataBits data_bits { get; set; }
    public Parity parity { get; set; }
    public StopBits stop_bits { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class PathTest
  {
    /// <summary>
    /// StatusPathTest returns this inside a status reply. PathTestTrigger carries only the Path to
    /// test.
    /// </summary>
    public PathTestState state { get; set; }
    public Path path { get; set; }
    public uint start_time { get; set; }
    public uint end_time { get; set; }
    public bool ethernet { get; set; }
    public bool gsm_sim_1 { get; set; }
    public bool gsm_sim_2 { get; set; }
    public bool wifi { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class AuxState
  {
    /// <summary>
    /// StatusAllAux holds one of these for each of the NUM_HWARE_AUX outputs. AuxControlCmd sets
    /// the same Aux and AuxControl pair along with a time in milliseconds.
    /// </summary>
    public Aux aux { get; set; }
    public AuxControl state { get; set; }
    public uint time_remaining_ms { get; set; }
  }

  //if we define deserialise for this down in one of the subclass (StatusWatchdog).. deserialise
  //works ok... but serialise does not. so serialise would only work from the top down. so for now don't serialise this derived class
  public class WdgTaskState
  {
    /// <summary>
    /// This class keeps status, last_pat and name together for one task. StatusWatchdog instead
    /// sends status and last_pat as two separate arrays.
    /// </summary>
    public WdgState status { get; set; }
    public uint last_pat { get; set; }
    [StructMemberInfo(Size = CommonDefines.MAX_TASK_NAME_SIZE)]
    public string name { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class IpInfo
  {
    public IR.IpAddress ip_addr { get; set; }
    public IR.IpAddress subnet_mask { get; set; }
    public IR.IpAddress gateway { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class DhcpLease
  {
    public bool enabled { get; set; }
    public IR.IpAddress start_ip_addr { get; set; }
    public IR.IpAddress end_ip_addr { get; set; }
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class PanelInfo
  {
    /// <summary>
    /// StatusPanel uses this type for both the dialler panel and the serial panel.
    /// ResponseSimulatedSmsRead also returns it as device_info.
    /// </summary>
    public PanelModel model { get; set; }
    [StructMemberInfo(Size = CommonDefines.SIZE_EXTENDED_SERIAL_NUMBER)]
    public string serial_number { get; set; }//this is the panel reported serial number (not Skytunnel serial number)
    [StructMemberInfo(Size = CommonDefines.SIZE_PANEL_INFO)]
    public string info { get; set; }//panel specific additional information (don't rely on this being in specific format)
  }

  [TypeConverter(typeof(SerializableExpandableObjectConverter))]
  public class RouterDataCount
  {
    /// <summary>
    /// StatusRouter keeps one of these for each SIM card, plus separate counts for WAN, WiFi,
    /// tunnel, local and LTE. The current and previous counters are ulong values, so they do not
    /// wrap at 32 bits.
    /// </summary>
    public bool limit_reached { get; set; }
    public byte current_serial_updown { get; set; }
    public byte previous_serial_updown { get; set; }
    public ulong current { get; set; }
    public ulong previous { get; set; }
  }
}
