/* File dbase.cs is generated from dbase.h Please do not edit! */ 

using System;
using System.Linq;
using Newtonsoft.Json;
using CodeGenHelperAttributes;

namespace J_DBASE
{
	public class DbaseDefines
	{
		/// <summary>
		/// @brief Number of @ref DBASE_t Owner
		/// </summary>
		public const int DBASE_DEFAULT = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Ip
		/// </summary>
		public const int NUM_IP = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Vuart
		/// </summary>
		public const int NUM_VUART = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t MipConnectionConfig
		/// </summary>
		public const int NUM_MIP_CONNECTION_CONFIG = 16;
		/// <summary>
		/// @brief Number of @ref DBASE_t MipCommsConfig
		/// </summary>
		public const int NUM_MIP_COMMS_CONFIG = 3;
		/// <summary>
		/// @brief Number of @ref DBASE_t MipEncryption
		/// </summary>
		public const int NUM_MIP_ENCRYPTION = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Mip
		/// </summary>
		public const int NUM_MIP = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t SkyPath
		/// </summary>
		public const int NUM_SKY_PATH = 12;
		/// <summary>
		/// @brief Number of @ref DBASE_t Skytunnel
		/// </summary>
		public const int NUM_SKYTUNNEL = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t GprsNetworkConn
		/// </summary>
		public const int NUM_GPRS_NETWORK_CONN = 2;
		/// <summary>
		/// @brief Number of @ref DBASE_t Gprs
		/// </summary>
		public const int NUM_GPRS = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t EthernetRouter
		/// </summary>
		public const int NUM_ETHERNET_ROUTER = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t BatteryTest
		/// </summary>
		public const int NUM_BATTERY_TEST = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t FirmwareUpdate
		/// </summary>
		public const int NUM_FIRMWARE_UPDATE = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t ReportingDestination
		/// </summary>
		public const int NUM_REPORTING_DESTINATION = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Interface
		/// </summary>
		public const int NUM_INTERFACE = 2;
		/// <summary>
		/// @brief Number of @ref DBASE_t Input
		/// </summary>
		public const int NUM_INPUT = 48;
		/// <summary>
		/// @brief Number of @ref DBASE_t PabxPstn
		/// </summary>
		public const int NUM_PABX_PSTN = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t GsmSim
		/// </summary>
		public const int NUM_GSM_SIM = 2;
		/// <summary>
		/// @brief Number of @ref DBASE_t Gsm
		/// </summary>
		public const int NUM_GSM = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t EolConfig
		/// </summary>
		public const int NUM_EOL_CONFIG = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Time
		/// </summary>
		public const int NUM_TIME = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t TelephoneNumber
		/// </summary>
		public const int NUM_TELEPHONE_NUMBER = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t TestReport
		/// </summary>
		public const int NUM_TEST_REPORT = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t UploadDownload
		/// </summary>
		public const int NUM_UPLOAD_DOWNLOAD = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t Review
		/// </summary>
		public const int NUM_REVIEW = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t MiscOptions
		/// </summary>
		public const int NUM_MISC_OPTIONS = 1;
		/// <summary>
		/// @brief Number of @ref DBASE_t System
		/// </summary>
		public const int NUM_SYSTEM = 1;
		/// <summary>
		/// @brief number of network path for Skypath
		/// </summary>
		public const int NUM_NETWORK_PATH = 3;
		/// <summary>
		/// @brief maximum length of DNS name
		/// </summary>
		public const int MAX_DNS_SIZE = 32;
		/// <summary>
		/// @brief maximum length of GPRS APN name
		/// </summary>
		public const int MAX_GSM_APN_SIZE = 32;
		/// <summary>
		/// @brief maximum length of GPRS APN username
		/// </summary>
		public const int MAX_GSM_USERNAME_SIZE = 32;
		/// <summary>
		/// @brief maximum length of GPRS APN password
		/// </summary>
		public const int MAX_GSM_PASSWORD_SIZE = 32;
		/// <summary>
		/// @brief encryption key length
		/// </summary>
		public const int SIZE_ENCRYP_KEY = 16;
		/// <summary>
		/// @brief Size of custom key for skytunnel
		/// </summary>
		public const int SIZE_CUSTOM_SKYTUNNEL_KEY = 4;
		/// <summary>
		/// @brief maximum input or zone name size
		/// </summary>
		public const int MAX_INPUT_NAME_LENGTH = 32;
		/// <summary>
		/// @brief maximum length of password
		/// </summary>
		public const int MAX_PASSWORD_LENGTH = 16;
		/// <summary>
		/// @brief maximum length of name
		/// </summary>
		public const int MAX_NAME_LENGTH = 32;
		/// <summary>
		/// @brief Number of reporting routes per point
		/// </summary>
		public const int NUM_REPORTING_ROUTE = 4;
		/// <summary>
		/// @brief Factory default value for udp send source port
		/// </summary>
		public const int DEFAULT_UDP_SOURCE_PORT = 41001/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_DNS_NAME
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_DNS_NAME = "skytunnel.example"/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_ADDRESS_PUBLIC
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_ADDRESS_PUBLIC = "203.0.113.10"/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_ADDRESS_TELSTRA
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_ADDRESS_TELSTRA = "172.30.3.4"/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_ADDRESS_WELDAVEL_1 (Telstra)
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_TELSTRA = "192.168.40.10"/* factory default */;
		public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_TELSTRA_2 = "192.168.41.10"/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_ADDRESS_WELDAVEL_2 (Optus backup)
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_OPTUS = "192.168.40.10"/* factory default */;
		public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_OPTUS_2 = "192.168.41.10"/* factory default */;
		/// <summary>
		/// @brief Factory default value for SKYTUNNEL_ADDRESS Europe 00 (Telstra Wholesale)
		/// </summary>
		public const string DEFAULT_SKYTUNNEL_ADDRESS_EUROPE_WL = "172.30.3.4"/* factory default */;
		/// <summary>
		/// @brief Factory default value for MULTI_SKYTUNNEL_DNS_NAME (used for review defaults)
		/// </summary>
		public const string DEFAULT_MULTI_SKYTUNNEL_DNS_NAME = "www.skytunnel.example"/* factory default */;
		/// <summary>
		/// @brief Factory default value for MULTI_SKYTUNNEL_ADDRESS_PUBLIC (used for review defaults)
		/// </summary>
		public const string DEFAULT_MULTI_SKYTUNNEL_ADDRESS_PUBLIC = "203.0.113.20"/* factory default */;
		/// <summary>
		/// @brief Factory default value for MULTI_SKYTUNNEL_ADDRESS_TELSTRA (used for review defaults)
		/// </summary>
		public const string DEFAULT_MULTI_SKYTUNNEL_ADDRESS_TELSTRA = "172.30.3.254"/* factory default */;
		/// <summary>
		/// @brief apn for Telstra inherited from SERIAL protocol as default setting
		/// </summary>
		public const string GPRS_WELDAVEL_TELSTRA_APN = "weldavel.example";
		/// <summary>
		/// @brief apn for Optus inherited from SERIAL protocol as default setting
		/// </summary>
		public const string GPRS_WELDAVEL_OPTUS_APN = "fratechip";
		/// <summary>
		/// @brief apn for Telstra inherited from SERIAL protocol as default setting
		/// </summary>
		public const string GPRS_NAB_TELSTRA_APN = "telstra.internet";
		public const string GPRS_EUROP_WL_APN = "i-apn.net";
		/// <summary>
		/// @brief #DEFAULT_SKYTUNNEL_PORT
		/// </summary>
		public const int DEFAULT_SKYTUNNEL_PORT = 40844;
		/// <summary>
		/// @brief max review tasks
		/// </summary>
		public const int MAX_REVIEW_TASKS = 32;
		/// <summary>
		/// @brief Number of Vuart network path
		/// </summary>
		public const int NUM_VUART_PATH = 4;
		/// <summary>
		/// @brief Number of Firmware Update network path
		/// </summary>
		public const int NUM_FWARE_UPDATE_PATH = 4;
		/// <summary>
		/// @brief Number of phone ring segments for answering
		/// </summary>
		public const int NUM_RING_SEGMENT = 6;
		public const int NUM_ROUTER_ENDPOINTS = 2;
		public const int NUM_T4KX_SKYTUNNEL = 1;
		public const int NUM_T4KX_FIRMWARE_UPDATE = 1;
		public const int NUM_T4KX_INTERFACE = 1;
		public const int NUM_T4KX_INPUT = 8;
		public const int NUM_T4KX_EOL_CONFIG = 1;
		public const int NUM_T4KX_TIME = 1;
		public const int NUM_T4KX_REVIEW = 1;
		public const int NUM_T4KX_MISC_OPTIONS = 1;
		public const int NUM_T4KX_ALARM_PANEL = 1;
		public const int NUM_T4KX_ALARM_PANEL_SCHEDULE = 1;
		public const int NUM_T4KX_SYSTEM = 1;
		public const int MAX_T4KX_REVIEW_TASKS = 10;
		public const int MAX_T4KX_AUTO_ARM_SCHEDULE = 7;
	} /* End of Defines */

	[StructInfo(KindOfType = typeof(DbaseType))]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public abstract class DbaseRecord
	{
		public byte index { get; set; }
	}

	[StructInfo(KindOfEnum = 0)]
	public class DbaseIp : DbaseRecord
	{
		public bool static_ip { get; set; }
		public IR.IpAddress ip_addr { get; set; }
		public IR.IpAddress subnet_mask { get; set; }
		public IR.IpAddress gateway { get; set; }
		public IR.IpAddress dns { get; set; }
	}

	[StructInfo(KindOfEnum = 1)]
	public class DbaseVuart : DbaseRecord
	{
		public bool enabled { get; set; }
		public J_COMMON.IpifType type { get; set; }
		public IR.IpAddress ip_addr { get; set; }
		public UInt16 port { get; set; }
		public UInt32 log_level { get; set; }
		public J_COMMON.NetworkPath connection_path { get; set; }
		[StructMemberInfo(Size = 4)]
		public IR.IpAddress[] ip_addr_per_path { get; set; }
		[StructMemberInfo(Size = 4)]
		public J_COMMON.Network[] network { get; set; }
	}

	[StructInfo(KindOfEnum = 2)]
	public class DbaseMipConnectionConfig : DbaseRecord
	{
		public IR.IpAddress ip_addr { get; set; }
		public UInt16 port { get; set; }
		public byte ethernet { get; set; }
		public byte gprs1 { get; set; }
		public byte gprs2 { get; set; }
		public J_COMMON.Network network { get; set; }
	} /* End of DbaseMipConnectionConfig */

	[StructInfo(KindOfEnum = 3)]
	public class DbaseMipCommsConfig : DbaseRecord
	{
		public bool enabled { get; set; }
		public UInt32 monitoring_timeout_ms { get; set; }
		public UInt32 maximum_poll_rate_ms { get; set; }
		public UInt32 maximum_ack_time_ms { get; set; }
		public UInt32 minimum_retry_time_ms { get; set; }
		public UInt32 failure_broadcast_interval_ms { get; set; }
		public bool permanent { get; set; }
		public byte online_count { get; set; }
		public UInt16 source_port { get; set; }
	} /* End of DbaseMipCommsConfig */

	[StructInfo(KindOfEnum = 4)]
	public class DbaseMipEncryption : DbaseRecord
	{
		public bool private_key { get; set; }
		[StructMemberInfo(Size = 16)]
		[JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
		public byte[] key { get; set; }
	} /* End of DbaseMipEncryption */

	[StructInfo(KindOfEnum = 5)]
	public class DbaseMip : DbaseRecord
	{
		public bool enabled { get; set; }
		public UInt16 processor_prefix { get; set; }
		public J_COMMON.DosAggression dos_aggression { get; set; }
		public bool force_connection_priority { get; set; }
	}

	[StructInfo(KindOfEnum = 6)]
	public class DbaseSkyPath : DbaseRecord
	{
		public bool enabled { get; set; }
		public IR.IpAddress sky_ip { get; set; }
		public UInt16 sky_port { get; set; }
		[StructMemberInfo(Size = 32)]
		public String sky_dns { get; set; }
		public J_COMMON.NetworkPath network_path { get; set; }
		public J_COMMON.Network network { get; set; }
	}

	[StructInfo(KindOfEnum = 7)]
	public class DbaseSkytunnel : DbaseRecord
	{
		public bool enabled { get; set; }
		public SkySuspendReason suspend_reason { get; set; }
		[StructMemberInfo(Size = 4)]
		[JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
		public byte[] custom_key { get; set; }
		public UInt32 path_check_interval_sec { get; set; }
	}

	[StructInfo(KindOfEnum = 8)]
	public class DbaseGprsNetworkConn : DbaseRecord
	{
		[StructMemberInfo(Size = 32)]
		public string apn { get; set; }
		[StructMemberInfo(Size = 32)]
		public string username { get; set; }
		[StructMemberInfo(Size = 32)]
		public string password { get; set; }
		public J_COMMON.AllowedAccessTechnology allowed { get; set; }
		public J_COMMON.PreferredAccessTechnology preferred { get; set; }
		public J_COMMON.Network networkPrimary { get; set; }
		public J_COMMON.Network networkAlternate { get; set; }
		public UInt32 max_alternate_duration_sec { get; set; }
	} /* End of DbaseGprsNetworkConn */

	[StructInfo(KindOfEnum = 9)]
	public class DbaseGprs : DbaseRecord
	{
		public bool periodic_detach { get; set; }
		public UInt32 detach_interval_sec { get; set; }
	} /* End of DbaseGprs */

	[StructInfo(KindOfEnum = 25)]
	public class DbaseEthernetRouter : DbaseRecord
	{
		public bool enabled { get; set; }
		public bool enable_serial { get; set; }
		public bool enable_flexi_routing { get; set; }
		public bool enable_skytunnel { get; set; }
		public bool skytunnel_device_local { get; set; }
		[StructMemberInfo(Size = 16)]
		public string skytunnel_destination { get; set; }
		[StructMemberInfo(Size = 2)]
		public bool[] sim_enabled { get; set; }
		public J_COMMON.IpInfo dhcps_info { get; set; }
		public J_COMMON.DhcpLease dhcp { get; set; }
		[StructMemberInfo(Size = 2)]
		public DbaseGprsNetworkConn[] gsm_network { get; set; }
		[StructMemberInfo(Size = 2)]
		public UInt32[] data_limit { get; set; }
		public UInt32 data_limit_total { get; set; }
		[StructMemberInfo(Size = 2)]
		public J_COMMON.IpEndpoint[] ip_endpoint { get; set; }
	}

	[StructInfo(KindOfEnum = 10)]
	public class DbaseBatteryTest : DbaseRecord
	{
		public bool enabled { get; set; }
		public bool daily { get; set; }
		public UInt32 time { get; set; }
		public DayOfWeek day_of_week { get; set; }
		public UInt32 duration_sec { get; set; }
	} /* End of DbaseBatteryTest */

	[StructInfo(KindOfEnum = 26)]
	public class DbaseFirmwareUpdate : DbaseRecord
	{
		public bool enable_automatic_update { get; set; }
		public bool use_skytunnel { get; set; }
		[StructMemberInfo(Size = 4)]
		public IR.IpAddress[] ip_addr_per_path { get; set; }
		[StructMemberInfo(Size = 4)]
		public J_COMMON.Network[] network { get; set; }
		public UInt16 port { get; set; }
		public UInt32 time { get; set; }
		public DayOfWeek day_of_week { get; set; }
	}

	[StructInfo(KindOfEnum = 11)]
	public class DbaseReportingDestination : DbaseRecord
	{
		[StructMemberInfo(Size = 4)]
		public J_COMMON.ReportingRoute[] alarm_route { get; set; }
	}

	[StructInfo(KindOfEnum = 12)]
	public class DbaseInterface : DbaseRecord
	{
		public InterfaceType type { get; set; }
		public J_COMMON.PanelModel model { get; set; }
		public J_COMMON.SerialInterface serial_interface { get; set; }
		public J_COMMON.BaudRate baud_rate { get; set; }
		public bool use_client_code { get; set; }
		public UInt32 test_interval_sec { get; set; }
		public J_COMMON.Aux test_aux { get; set; }
		public J_COMMON.RequiredPath required_path { get; set; }
		public J_COMMON.Destination reporting_destination { get; set; }
		public bool disable_interface_detection { get; set; }
		public bool disable_auto_pabx_polarity { get; set; }
		public bool irfast_set_time { get; set; }
		public UInt16 csv_ip_port { get; set; }
	}

	[StructInfo(KindOfEnum = 13)]
	public class DbaseInput : DbaseRecord
	{
		public bool reporting_enabled { get; set; }
		public J_COMMON.Destination reporting_destination { get; set; }
		public J_COMMON.ReportType report_type { get; set; }
		public bool swap_seal_alarm { get; set; }
		public bool seal_alarm_only { get; set; }
		public J_COMMON.AuxControl control_aux { get; set; }
		public UInt32 control_aux_time_ms { get; set; }
		public bool disable_auto { get; set; }
		[StructMemberInfo(Size = 32)]
		public string name { get; set; }
	}

	[StructInfo(KindOfEnum = 14)]
	public class DbasePabxPstn : DbaseRecord
	{
		public PanelAnswerMode answer_mode { get; set; }
		public PanelNoHost no_host { get; set; }
		public bool access_digit_enabled { get; set; }
		public byte access_digit { get; set; }
		public byte minimum_rings { get; set; }
		public byte tone_volume { get; set; }
		public UInt32 handshake_delay_ms { get; set; }
		public bool invert_pabx_polarity { get; set; }
		public UInt16 dtmf_power_threshold { get; set; }
		public UInt16 dtmf_power_ratio { get; set; }
		[StructMemberInfo(Size = 6)]
		public UInt16[] ring_cadence { get; set; }
	}

	[StructInfo(KindOfEnum = 15)]
	public class DbaseGsmSim : DbaseRecord
	{
		public bool sim_allowed { get; set; }
		public byte max_ack_count { get; set; }
		public UInt32 max_running_time_sec { get; set; }
	}

	[StructInfo(KindOfEnum = 16)]
	public class DbaseGsm : DbaseRecord
	{
		public bool enabled { get; set; }
		public bool single_sim { get; set; }
		public SimCardSlot sim_for_single_sim { get; set; }
		public SimCardSlot preferred_single_sim { get; set; }
		public bool sim_pin_optional { get; set; }
	}

	[StructInfo(KindOfEnum = 17)]
	public class DbaseEolConfig : DbaseRecord
	{
		public J_COMMON.EolConfig eol { get; set; }
	} /* End of DbaseEolConfig */

	[StructInfo(KindOfEnum = 18)]
	public class DbaseTime : DbaseRecord
	{
		public TimeSource time_source { get; set; }
		public SByte utc_offset { get; set; }
		public byte utc_offsetm { get; set; }
	}

	[StructInfo(KindOfEnum = 19)]
	public class DbaseTelephoneNumber : DbaseRecord
	{
		[StructMemberInfo(Size = 1)]
		public J_COMMON.TelephoneNumber[] telephone_number { get; set; }
	}

	[StructInfo(KindOfEnum = 20)]
	public class DbaseTestReport : DbaseRecord
	{
		public bool enabled { get; set; }
		public bool hourly { get; set; }
		public bool daily { get; set; }
		public UInt32 time { get; set; }
		public DayOfWeek day_of_week { get; set; }
	}

	[StructInfo(KindOfEnum = 21)]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class DbaseUploadDownload : DbaseRecord
	{
		public J_COMMON.UpdownMode mode { get; set; }
		public J_COMMON.ModemConfig modem_config { get; set; }
		public J_COMMON.SerialComms serial_comms { get; set; }
		public byte num_rings { get; set; }
		public byte max_serial_connections { get; set; }
	} /* End of DbaseUploadDownload */

	[StructInfo(KindOfEnum = 22)]
	public class DbaseReview : DbaseRecord
	{
		[StructMemberInfo(Size = 32)]
		[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
		public ReviewTask[] enabled_review { get; set; }
		public bool output_port0 { get; set; }
		public bool output_tcp { get; set; }
		public bool output_skytunnel { get; set; }
		public bool show_timestamp { get; set; }
		public bool show_serial_number { get; set; }
		public bool show_taskname { get; set; }
	} /* End of DbaseReview */

	[StructInfo(KindOfEnum = 23)]
	public class DbaseMiscOptions : DbaseRecord
	{
		public bool enable_console { get; set; }
		public bool disable_auto_panel_config { get; set; }
		public UInt32 reporting_timeout_ms { get; set; }
	}

	[StructInfo(KindOfEnum = 24)]
	public class DbaseSystem : DbaseRecord
	{
		public J_COMMON.ReportFormat reporting_format { get; set; }
		public J_COMMON.ClientCode client_code { get; set; }
		[StructMemberInfo(Size = 16)]
		public String password { get; set; }
		public byte group { get; set; }
		[StructMemberInfo(Size = 32)]
		public String name { get; set; }
	} /* End of DbaseSystem */

	[StructInfo(KindOfType = typeof(DbaseTypeT4kx))]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public abstract class DbaseRecordT4kx
	{
		public byte index { get; set; }
	}

	[StructInfo(KindOfEnum = 0)]
	public class DbaseT4kxSkytunnel : DbaseRecordT4kx
	{
		public bool enabled { get; set; }
	} /* End of DbaseT4kxSkytunnel */

	[StructInfo(KindOfEnum = 8)]
	public class DbaseT4kxFirmwareUpdate : DbaseRecordT4kx
	{
		public bool enable_automatic_update { get; set; }
		public UInt32 time { get; set; }
		public DayOfWeek day_of_week { get; set; }
	} /* End of DbaseT4kxFirmwareUpdate */

	[StructInfo(KindOfEnum = 1)]
	public class DbaseT4kxInterface : DbaseRecordT4kx
	{
		public InterfaceTypeT4kx type { get; set; }
		public J_COMMON.SerialInterface serial_interface { get; set; }
		public J_COMMON.BaudRate baud_rate { get; set; }
		public bool disable_interface_detection { get; set; }
	} /* End of DbaseT4kxInterface */

	[StructInfo(KindOfEnum = 6)]
	public class DbaseT4kxZoneMonitoring : DbaseRecordT4kx
	{
		public ZoneMonitorT4kx monitor_type { get; set; }
		public bool auto_isolate { get; set; }
		public bool silent_zone { get; set; }
		public J_COMMON.ReportType report_type { get; set; }
	} /* End of DbaseT4kxZoneMonitoring */

	[StructInfo(KindOfEnum = 2)]
	public class DbaseT4kxInput : DbaseRecordT4kx
	{
		public bool swap_seal_alarm { get; set; }
		public bool seal_alarm_only { get; set; }
		public bool disable_auto { get; set; }
		public J_COMMON.AuxControl control_aux { get; set; }
		public UInt32 control_aux_time_ms { get; set; }
		[StructMemberInfo(Size = 2)]
		[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
		public DbaseT4kxZoneMonitoring[] monitoring { get; set; }
		[StructMemberInfo(Size = 32)]
		public String name { get; set; }
	} /* End of DbaseT4kxInput */

	[StructInfo(KindOfEnum = 3)]
	public class DbaseT4kxEolConfig : DbaseRecordT4kx
	{
		public J_COMMON.EolConfig eol { get; set; }
	} /* End of DbaseT4kxEolConfig */

	[StructInfo(KindOfEnum = 4)]
	public class DbaseT4kxTime : DbaseRecordT4kx
	{
		public sbyte utc_offset { get; set; }
		public byte utc_offsetm { get; set; }
	} /* End of DbaseT4kxTime */

	[StructInfo(KindOfEnum = 5)]
	public class DbaseT4kxReview : DbaseRecordT4kx
	{
		[StructMemberInfo(Size = 10)]
		[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
		public ReviewTaskT4kx[] enabled_review { get; set; }
		public bool output_port0 { get; set; }
		public bool output_skytunnel { get; set; }
		public bool show_timestamp { get; set; }
		public bool show_serial_number { get; set; }
		public bool show_taskname { get; set; }
	} /* End of DbaseT4kxReview */

	[StructInfo(KindOfEnum = 6)]
	public class DbaseT4kxMiscOptions : DbaseRecordT4kx
	{
		public bool enable_console { get; set; }
		public bool disable_auto_panel_config { get; set; }
		public UInt32 reporting_timeout_ms { get; set; }
	} /* End of DbaseT4kxMiscOptions */

	public class DbaseT4kxAutoArmDisarm
	{
		[StructMemberInfo(Size = 7)]
		public bool[] enabled { get; set; }
		[StructMemberInfo(Size = 7)]
		public UInt32[] time { get; set; }
	}

	[StructInfo(KindOfEnum = 9)]
	public class DbaseT4kxAlarmPanel : DbaseRecordT4kx
	{
		public bool generate_open_close { get; set; }
		public J_COMMON.AuxT4kx strobe_aux { get; set; }
		public J_COMMON.AuxT4kx siren_aux { get; set; }
		public UInt32 siren_time_ms { get; set; }
		public J_COMMON.AuxT4kx arm_aux { get; set; }
		public J_COMMON.Input keyswitch_zone { get; set; }
		public bool keyswitch_zone_level { get; set; }
	} /* End of DbaseT4kxAlarmPanel */

	[StructInfo(KindOfEnum = 10)]
	public class DbaseT4kxAlarmPanelSchedule : DbaseRecordT4kx
	{
        [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
        public DbaseT4kxAutoArmDisarm auto_arm { get; set; }
        [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
        public DbaseT4kxAutoArmDisarm auto_disarm { get; set; }
	} /* End of DbaseT4kxAlarmPanelSchedule */

	[StructInfo(KindOfEnum = 7)]
	public class DbaseT4kxSystem : DbaseRecordT4kx
	{
		public J_COMMON.ReportFormat reporting_format { get; set; }
		public J_COMMON.ClientCode client_code { get; set; }
		[StructMemberInfo(Size = 16)]
		public String password { get; set; }
		public byte group { get; set; }
		[StructMemberInfo(Size = 32)]
		public String name { get; set; }
	} /* End of DbaseT4kxSystem */


} /* End of Dbase namespaces */

/* End of file dbase.cs */
