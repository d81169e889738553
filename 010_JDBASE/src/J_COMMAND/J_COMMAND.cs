/*
 * Defines the request and reply payloads for a device command set. Each request type derives from
 * CommandRequest and each reply body derives from CommandSpecificResponse. CommandResponse pairs
 * one reply body with a J_COMMON.Result. A status request names a StatusType and an index, and the
 * reply carries a Status subclass; each concrete Status class is tied to exactly one StatusType
 * value through its StructInfo tag. The classes hold data only, and the fixed widths in their
 * StructMemberInfo attributes are literals, so they must be kept in step with CommandDefines and
 * CommonDefines by hand.
 */
using System;
using IR;


namespace J_COMMAND
{

    
	/// <summary>
	/// Several of these limits reappear as StructMemberInfo sizes below: 16 for
	/// authentication_guid, 48 for revision, 15 for imsi and imei, and 32 for date_time. Those
	/// attributes repeat the numbers rather than reference these constants, so changing a value
	/// here changes no width elsewhere.
	/// </summary>
	public class CommandDefines
	{

        public const int FW_UPDATE_GUID_SIZE=16;
        /// <summary>
        /// No code in this file compares this against the UInt32 protocol_version fields of
        /// CmdFwareRequest or ResponseFwareUpdate.
        /// </summary>
        public const int FW_UPDATE_PROTOCOL_VERSION=2;
        public const int MAX_DATETIME_LENGTH=32;
        public const int MAX_GSM_REVISION_LENGTH=48;
        public const int MAX_GSM_IMSI_LENGTH=15;
        public const int MAX_GSM_IMEI_LENGTH=15;


	}

	/// <summary>
	/// Abstract root of every request payload. The protected constructor means only subclasses can
	/// be created, and the root itself carries no fields.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public abstract class CommandRequest
	{      

    protected CommandRequest()
    { }


	}

    /// <summary>
    /// Carries one database record to write. end_index and commit_dbase travel with it unchecked;
    /// end_index is a byte (0 to 255) and nothing here ties it to the record.
    /// </summary>
    public class CmdDbWrite : CommandRequest
    {


		public J_DBASE.DbaseRecord dbase_record{get; set;}


		public byte end_index{get; set;}


		public bool commit_dbase{get; set;}


    }


    /// <summary>
    /// Selects a record by database type and a byte index (0 to 255) with no range check here.
    /// ResponseRead and ResponseT4kxDbRead are the reply bodies that carry a record back.
    /// </summary>
    public class CmdDbRead : CommandRequest
    {


		public J_DBASE.DbaseType dbase_type{get; set;}


		public byte index{get; set;}


    }


    /// <summary>
    /// ip_addr_per_path and network are declared with Size=4 but have no initializer, so they are
    /// null until a caller assigns arrays. Nothing in the class checks that they hold four entries.
    /// </summary>
    public class CmdVuart : CommandRequest
    {


		public bool enabled{get; set;}


		public J_COMMON.IpifType type{get; set;}


		public IpAddress ip_addr{get; set;}


		public UInt16 port{get; set;}


		public J_COMMON.NetworkPath path{get; set;}


		public UInt32 log_level{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=4)]
        public IpAddress[] ip_addr_per_path{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=4)]
        public J_COMMON.Network[] network{get; set;}


    }


    /// <summary>
    /// status_type names the wanted kind through the StatusType values that tag each Status
    /// subclass. index is a UInt32 sent alongside it with no range check here.
    /// </summary>
    public class CmdStatus : CommandRequest
    {


		public StatusType status_type{get; set;}


		public UInt32 index{get; set;}


    }


    /// <summary>
    /// Sends a whole Status object in the request direction. Because status is typed as the
    /// abstract base, any tagged subclass can be assigned.
    /// </summary>
    public class CmdStatusInfo : CommandRequest
    {


		public Status status{get; set;}


    }


    /// <summary>
    /// Unlike the other firmware types, this one allocates authentication_guid at construction with
    /// 16 bytes (FW_UPDATE_GUID_SIZE) and new_mac_address with 6 bytes (SIZE_MAC_ADDRESS), so both
    /// are non-null from the start. Its per-path arrays and strings still start null.
    /// </summary>
    public class CmdFwareUpdate : CommandRequest
    {


		public bool use_skytunnel{get; set;}


		/// <summary>
		/// The auto-property accepts a string of any length; the 32 in the attribute is not
		/// enforced by the setter.
		/// </summary>
		[CodeGenHelperAttributes.StructMemberInfo(Size=32)]
        public string skytunnel_file_name{get; set;}


		public J_COMMON.NetworkPath path{get; set;}


		public IpAddress ip_addr{get; set;}


		public UInt16 port{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        [Newtonsoft.Json.JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
        public byte[] authentication_guid{get; set;}
		= new byte[16];

		[CodeGenHelperAttributes.StructMemberInfo(Size=4)]
        public IpAddress[] ip_addr_per_path{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=4)]
        public J_COMMON.Network[] network{get; set;}


		/// <summary>
		/// Declared with width 16, the SIZE_EXTENDED_SERIAL_NUMBER count, whereas
		/// J_COMMON.SerialNumber uses 8.
		/// </summary>
		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        public string new_serial_number{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=6)]
        [Newtonsoft.Json.JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
        public byte[] new_mac_address{get; set;}
		= new byte[6];

		public J_COMMON.LoaderType new_loader_type{get; set;}


    }


    /// <summary>
    /// authentication_guid has no initializer here, so it is null until assigned, unlike the one in
    /// CmdFwareUpdate. file_info_only is a plain flag sent with the request.
    /// </summary>
    public class CmdFwareRequest : CommandRequest
    {


		public UInt32 protocol_version{get; set;}


		public J_COMMON.SerialNumber serial_number{get; set;}


		public J_COMMON.Version firmware_version{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        [Newtonsoft.Json.JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
        public byte[] authentication_guid{get; set;}


		public bool file_info_only{get; set;}


    }


    /// <summary>
    /// The duration is split into two UInt32 fields, whole seconds and milliseconds. This class
    /// neither combines them nor limits time_ms to below 1000.
    /// </summary>
    public class CmdAuxControl : CommandRequest
    {


		public J_COMMON.Aux aux{get; set;}


		public J_COMMON.AuxControl aux_control{get; set;}


		public UInt32 time_sec{get; set;}


		public UInt32 time_ms{get; set;}


    }


    /// <summary>
    /// StatusPing repeats this path and ip_addr, together with sent and received counters that are
    /// bytes (0 to 255).
    /// </summary>
    public class CmdPing : CommandRequest
    {


		public J_COMMON.NetworkPath path{get; set;}


		public IpAddress ip_addr{get; set;}


    }


    public class CmdSimulatedSmsWrite : CommandRequest
    {


		public J_COMMON.SimulatedSms sms{get; set;}


    }


    /// <summary>
    /// Has no fields: the type alone forms the request. ResponseSimulatedSmsRead is the reply body
    /// that carries a device and an sms back.
    /// </summary>
    public class CmdSimulatedSmsRead : CommandRequest
    {



    }


    /// <summary>
    /// parameter is one UInt32 sent with any action, and nothing here checks it against the chosen
    /// SysControl value.
    /// </summary>
    public class CmdSystemControl : CommandRequest
    {


		public SysControl action{get; set;}


		public UInt32 parameter{get; set;}


    }


    public class CmdResetGsm : CommandRequest
    {


		public bool toggle{get; set;}


		public J_COMMON.GsmSimCard sim_card{get; set;}


    }


    public class CmdPanelServiceLink : CommandRequest
    {


		public UInt32 duration_ms{get; set;}


    }


    public class CmdSetTime : CommandRequest
    {


		public UInt32 time{get; set;}


    }


    public class CmdUploadDownload : CommandRequest
    {


		public bool terminate{get; set;}


    }


    public class CmdPathTest : CommandRequest
    {


		public J_COMMON.Path path{get; set;}


    }


    /// <summary>
    /// Unlike most string fields in this file, the three file names have no StructMemberInfo width.
    /// </summary>
    public class CmdGsmFirmwareUpdate : CommandRequest
    {


		public GsmUpdateType UpdateType{get; set;}


		public string usf_FileName{get; set;}


		public string jad_FileName{get; set;}


		public string jar_FileName{get; set;}


    }


	/// <summary>
	/// Abstract root of the reply bodies that CommandResponse.command_response can hold; the
	/// protected constructor allows only subclasses.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public abstract class CommandSpecificResponse
	{      

    protected CommandSpecificResponse()
    { }


	}

    public class ResponseRead : CommandSpecificResponse
    {


		public J_DBASE.DbaseRecord dbase_record{get; set;}


    }


    public class ResponseStatus : CommandSpecificResponse
    {


		public Status status_response{get; set;}


    }


    public class ResponseSimulatedSmsRead : CommandSpecificResponse
    {


		public J_COMMON.PanelTask device{get; set;}


		public J_COMMON.SimulatedSms sms{get; set;}


    }


    public class ResponseFwareUpdate : CommandSpecificResponse
    {


		public UInt32 protocol_version{get; set;}


		public J_COMMON.Version firmware_version{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=16)]
        [Newtonsoft.Json.JsonConverter(typeof(IR.CodeGenHelpers.ByteArrayConverter))]
        public byte[] authentication_guid{get; set;}


    }


    public class ResponseT4kxDbRead : CommandSpecificResponse
    {


		public J_DBASE.DbaseRecordT4kx dbase_record{get; set;}


    }


    public class ResponseT4kxStatus : CommandSpecificResponse
    {


		public StatusT4kx status_response{get; set;}


    }


    /// <summary>
    /// Carries no fields, so a CommandResponse holding it conveys only its result.
    /// </summary>
    public class ResponseGeneric : CommandSpecificResponse
    {



    }


	/// <summary>
	/// Unlike the two payload roots, this class is not abstract. It wraps any
	/// CommandSpecificResponse subclass together with a J_COMMON.Result, and nothing here requires
	/// command_response to be non-null.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public class CommandResponse
	{      


		public CommandSpecificResponse command_response{get; set;}


		public J_COMMON.Result result{get; set;}


    }


	/// <summary>
	/// KindOfType names StatusType as the enum whose values tag the subclasses below, and each
	/// subclass gives its own value through KindOfEnum. A new status kind therefore needs both a
	/// StatusType value and a subclass tagged with it to keep the pairing.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfType=typeof(StatusType))]
	[System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.SerializableExpandableObjectConverter))]
	public abstract class Status
	{      

    protected Status()
    { }


	}

	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_SYSTEM)]
	public class StatusSystem : Status
	{


		public J_COMMON.SerialNumber serial_number{get; set;}


		public J_COMMON.MacAddress mac_address{get; set;}


		public J_COMMON.Version firmware_version{get; set;}


		public J_COMMON.Model model{get; set;}


		public J_COMMON.HwareRevision hware_revision{get; set;}


		public J_COMMON.LoaderType loader_type{get; set;}


		public UInt32 loader_build{get; set;}


    }


	/// <summary>
	/// zone_window is a byte. EolConfig defines eight resistance windows
	/// (NUM_EOL_RESISTANCE_WINDOW), but no code here bounds zone_window to that count.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_INPUT)]
	public class StatusInput : Status
	{


		public J_COMMON.Input input{get; set;}


		public J_COMMON.InputState state{get; set;}


		public UInt32 zone_adc{get; set;}


		public UInt32 zone_resistance{get; set;}


		public byte zone_window{get; set;}


		public bool reporting_enabled{get; set;}


		public bool reporting_auto_enabled{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=32)]
        public string name{get; set;}


    }


	/// <summary>
	/// The string widths 48, 15 and 15 match MAX_GSM_REVISION_LENGTH, MAX_GSM_IMSI_LENGTH and
	/// MAX_GSM_IMEI_LENGTH. gprs_state has four entries, the same count as
	/// NUM_GSM_INTERNET_SERVICE, and sim_card has two.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_GSM)]
	public class StatusGsm : Status
	{


		public J_COMMON.GsmModel type{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=48)]
        public string revision{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=15)]
        public string imsi{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=15)]
        public string imei{get; set;}


		public J_COMMON.GsmState state{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=4)]
        public J_COMMON.GprsState[] gprs_state{get; set;}


		public J_COMMON.GsmSimCard current_sim_card{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=2)]
        public J_COMMON.SimCard[] sim_card{get; set;}


		public J_COMMON.GsmNetwork network{get; set;}


    }


	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_ETHERNET)]
	public class StatusEthernet : Status
	{


		public bool static_ip{get; set;}


		public bool link_is_up{get; set;}


		public IpAddress ip_addr{get; set;}


		public IpAddress subnet_mask{get; set;}


		public IpAddress gateway{get; set;}


    }


	/// <summary>
	/// The ethernet and gsm groups mirror each other field for field, with two flags and four bytes
	/// each. The byte states are raw numbers with no enum type here.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_MULTIPATH)]
	public class StatusMultipath : Status
	{


		public bool ethernet_connected{get; set;}


		public bool ethernet_online{get; set;}


		public byte ethernet_ack_count{get; set;}


		public byte ethernet_state{get; set;}


		public byte ethernet_alarm_state{get; set;}


		public byte ethernet_waiting_response{get; set;}


		public bool gsm_connected{get; set;}


		public bool gsm_online{get; set;}


		public byte gsm_ack_count{get; set;}


		public byte gsm_state{get; set;}


		public byte gsm_alarm_state{get; set;}


		public byte gsm_waiting_response{get; set;}


    }


	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_SKYTUNNEL)]
	public class StatusSkytunnel : Status
	{


		public bool connected{get; set;}


		public J_COMMON.NetworkPath connected_path{get; set;}


		public bool triggered{get; set;}


		public UInt32 triggered_remaining_ms{get; set;}


		public byte state{get; set;}


    }


	/// <summary>
	/// The panel2 fields repeat connected_serial, serial_interface and panel_info for a second
	/// panel, and StatusSimulatedSms repeats its flags the same way.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_PANEL)]
	public class StatusPanel : Status
	{


		public bool connected_pabx{get; set;}


		public bool connected_serial{get; set;}


		public J_COMMON.SerialInterface serial_interface{get; set;}


		public bool upload_download_running{get; set;}


		public J_COMMON.ReceiverState receiver_state{get; set;}


		public J_COMMON.RxFnState receiver_function{get; set;}


		public J_COMMON.PanelInfo panel_info{get; set;}


		public bool panel2_connected_serial{get; set;}


		public J_COMMON.SerialInterface panel2_serial_interface{get; set;}


		public J_COMMON.PanelInfo panel2_panel_info{get; set;}


    }


	/// <summary>
	/// date_time arrives as a string of width 32 (MAX_DATETIME_LENGTH), not as a number. The lwip
	/// and rtos groups each report total, in-use and maximum-used figures as UInt32.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_MISC)]
	public class StatusMisc : Status
	{


		public bool connected_host{get; set;}


		public UInt16 vin_supply_voltage{get; set;}


		public UInt16 battery_voltage{get; set;}


		public UInt32 status_flags{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=32)]
        public string date_time{get; set;}


		public UInt32 lwip_total{get; set;}


		public UInt32 lwip_in_use{get; set;}


		public UInt32 lwip_max_used{get; set;}


		public UInt32 rtos_total{get; set;}


		public UInt32 rtos_in_use{get; set;}


		public UInt32 rtos_max_used{get; set;}


		public bool dbase_suspect{get; set;}


		public bool dbase_defaulted{get; set;}


    }


	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_PING)]
	public class StatusPing : Status
	{


		public J_COMMON.NetworkPath path{get; set;}


		public UInt32 start_time{get; set;}


		public IpAddress ip_addr{get; set;}


		public byte sent{get; set;}


		public byte received{get; set;}


    }


	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_PATH_TEST)]
	public class StatusPathTest : Status
	{


		public J_COMMON.PathTest result{get; set;}


    }


	/// <summary>
	/// Three entries, the NUM_HWARE_AUX count. NUM_T4KX_HWARE_AUX is 8 and is not used here.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_ALL_AUX)]
	public class StatusAllAux : Status
	{


		[CodeGenHelperAttributes.StructMemberInfo(Size=3)]
        public J_COMMON.AuxState[] aux_state{get; set;}


    }


	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_SIMULATED_SMS)]
	public class StatusSimulatedSms : Status
	{


		public bool panel_ready{get; set;}


		public bool sms_for_panel{get; set;}


		public bool sms_for_mip{get; set;}


		public bool panel2_panel_ready{get; set;}


		public bool panel2_sms_for_panel{get; set;}


		public bool panel2_sms_for_mip{get; set;}


    }


	/// <summary>
	/// status and last_pat are two separate arrays of 18 (NUM_WDG_TASK) rather than an array of
	/// J_COMMON.WdgTaskState. Entries pair up only by position, and no task names are carried.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_WATCHDOG)]
	public class StatusWatchdog : Status
	{


		public bool reset{get; set;}


		public UInt32 current_tick{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=18)]
        public J_COMMON.WdgState[] status{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=18)]
        public UInt32[] last_pat{get; set;}


    }


	/// <summary>
	/// Carries both the current and the new firmware version. percent_complete is a byte, and
	/// nothing here checks that it stays at or below 100.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_FWARE_UPDATE)]
	public class StatusFirmwareUpdate : Status
	{


		public J_COMMON.SerialNumber serial_number{get; set;}


		public J_COMMON.Version firmware_version_current{get; set;}


		public J_COMMON.Version firmware_version_new{get; set;}


		public byte percent_complete{get; set;}


		public J_COMMON.Result result{get; set;}


    }


	/// <summary>
	/// router_data_count holds two RouterDataCount entries and flexi_data_count holds a separate
	/// third one. The total and updown-serial limit flags sit beside each entry's own
	/// limit_reached.
	/// </summary>
	[CodeGenHelperAttributes.StructInfo(KindOfEnum=StatusType.STATUS_TYPE_ROUTER)]
	public class StatusRouter : Status
	{


		public J_COMMON.SerialNumber serial_number{get; set;}


		public bool enabled{get; set;}


		public bool enabled_skytunnel{get; set;}


		public bool in_use{get; set;}


		public bool skytunnel_available{get; set;}


		public bool flexi_routing{get; set;}


		public bool serial_available{get; set;}


		public bool serial_in_use{get; set;}


		public UInt32 timestamp{get; set;}


		public bool total_limit_reached{get; set;}


		public bool updown_serial_limit_reached{get; set;}


		[CodeGenHelperAttributes.StructMemberInfo(Size=2)]
        public J_COMMON.RouterDataCount[] router_data_count{get; set;}


		public J_COMMON.RouterDataCount flexi_data_count{get; set;}


    }


}
