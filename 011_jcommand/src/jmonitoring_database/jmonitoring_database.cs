/*
 * Defines the monitoring database schema: DbaseDefines holds per-type record counts, field sizes
 * and default strings and ports, and each record class derives from DbaseRecord and is tagged with
 * its DbaseType member through StructInfo. The NUM_ counts set how many slots GetDbaseDefinition
 * gives each type, and StructMemberInfo Size values become array lengths when CreateObject builds
 * defaults, so changing either alters the shape of the default database. Records hold only
 * auto-properties; helper classes such as RouteTest and IrfastOptions are built as parts of their
 * parent records.
 */
using System;
using IR;
using IR.CodeGenHelpers;
using CodeGenHelperAttributes;
using Newtonsoft.Json;
using jcommon;

namespace jmonitoring_database
{
    public class DbaseDefines
    {
        public const int DBASE_DEFAULT				= 1;
        #region structure index numbers
        /// <summary>
        /// Each NUM_ value is the slot count GetDbaseDefinition assigns its record type; for
        /// example NUM_INPUT_CONFIG of 48 gives a 48-element InputConfig array indexed 0 to 47, and
        /// an overlay at index 48 or above is dropped.
        /// </summary>
        public const int NUM_IP_ADDRESS 			= 1;
        public const int NUM_MIP_CONNECTION_CONFIG  = 16;
        public const int NUM_MIP_COMMS_CONFIG       = 4;
        public const int NUM_MIP_ENCRYPTION         = 1;
        public const int NUM_MIP                    = 1;
        public const int NUM_SKY_PATH               = 12;
        public const int NUM_SKYTUNNEL              = 1;
        public const int NUM_CLOUD                  = 1;
        public const int NUM_GPRS_NETWORK_CONN      = 2;
        public const int NUM_GPRS                   = 1;
        public const int NUM_ROUTER                 = 1;
        public const int NUM_FIRMWARE_UPDATE        = 1;
        public const int NUM_REPORTING              = 1;
        public const int NUM_INTERFACE              = 1;
        public const int NUM_INPUT_CONFIG           = 48;
        public const int NUM_PABX_PSTN              = 1;
        public const int NUM_GSM_SIM                = 2;
        public const int NUM_GSM                    = 1;
        public const int NUM_ETHERNET_PATH          = 1;
        public const int NUM_WIFI_PATH              = 1;
        public const int NUM_EOL_CONFIG             = 1;
        public const int NUM_TIME                   = 1;
        public const int NUM_TEST_REPORT            = 1;
        public const int NUM_UPLOAD_DOWNLOAD        = 1;
        public const int NUM_REVIEW                 = 1;
        public const int NUM_MISC_OPTIONS			= 1;
        public const int NUM_SYSTEM_CONFIG          = 1;
        #endregion structure index numbers
        #region structure field size defines
        /// <summary>
        /// These sizes are passed as StructMemberInfo Size on string properties; CreateObject
        /// ignores the size for strings and sets them to the empty string, so the limits play no
        /// part while building defaults.
        /// </summary>
        public const int MAX_DNS_SIZE               = 256;
        public const int MAX_GSM_APN_SIZE           = 32;
        public const int MAX_GSM_USERNAME_SIZE      = 32;
        public const int MAX_GSM_PASSWORD_SIZE      = 32;
        /// <summary>
        /// Used as array lengths: CreateObject gives MipEncryption.key 16 elements and
        /// Skytunnel.custom_key 4.
        /// </summary>
        public const int SIZE_MIP_ENCRYP_KEY        = 16;
        public const int SIZE_CUSTOM_SKYTUNNEL_KEY  = 4;
        public const int MAX_INPUT_NAME_LENGTH		= 32;
        public const int MAX_PASSWORD_LENGTH 		= 16;
        public const int MAX_NAME_LENGTH			= 32;
        public const int MAX_TIME_ZONE_NAME_LENGTH  = 32;
        #endregion structure field size defines
        #region default values
        /// <summary>
        /// None of these defaults is read by the reflective builder; its ports come out 0 and its
        /// strings empty unless an overlay record in DbaseRecordDefaults sets them.
        /// </summary>
        public const int	DEFAULT_UDP_SOURCE_PORT	                = 41001;
        public const string DEFAULT_SKYTUNNEL_DNS_NAME              = "relay.example";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_PUBLIC        = "203.0.113.10";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_TELSTRA       = "172.30.3.4";
        /// <summary>
        /// Some of these address constants hold the same value under different names; each is a
        /// separate constant, so changing one leaves the others as they are.
        /// </summary>
        public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_TELSTRA = "192.168.40.10";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_TELSTRA_2 = "192.168.41.10";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_OPTUS   = "192.168.40.10";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_WELDAVEL_OPTUS_2 = "192.168.41.10";
        public const string DEFAULT_SKYTUNNEL_ADDRESS_PELRERIO     = "172.30.3.4";
        public const string DEFAULT_MULTI_SKYTUNNEL_DNS_NAME        = "www.relay.example";
        public const string DEFAULT_MULTI_SKYTUNNEL_ADDRESS_PUBLIC  = "203.0.113.20";
        public const string DEFAULT_MULTI_SKYTUNNEL_ADDRESS_TELSTRA_MPLS       = "172.30.3.254";
        public const string GPRS_WELDAVEL_TELSTRA_APN                  = "customer-apn.example";
        public const string GPRS_WELDAVEL_OPTUS_APN                    = "fratechip";
        public const string GPRS_NAB_TELSTRA_APN                    = "telstra.internet";
        public const string GPRS_EUROP_WL_APN                       = "i-apn.net";
        public const int DEFAULT_SKYTUNNEL_PORT                     = 40844;
        public const int MAX_REVIEW_TASKS                           = 32;
        #endregion
        #region miscellaneous defines
        public const int                            NUM_FWARE_UPDATE_PATH = 5;
        public const int                            NUM_RING_SEGMENT    = 6;
        public const int                            NUM_ROUTER_ENDPOINTS = 2;
        #endregion
    }

    /// <summary>
    /// CreateObject returns null for abstract types, so only the concrete subclasses listed in
    /// GetDbaseDefinition are ever instantiated as slots.
    /// </summary>
    [StructInfo(KindOfType=typeof(DbaseType))]
    [System.ComponentModel.TypeConverter(typeof(SerializableExpandableObjectConverter))]
    public abstract class DbaseRecord
    {
        /// <summary>
        /// Subclasses declare no constructors, so each gets an implicit public parameterless one
        /// that calls this, which is what Activator.CreateInstance in CreateObject needs.
        /// </summary>
        protected DbaseRecord() {}
    }

    /// <summary>
    /// One of sixteen slots; ip_addr and network are filled by CreateObject's recursion like any
    /// other property, while the four byte fields start at 0.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.MipConnectionConfig)]
    public class MipConnectionConfig : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.MAX_DNS_SIZE)]
        public string mip_dns { get; set; }
        public IpAddress ip_addr { get; set; }
        public UInt16    port { get; set; }
        public byte ethernet { get; set; }
        public byte gprs1 { get; set; }
        public byte gprs2 { get; set; }
        public byte wifi { get; set; }
        public Network network { get; set; }
    }

    /// <summary>
    /// Four slots; every timing field starts at 0 and enabled at false in the generated defaults,
    /// so non-zero timings come only from overlay records.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.MipCommsConfig)]
    public class MipCommsConfig : DbaseRecord
    {
        public bool enabled { get; set; }
        public uint monitoring_timeout_ms { get; set; }
        public uint maximum_poll_rate_ms { get; set; }
        public uint maximum_ack_time_ms { get; set; }
        public uint minimum_retry_time_ms { get; set; }
        public uint failure_broadcast_interval_ms { get; set; }
        public bool permanent { get; set; }
        public byte online_count { get; set; }
        public UInt16    source_port { get; set; }
    }

    /// <summary>
    /// key is serialized through ByteArrayConverter rather than by Newtonsoft's built-in byte array
    /// handling, and its length comes from SIZE_MIP_ENCRYP_KEY when defaults are built.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.MipEncryption)]
    public class MipEncryption : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.SIZE_MIP_ENCRYP_KEY)]
        [JsonConverter(typeof(ByteArrayConverter))]
        public byte[] key { get; set; }
    }

    /// <summary>
    /// Single slot; a default Mip has enabled and force_connection_priority false and
    /// dos_aggression Low.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.Mip)]
    public class Mip : DbaseRecord
    {
        public bool enabled { get; set; }
        public UInt16 processor_prefix { get; set; }
        public DosAggression dos_aggression { get; set; }
        public bool force_connection_priority { get; set; }
    }

    /// <summary>
    /// Twelve slots; sky_dns carries the MAX_DNS_SIZE tag but defaults to the empty string, and
    /// sky_port to 0.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.SkyPath)]
    public class SkyPath : DbaseRecord
    {
        public bool enabled { get; set; }
        public IpAddress sky_ip { get; set; }
        public UInt16 sky_port { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_DNS_SIZE)]
        public string sky_dns { get; set; }
        public NetworkPath network_path { get; set; }
        public Network network { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.Skytunnel)]
    public class Skytunnel : DbaseRecord
    {
        public bool enabled { get; set; }
        [StructMemberInfo(Size = DbaseDefines.SIZE_CUSTOM_SKYTUNNEL_KEY)]
        [JsonConverter(typeof(ByteArrayConverter))]
        public byte[] custom_key { get; set; }
        public uint path_check_interval_sec { get; set; }
        public bool disable_skytunnel_fallback_path { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.Cloud)]
    public class Cloud : DbaseRecord
    {
        public Path preferred_connection { get; set; }
    }

    /// <summary>
    /// Besides the two top-level slots, this type is also the element type of Router.gsm_network,
    /// where CreateObject builds two more instances inside the single Router record; apn, username
    /// and password default to empty strings.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.GprsNetworkConn)]
    public class GprsNetworkConn : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.MAX_GSM_APN_SIZE)]
        public string apn { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_GSM_USERNAME_SIZE)]
        public string username { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_GSM_PASSWORD_SIZE)]
        public string password { get; set; }
        public AllowedAccessTechnology allowed { get; set; }
        public PreferredAccessTechnology preferred { get; set; }
        public Network network_primary { get; set; }
        public Network network_alternate { get; set; }
        public uint max_alternate_duration_sec { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.Gprs)]
    public class Gprs : DbaseRecord
    {
        public bool periodic_detach { get; set; }
        public uint detach_interval_sec { get; set; }
    }

    /// <summary>
    /// Not a DbaseRecord and not a key in GetDbaseDefinition; it appears only as the element type
    /// of Router.route_test, so CreateObject builds two instances inside the Router default.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(SerializableExpandableObjectConverter))]
    public class RouteTest 
    {
        public RouteCheckType check_type { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_DNS_SIZE)]
        public string dns { get; set; }		// DNS Name
        public IpAddress ip_addr { get; set; }
        public UInt16 port { get; set; }
    }

    /// <summary>
    /// The four arrays share the size NUM_ROUTER_ENDPOINTS (2), so a default Router has sim_enabled
    /// {false, false}, data_limit {0, 0}, and two built GprsNetworkConn and RouteTest instances.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.Router)]
    public class Router : DbaseRecord
    {
        public bool enabled { get; set; }
        [StructMemberInfo(Size = DbaseDefines.NUM_ROUTER_ENDPOINTS)]
        public bool[] sim_enabled { get; set; }
        [StructMemberInfo(Size = DbaseDefines.NUM_ROUTER_ENDPOINTS)]
        public GprsNetworkConn[] gsm_network { get; set; }
        [StructMemberInfo(Size = DbaseDefines.NUM_ROUTER_ENDPOINTS)]
        public UInt64[] data_limit { get; set; }
        public UInt64 data_limit_total { get; set; }
        [StructMemberInfo(Size = DbaseDefines.NUM_ROUTER_ENDPOINTS)]
        public RouteTest[] route_test { get; set; }
    }

    /// <summary>
    /// A default record has enable_automatic_update false and day_of_week Sunday (0).
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.FirmwareUpdate)]
    public class FirmwareUpdate : DbaseRecord
    {
        public bool enable_automatic_update { get; set; }
        public uint time { get; set; }
        public jcommon.DayOfWeek day_of_week { get; set; }
    }

    /// <summary>
    /// Nested in Reporting rather than a slot type; CreateObject creates it, so a default Reporting
    /// has a non-null irfast_options with both flags false.
    /// </summary>
    public class IrfastOptions
    {
        public bool generate_text { get; set; }
        public bool integriti_format { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.Reporting)]
    public class Reporting : DbaseRecord
    {
        public ReportFormat reporting_format { get; set; }
        public ClientCode client_code { get; set; }
        public byte group { get; set; }
        public ReportingRoute alarm_route { get; set; }
        public IrfastOptions irfast_options { get; set; }
        public uint reporting_timeout_ms { get; set; }
    }

    /// <summary>
    /// A default Interface gets baud_rate Baud300, tcp_port and ip_timeout_sec 0, and every flag
    /// false.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.Interface)]
    public class Interface : DbaseRecord
    {
        public InterfaceType dialler_type { get; set; }
        public InterfaceType serial_type { get; set; }
        public InterfaceType ip_type { get; set; }
        public PanelModel model { get; set; }
        public SerialInterface serial_interface { get; set; }
        public BaudRate baud_rate { get; set; }
        public bool use_client_code { get; set; }
        public RequiredPath required_path { get; set; }
        public bool disable_interface_detection { get; set; }
        public bool disable_auto_pabx_polarity { get; set; }
        public bool irfast_set_time { get; set; }
        public int  tcp_port { get; set; }
        public int ip_timeout_sec { get; set; }
        public bool ip_timeout_enable { get; set; }
    }

    /// <summary>
    /// Forty-eight slots; a default entry has reporting_enabled false, control_aux Off,
    /// contactid_code 0 and an empty name.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.InputConfig)]
    public class InputConfig : DbaseRecord
    {
        public bool reporting_enabled { get; set; }
        public ReportType report_type { get; set; }
        public UInt16 contactid_code { get; set; }
        public bool swap_seal_alarm { get; set; }
        public bool seal_alarm_only { get; set; }
        public AuxControl control_aux { get; set; }
        public uint control_aux_time_ms { get; set; }
        public bool disable_auto { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_INPUT_NAME_LENGTH)]
        public string name { get; set; }
    }

    /// <summary>
    /// ring_cadence holds NUM_RING_SEGMENT (6) UInt16 values, all 0 by default.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.PabxPstn)]
    public class PabxPstn : DbaseRecord
    {
        public byte minimum_rings { get; set; }
        public byte tone_volume { get; set; }
        public uint handshake_delay_ms { get; set; }
        public bool invert_pabx_polarity { get; set; }
        public UInt16 dtmf_power_threshold { get; set; }
        [StructMemberInfo(Size = DbaseDefines.NUM_RING_SEGMENT)]
        public UInt16[] ring_cadence { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.GsmSim)]
    public class GsmSim : DbaseRecord
    {
        public bool sim_allowed { get; set; }
        public byte max_ack_count { get; set; }
        public uint    max_running_time_sec { get; set;}
    }

    /// <summary>
    /// sim_for_single_sim and preferred_single_sim use the same SimCardSlot type as
    /// StatusNonVolatile.single_sim_card.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.Gsm)]
    public class Gsm : DbaseRecord
    {
        public bool enabled { get; set; }
        public bool single_sim { get; set; }
        public SimCardSlot sim_for_single_sim { get; set; }
        public SimCardSlot preferred_single_sim { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.EthernetPath)]
    public class EthernetPath : DbaseRecord
    {
        public bool enabled { get; set; }			
    }

    [StructInfo(KindOfEnum = (int)DbaseType.WifiPath)]
    public class WifiPath : DbaseRecord
    {
        public bool enabled { get; set; }			
    }

    [StructInfo(KindOfEnum = (int)DbaseType.EolConfig)]
    public class EolConfig : DbaseRecord
    {
        public Eol eol { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.Time)]
    public class Time : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.MAX_TIME_ZONE_NAME_LENGTH)]
        public string time_zone { get; set; }
    }

    [StructInfo(KindOfEnum = (int)DbaseType.TestReport)]
    public class TestReport : DbaseRecord
    {
        public bool enabled { get; set; }
        public bool hourly { get; set; }
        public bool daily { get; set; }
        public uint time { get; set; }
        public jcommon.DayOfWeek day_of_week { get; set; }
    }

    /// <summary>
    /// Also carries SerializableExpandableObjectConverter at class level; modem_config and
    /// serial_comms are built by CreateObject's recursion, or left null if their types are
    /// abstract.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.UploadDownload)]
    [System.ComponentModel.TypeConverter(typeof(SerializableExpandableObjectConverter))]
    public class UploadDownload : DbaseRecord
    {
        public PanelInterfaceMode mode { get; set; }
        public ModemConfig modem_config { get; set; }
        public SerialComms serial_comms { get; set; }
        public byte num_rings { get; set; }
        public byte max_serial_connections { get; set; }
    }

    /// <summary>
    /// enabled_review holds MAX_REVIEW_TASKS (32) elements, each built by CreateObject.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.Review)]
    public class Review : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.MAX_REVIEW_TASKS)]
        [System.ComponentModel.TypeConverter(typeof(SerializableExpandableObjectConverter))]
        public ReviewTask[] enabled_review { get; set; }
        public bool output_port0 { get; set; }
        public bool output_skytunnel { get; set; }
    }  

    [StructInfo(KindOfEnum = (int)DbaseType.MiscOptions)]
    public class MiscOptions : DbaseRecord
    {        
        public UInt16 console_port { get; set; }
        public bool   disable_auto_panel_config { get; set; }
    }

    /// <summary>
    /// name and password default to empty strings; CreateObject does not apply their size tags.
    /// </summary>
    [StructInfo(KindOfEnum = (int)DbaseType.SystemConfig)]
    public class SystemConfig : DbaseRecord
    {
        [StructMemberInfo(Size = DbaseDefines.MAX_NAME_LENGTH)]
        public string name { get; set; }
        [StructMemberInfo(Size = DbaseDefines.MAX_PASSWORD_LENGTH)]
        public string password { get; set; }
    }
}
