/*
 * Shared value types used by the command and database payloads: versions, serial numbers, network,
 * GSM, alarm, modem, serial-port and auxiliary-output records. CommonDefines holds the size limits
 * and counts. Each fixed-width string or array below repeats one of those numbers as a literal in
 * StructMemberInfo rather than referencing the constant. Apart from the constants, every class is
 * plain data with auto-properties except Version, which uses public fields and has the only
 * method, a ToString. The T4kx classes at the end parallel their general counterparts, using T4kx
 * aux and watchdog task types.
 */
using System;
using IR;
using Newtonsoft.Json;


namespace J_COMMON
{

    
	/// <summary>
	/// Each size here has a matching literal: 8 for SerialNumber and ClientCode, 16 for
	/// TelephoneNumber and PanelInfo.serial_number, 42 for PanelInfo.info, 6 for MacAddress, 2 for
	/// ClientPrefix, 512 for alarm_data, 20 for CCID and task names, and 200 for SMS text. Editing
	/// a constant alone leaves those attributes unchanged.
	/// </summary>
	public class CommonDefines
	{

        public const int NUM_GSM_INTERNET_SERVICE=4;
        public const int MAX_CLIENT_CODE_LENGTH=8;
        public const int SIZE_SERIAL_NUMBER=8;
        public const int SIZE_EXTENDED_SERIAL_NUMBER=16;
        public const int SIZE_PANEL_INFO=42;
        public const int SIZE_MAC_ADDRESS=6;
        public const int SIZE_CLIENT_PREFIX=2;
        public const int MAX_ALARM_DATA_SIZE=512;
        public const int MAX_SIM_CCID_SIZE=20;
        public const int MAX_TELEPHONE_LENGTH=16;
        public const int MAX_SMS_ASCII_SIZE=200;
        public const int NUM_EOL_RESISTANCE_WINDOW=8;
        public const int NUM_HWARE_AUX=3;
        public const int MAX_TASK_NAME_SIZE=20;
        public const int NUM_WDG_TASK=18;
        /// <summary>
        /// The four router defaults are dotted-quad strings, not IpAddress values. Under the subnet
        /// mask, the gateway, server and client addresses all fall in the same /24 network.
        /// </summary>
        public const string DEFAULT_ROUTER_DHCPS_IP_ADDR="192.168.84.2";
        public const string DEFAULT_ROUTER_DHCPS_SUBNET="255.255.255.0";
        public const string DEFAULT_ROUTER_DHCPS_GATEWAY="192.168.84.1";
        public const string DEFAULT_ROUTER_DHCP_IP_ADDR="192.168.84.100";
        /// <summary>
        /// The T4kx counts differ from the general ones: 7 watchdog tasks against 18, and 8 aux
        /// outputs against 3. No StructMemberInfo width in this file uses the three T4kx constants.
        /// </summary>
        public const int NUM_T4KX_WDG_TASK=7;
        public const int NUM_T4KX_HWARE_ZONE=8;
        public const int NUM_T4KX_HWARE_AUX=8;


	}

	/// <summary>
	/// Uses fields rather than properties. build is a UInt16, so it can exceed 255, while the other
	/// three parts are bytes (0 to 255).
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class Version
	{      


        public Byte major;
        public Byte minor;
        public Byte bugfix;
        public UInt16 build;


        /// <summary>
        /// Joins the four parts with dots, in major, minor, bugfix, build order and with no
        /// padding: major 1, minor 4, bugfix 0 and build 312 give 1.4.0.312.
        /// </summary>
        public  override string ToString()
        {
    return string.Format("{0}.{1}.{2}.{3}",major,minor,bugfix,build);

        }


	}

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class SerialNumber
	{      


		[CodeGenHelperAttributes.StructMemberInfo(Size=8)]
        public string value{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class MacAddress
	{      


		/// <summary>
		/// Has no initializer, so value is null until set, unlike CmdFwareUpdate.new_mac_address.
		/// </summary>
		[CodeGenHelperAttributes.StructMemberInfo(Size=6)]
        [JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
        public byte[] value{get; set;}


    }

	/// <summary>
	/// resistance_max and state are parallel arrays of eight (NUM_EOL_RESISTANCE_WINDOW). Nothing
	/// here checks that both are assigned at that length.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class EolConfig
	{      


		[CodeGenHelperAttributes.StructMemberInfo(Size=8)]
        public UInt16[] resistance_max{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=8)]
        public InputState[] state{get; set;}


		public UInt32 debounce_state{get; set;}


		public UInt32 debounce_alarm{get; set;}


		public UInt32 debounce_restore{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class ClientCode
	{      


		[CodeGenHelperAttributes.StructMemberInfo(Size=8)]
        public string value{get; set;}


    }

	/// <summary>
	/// Unlike most classes here, this one carries no TypeConverter attribute; WdgTaskState and
	/// WdgTaskT4kxState lack it as well.
	/// </summary>
	public class ClientPrefix
	{      


		[CodeGenHelperAttributes.StructMemberInfo(Size=2)]
        public string value{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class ReportingRoute
	{      


		public Path route1{get; set;}


		public Path route2{get; set;}


    }

	/// <summary>
	/// data_size is a UInt16 and can hold values above 512, the alarm_data width in AlarmPacket. No
	/// code here ties the two together.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class AlarmHeader
	{      


		public ReportFormat format{get; set;}


		public AlarmSource source{get; set;}


		public UInt16 data_size{get; set;}


		public UInt32 sequence{get; set;}


		public UInt32 timestamp{get; set;}


    }

	/// <summary>
	/// Together with AlarmResponsePacket, this is the only class in this file with a StructInfo
	/// attribute, set with ExcludeFromTopLevelTypes false.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(ExcludeFromTopLevelTypes=false)]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class AlarmPacket
	{      


		public AlarmHeader header{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=512)]
        public string alarm_data{get; set;}


    }

	/// <summary>
	/// Reuses AlarmHeader, so a reply carries the same format, source, size, sequence and timestamp
	/// fields as the packet, followed by an AlarmResult instead of data.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(ExcludeFromTopLevelTypes=false)]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class AlarmResponsePacket
	{      


		public AlarmHeader header{get; set;}


		public AlarmResult result{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class SimCard
	{      


		public bool present{get; set;}


		public bool in_use{get; set;}


		public bool sim_pin_set{get; set;}


		public SimState state{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=20)]
        public string CCID{get; set;}


    }

	/// <summary>
	/// The three signal readings are SByte, which is signed and ranges from -128 to 127. The other
	/// numeric fields are UInt32.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class GsmNetwork
	{      


		public UInt32 registration_status{get; set;}


		public UInt32 network_operator{get; set;}


		public UInt32 network_lac{get; set;}


		public UInt32 network_cell_id{get; set;}


		public UInt32 access_technology{get; set;}


		public SByte signal_strength_rssi{get; set;}


		public Network network{get; set;}


		public SByte signal_rsrp{get; set;}


		public SByte signal_rsrq{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class TelephoneNumber
	{      


		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        public string number{get; set;}


    }

	/// <summary>
	/// Widths are 16 for the number (MAX_TELEPHONE_LENGTH) and 200 for the text
	/// (MAX_SMS_ASCII_SIZE).
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class SimulatedSms
	{      


		public TelephoneNumber sms_number{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=200)]
        public string message{get; set;}


    }

	/// <summary>
	/// tx_gain and rx_gain are signed ints with no bounds applied here.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class ModemConfig
	{      


		public ModemComms mode{get; set;}


		public ModemChannel channel{get; set;}


		public ModemDuplex duplex{get; set;}


		public int tx_gain{get; set;}


		public int rx_gain{get; set;}


		public bool hdx_carrier{get; set;}


		public UInt16 min_panel_receive{get; set;}


		public bool v22_fast_train{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class SerialComms
	{      


		public SerialInterface serial_interface{get; set;}


		public BaudRate baud{get; set;}


		public DataBits data_bits{get; set;}


		public Parity parity{get; set;}


		public StopBits stop_bits{get; set;}


    }

	/// <summary>
	/// start_time and end_time are UInt32. The three flags cover ethernet and two SIM cards.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class PathTest
	{      


		public PathTestState state{get; set;}


		public Path path{get; set;}


		public UInt32 start_time{get; set;}


		public UInt32 end_time{get; set;}


		public bool ethernet{get; set;}


		public bool gsm_sim_1{get; set;}


		public bool gsm_sim_2{get; set;}


    }

	/// <summary>
	/// Remaining time is split into seconds and milliseconds, whereas AuxStateT4kx keeps
	/// milliseconds only.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class AuxState
	{      


		public Aux aux{get; set;}


		public AuxControl state{get; set;}


		public UInt32 time_remaining_sec{get; set;}


		public UInt32 time_remaining_ms{get; set;}


    }

	/// <summary>
	/// Bundles status, last pat and a 20-wide name for one task, the per-task form of
	/// StatusWatchdog's two parallel arrays.
	/// </summary>
	public class WdgTaskState
	{      


		public WdgState status{get; set;}


		public UInt32 last_pat{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=20)]
        public string name{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class IpInfo
	{      


		public IR.IpAddress ip_addr{get; set;}


		public IR.IpAddress subnet_mask{get; set;}


		public IR.IpAddress gateway{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class DhcpLease
	{      


		public bool enabled{get; set;}


		public IR.IpAddress start_ip_addr{get; set;}


		public IR.IpAddress end_ip_addr{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class IpEndpoint
	{      


		public IR.IpAddress ip_addr{get; set;}


		public UInt16 port{get; set;}


		public IpifType protocol{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class PanelInfo
	{      


		public PanelModel model{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        public string serial_number{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=42)]
        public string info{get; set;}


    }

	/// <summary>
	/// Keeps current and previous figures side by side: UInt32 counts and byte serial up/down
	/// counts (0 to 255).
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class RouterDataCount
	{      


		public bool limit_reached{get; set;}


		public Byte current_serial_updown{get; set;}


		public Byte previous_serial_updown{get; set;}


		public UInt32 current{get; set;}


		public UInt32 previous{get; set;}


    }

	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class AuxStateT4kx
	{      


		public AuxT4kx aux{get; set;}


		public AuxControl state{get; set;}


		public UInt32 time_remaining_ms{get; set;}


    }

	/// <summary>
	/// Identifies its task by a WdgTaskT4kx value, where WdgTaskState carries a WdgState status
	/// instead.
	/// </summary>
	public class WdgTaskT4kxState
	{      


		public WdgTaskT4kx task{get; set;}


		public UInt32 last_pat{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=20)]
        public string name{get; set;}


    }

}
