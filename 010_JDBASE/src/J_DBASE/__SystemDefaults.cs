/*
 * Builds the default configuration database for a device, one set of records per loader type. A
 * fixed table gives each record type and how many records it has. Blank records are made by
 * reflection: every public property is filled recursively, with empty strings and arrays sized
 * from StructMemberInfoAttribute. MakeDefaults then registers filled-in override records, keyed by
 * loader type, record type and index. GetDefaultDbase lays out the blank records and overwrites
 * them with the matching overrides, applying common entries first so that loader-specific ones
 * win. No static state is kept, so each call rebuilds every object from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeGenHelperAttributes;

using J_COMMON;

namespace J_DBASE
{
	[StructInfo(ExcludeFromTopLevelTypes = true)]
	public static class __SystemDefaults
	{
		/// <summary>
		/// Maps each record type to its record count, which fixes the valid indexes for that type;
		/// for example, DbaseInput has 48 records at indexes 0 to 47. Any default registered in
		/// MakeDefaults must use a type listed here and an index below its count, or
		/// GetDefaultDbase throws when it places that default.
		/// </summary>
		private static Dictionary<Type, int> GetDbaseDefinition()
		{
			return new Dictionary<Type, int>()
			{
				{typeof(DbaseIp),1},
				{typeof(DbaseVuart),1},
				{typeof(DbaseMipConnectionConfig), 16},
				{typeof(DbaseMipCommsConfig),3},
				{typeof(DbaseMipEncryption),1},
				{typeof(DbaseMip),1},
				{typeof(DbaseSkyPath),12},
				{typeof(DbaseSkytunnel),1},
				{typeof(DbaseGprsNetworkConn),2},
				{typeof(DbaseGprs),1},
				{typeof(DbaseEthernetRouter),1},
				{typeof(DbaseBatteryTest),1},
				{typeof(DbaseFirmwareUpdate),1},
				{typeof(DbaseReportingDestination),1},
				{typeof(DbaseInterface),2},
				{typeof(DbaseInput),48},
				{typeof(DbasePabxPstn), 1},
				{typeof(DbaseGsmSim),2},
				{typeof(DbaseGsm),1},
				{typeof(DbaseEolConfig),1},
				{typeof(DbaseTime),1},
				{typeof(DbaseTelephoneNumber),1},
				{typeof(DbaseTestReport),1},
				{typeof(DbaseUploadDownload),1},
				{typeof(DbaseReview),1},
				{typeof(DbaseMiscOptions),1},
				{typeof(DbaseSystem),1},
			};
		}

		/// <summary>
		/// Keys are (loader type as int, record type, index) and values are the filled-in records.
		/// MakeDefaults runs again on every call, so each result holds new objects, and changing
		/// one result does not affect another.
		/// </summary>
		public static Dictionary<Tuple<int, Type, int>, object> GetDefaultObjects()
		{
			var defaults = MakeDefaults();
			// The copy is shallow: it holds the same record objects that MakeDefaults just built.
			return defaults.ToDictionary_ForStructGen();
		}

		/// <summary>
		/// Registration order does not matter for the result, because GetDefaultDbase sorts by
		/// loader type before applying. A second registration with the same loader type, record
		/// type and index throws when it is added.
		/// </summary>
		static DefaultDBRecordCollection MakeDefaults()
		{
			var DefaultRecords = new DefaultDBRecordCollection();

			// Entries registered under GetCommonLoaderType match every non-negative loader type.
			// They are applied before the loader-specific entries, so a specific entry with the
			// same type and index replaces them.
			DefaultRecords.AddDefault(GetCommonLoaderType(), 0, (DbaseReportingDestination obj) =>
			{
				// Replaces whichever array CreateObject built for this property with four new
				// elements. Those elements come from their own constructors, not from
				// CreateObject, so they do not receive its empty strings or sized arrays.
				obj.alarm_route = new ReportingRoute[4] { new ReportingRoute(), new ReportingRoute(), new ReportingRoute(), new ReportingRoute() };
				// Only route 0 gets paths; routes 1 to 3 keep whatever their constructor gives
				// them.
				obj.alarm_route[0].route1 = Path.PATH_MULTIPATH;
				obj.alarm_route[0].route2 = Path.PATH_SKYTUNNEL;
			});
			// Both GsmSim slots, indexes 0 and 1 of the table's two, get a common default.
			DefaultRecords.AddDefault(GetCommonLoaderType(), 0, (DbaseGsmSim obj) =>
			{
				obj.sim_allowed = true;
			});
			DefaultRecords.AddDefault(GetCommonLoaderType(), 1, (DbaseGsmSim obj) =>
			{
				obj.sim_allowed = true;
			});
			DefaultRecords.AddDefault(GetCommonLoaderType(), 0, (DbaseGsm obj) =>
			{
				obj.enabled = true;
				obj.preferred_single_sim = SimCardSlot.SIM_CARD_SLOT_NONE;
			});
			DefaultRecords.AddDefault(GetCommonLoaderType(), 0, (DbaseTime obj) =>
			{
				obj.time_source = TimeSource.TIME_SOURCE_GSM;
				obj.utc_offset = 10;
				obj.utc_offsetm = 0;
			});
			DefaultRecords.AddDefault(GetCommonLoaderType(), 0, (DbaseSystem obj) =>
			{
				obj.reporting_format = ReportFormat.REPORT_FORMAT_CONTACTID;
				obj.client_code = new ClientCode() { value = "9999" };
				obj.group = 99;
			});
			// The standard loader type defines SkyPath indexes 0 to 9. The table allows 12, so
			// indexes 10 and 11 stay as blank records from CreateDbaseRecord.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 1, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 2, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 3, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				// This entry leaves sky_dns unset, so it keeps the empty string that CreateObject
				// gave it.
				obj.sky_ip = (IR.IpAddress)"172.30.3.254";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 4, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.254";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 5, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 6, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 7, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.4";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 8, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 9, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.4";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbaseSkytunnel obj) =>
			{
				obj.enabled = true;
				obj.suspend_reason = SkySuspendReason.SKY_SUSPEND_REASON_MULTIPATH;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbasePabxPstn obj) =>
			{
				obj.tone_volume = 50;
			});
			// Interface has two records in the table; each loader type that sets them fills both
			// indexes.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_NONE;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 1, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_GSM_COMMS_TASK;
				obj.model = PanelModel.PANEL_MODEL_T4K_EXPANDER;
				obj.baud_rate = BaudRate.BAUD_RATE_9600;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbaseFirmwareUpdate obj) =>
			{
				obj.enable_automatic_update = true;
			});
			// Only inputs 0 to 2 get defaults here. The other 45 of the 48 inputs stay blank.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 0, (DbaseInput obj) =>
			{
				obj.seal_alarm_only = true;
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 1, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_STANDARD, 2, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			// This loader type registers no Interface-independent FirmwareUpdate default, so that
			// record stays blank for it.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbaseGprsNetworkConn obj) =>
			{
				obj.apn = "agency.example";
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 1, (DbaseGprsNetworkConn obj) =>
			{
				obj.apn = "fratechip";
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"192.168.40.10";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
				obj.network = Network.NETWORK_WELDAVEL_VPN;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 1, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"192.168.41.10";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
				obj.network = Network.NETWORK_WELDAVEL_VPN;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 2, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"192.168.40.10";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
				obj.network = Network.NETWORK_OPTUS_AU_VPN;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 3, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"192.168.41.10";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
				obj.network = Network.NETWORK_OPTUS_AU_VPN;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbaseSkytunnel obj) =>
			{
				obj.enabled = true;
				obj.suspend_reason = SkySuspendReason.SKY_SUSPEND_REASON_MULTIPATH;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbasePabxPstn obj) =>
			{
				obj.tone_volume = 50;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_NONE;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 1, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_GSM_COMMS_TASK;
				obj.model = PanelModel.PANEL_MODEL_T4K_EXPANDER;
				obj.baud_rate = BaudRate.BAUD_RATE_9600;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 0, (DbaseInput obj) =>
			{
				obj.seal_alarm_only = true;
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 1, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_WELDAVEL, 2, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			// This entry sets sky_dns but not sky_ip, the reverse of the entries below that set
			// only sky_ip. The field left unset keeps CreateObject's default for its type.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-b1.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 1, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-k1.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 2, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.20";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 3, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.21";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 4, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-b1.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 5, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-k1.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 6, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-b2.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 7, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_dns = "relay-k2.example";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 8, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.30";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 9, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.31";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbaseSkytunnel obj) =>
			{
				obj.enabled = true;
				obj.suspend_reason = SkySuspendReason.SKY_SUSPEND_REASON_NONE;
				// Writing by index relies on CreateObject having already built custom_key with a
				// length taken from its StructMemberInfoAttribute Size. A size below 4 would make
				// these writes throw IndexOutOfRangeException.
				obj.custom_key[0] = 0x00;
				obj.custom_key[1] = 0x00;
				obj.custom_key[2] = 0x00;
				obj.custom_key[3] = 0x00;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbaseGprsNetworkConn obj) =>
			{
				obj.apn = "telstra.internet";
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 1, (DbaseGprsNetworkConn obj) =>
			{
				obj.apn = "telstra.internet";
			});
			// Unlike the other loader types, interface 0 here is a comms task, and interface 1 is
			// set to dialler capture.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbaseInterface obj) =>
			{
				obj.baud_rate = BaudRate.BAUD_RATE_9600;
				obj.reporting_destination = Destination.DESTINATION_1;
				obj.type = InterfaceType.INTERFACE_TYPE_GSM_COMMS_TASK;
				obj.use_client_code = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 1, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_DIALLER_CAPTURE;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbasePabxPstn obj) =>
			{
				obj.no_host = PanelNoHost.PANEL_NO_HOST_TO_T4000;
				obj.tone_volume = 50;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 0, (DbaseInput obj) =>
			{
				obj.seal_alarm_only = true;
			});
			// Index 44 must stay below DbaseInput's count of 48 from the table.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_NAB, 44, (DbaseInput obj) =>
			{
				obj.reporting_enabled = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 1, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 2, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 3, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.254";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 4, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.254";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 5, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 6, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 7, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.4";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 8, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 9, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.4";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbaseSkytunnel obj) =>
			{
				obj.enabled = true;
				obj.suspend_reason = SkySuspendReason.SKY_SUSPEND_REASON_MULTIPATH;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbasePabxPstn obj) =>
			{
				obj.tone_volume = 50;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_NONE;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 1, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_GSM_COMMS_TASK;
				obj.model = PanelModel.PANEL_MODEL_T4K_EXPANDER;
				obj.baud_rate = BaudRate.BAUD_RATE_9600;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbaseFirmwareUpdate obj) =>
			{
				obj.enable_automatic_update = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 0, (DbaseInput obj) =>
			{
				obj.seal_alarm_only = true;
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 1, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_SPARK_NZ, 2, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			// This loader type defines SkyPath indexes 0 to 6 only, leaving indexes 7 to 11 blank.
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 1, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 2, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.10";
				obj.sky_port = 40844;
				obj.sky_dns = "www.relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 3, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_ETHERNET;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 4, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 5, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"172.30.3.4";
				obj.sky_port = 40844;
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM1;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 6, (DbaseSkyPath obj) =>
			{
				obj.enabled = true;
				obj.sky_ip = (IR.IpAddress)"203.0.113.11";
				obj.sky_port = 40844;
				obj.sky_dns = "relay.example";
				obj.network_path = NetworkPath.NETWORK_PATH_GSM_SIM2;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbaseSkytunnel obj) =>
			{
				obj.enabled = true;
				obj.suspend_reason = SkySuspendReason.SKY_SUSPEND_REASON_MULTIPATH;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbasePabxPstn obj) =>
			{
				obj.tone_volume = 50;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_NONE;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 1, (DbaseInterface obj) =>
			{
				obj.type = InterfaceType.INTERFACE_TYPE_GSM_COMMS_TASK;
				obj.model = PanelModel.PANEL_MODEL_T4K_EXPANDER;
				obj.baud_rate = BaudRate.BAUD_RATE_9600;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbaseGprsNetworkConn obj) =>
			{
				obj.apn = "i-apn.net";
				obj.username = "username";
				obj.password = "password";
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 0, (DbaseInput obj) =>
			{
				obj.seal_alarm_only = true;
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 1, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});
			DefaultRecords.AddDefault(LoaderType.LOADER_TYPE_EUROPE_WL, 2, (DbaseInput obj) =>
			{
				obj.disable_auto = true;
			});

			// The returned collection is used only by GetDefaultObjects, which copies its
			// dictionary out of it.
			return DefaultRecords;
		}

		/// <summary>
		/// A pseudo loader type that serves as the key for defaults shared by all loader types.
		/// </summary>
		static LoaderType GetCommonLoaderType()
		{
			// int.MaxValue is 0x7FFFFFFF, with every bit set except the sign bit. So HasFlag(x) is
			// true for any non-negative x; for example, 0x7FFFFFFF & 4 == 4. It is also the
			// largest int, so descending order puts these entries first.
			return (LoaderType)int.MaxValue;
		}

		/// <summary>
		/// Returns, for each record type in the table, an array of records. Each slot is blank
		/// unless a default matching loaderType replaces it.
		/// </summary>
		public static Dictionary<Type, DbaseRecord[]> GetDefaultDbase(LoaderType loaderType)
		{
			var ret = new Dictionary<Type, DbaseRecord[]>();
			var dbaseDefinition = GetDbaseDefinition();
			foreach(var t in dbaseDefinition.Keys)
			{
				// The array length comes from the table, so DbaseSkyPath gets 12 slots whether or
				// not a default covers each one.
				ret[t] = new DbaseRecord[dbaseDefinition[t]];

				for(int i=0;i<dbaseDefinition[t];i++)
				{
					// CreateDbaseRecord returns null for an abstract type or one that is not a
					// DbaseRecord, which leaves that slot null.
					ret[t][i] = CreateDbaseRecord(t, i);
				}
			}

			// An entry applies when its key has every bit of loaderType set; a key equal to
			// loaderType always matches, and a loaderType of zero matches every entry. Sorting by
			// descending key means larger values are written first and smaller ones overwrite
			// them. For example, a common entry (int.MaxValue) and a specific one for the same
			// type and index both land in the slot, but the specific one lands last.
			var defaults = GetDefaultObjects()
				.OrderByDescending(kvp => kvp.Key.Item1)
				.Where(kvp => ((LoaderType)kvp.Key.Item1).HasFlag(loaderType));
			foreach(var obj in defaults)
			{
				// Throws KeyNotFoundException if the record type is not in the table, or
				// IndexOutOfRangeException if the index is not below its count. The slot then
				// holds the default object itself, whose index CreateDbaseRecord already set.
				ret[obj.Key.Item2][obj.Key.Item3] = obj.Value as DbaseRecord;
			}

			return ret;
		}

		/// <summary>
		/// Makes a blank record of type t, with every public property filled by CreateObject, and
		/// stamps it with its position.
		/// </summary>
		public static DbaseRecord CreateDbaseRecord(Type t, int index)
		{
			// The as cast yields null both when CreateObject returns null for an abstract type and
			// when t is not a DbaseRecord.
			var Retval = CreateObject(t) as DbaseRecord;
			if(Retval == null)
			{
				return null;
			}
			// The index is stored as a byte, so values above 255 wrap; for example, 256 would
			// become 0. The table's largest count, 48, stays well within range.
			Retval.index = (byte)index;
			return Retval;
		}

		/// <summary>
		/// Recursively builds a default value for t. arrayLength is used only when t is an array
		/// type; callers pass it from the owning property's StructMemberInfoAttribute Size, or 0
		/// when there is none.
		/// </summary>
		static object CreateObject(Type t, int arrayLength = 0)
		{
			// Abstract types cannot be instantiated, so the property they belong to is set to
			// null.
			if(t.IsAbstract)
			{
				return null;
			}
			// Strings are handled before the general branch because Activator.CreateInstance
			// cannot build a string without arguments.
			if(t == typeof(string))
			{
				return string.Empty;
			}
			// Each element is created recursively, but without a size. An array element that is
			// itself an array therefore gets length 0.
			if(t.IsArray)
			{
				Array retval = Array.CreateInstance(t.GetElementType(), arrayLength);
				for(byte i = 0; i < arrayLength; i++)
				{
					retval.SetValue(CreateObject(t.GetElementType()), i);
				}
				return retval;
			}
			else
			{
				// Requires a public parameterless constructor for reference types. Value types
				// such as int, bool or enums get their zero value and normally have no public
				// properties to fill.
				var retval = Activator.CreateInstance(t);
				// Every public property is overwritten, including any value the constructor just
				// set, so constructor defaults do not survive here.
				foreach(var p in t.GetProperties())
				{
					int size = 0;
					// Only the first StructMemberInfoAttribute declared directly on the property
					// is read; inherited ones are ignored because inherit is false.
					var array = p.GetCustomAttributes(typeof(StructMemberInfoAttribute), false);
					if(array.Length > 0)
					{
						var StructMemberInfo = array[0] as StructMemberInfoAttribute;
						if(StructMemberInfo != null)
						{
							size = StructMemberInfo.Size;
						}
					}
					// Recursion is what gives nested records their own filled members. Non-array
					// properties ignore the size.
					p.SetValue(retval, CreateObject(p.PropertyType, size));
				}
				return retval;
			}
		}

		/// <summary>
		/// Collects override records while MakeDefaults runs and enforces one override per loader
		/// type, record type and index.
		/// </summary>
		class DefaultDBRecordCollection
		{
			/// <summary>
			/// Item2 of the key is the record's runtime type, which matches TYPE because
			/// CreateDbaseRecord builds exactly the requested type.
			/// </summary>
			private Dictionary<Tuple<int, Type, int>, object> defaultObjects = new Dictionary<Tuple<int, Type, int>, object>();

			/// <summary>
			/// Builds a fully populated blank record first, so the lambda only needs to set the
			/// fields that differ from blank. Arrays such as custom_key already exist when the
			/// lambda indexes into them.
			/// </summary>
			internal void AddDefault<TYPE>(LoaderType loaderType, int index, Action<TYPE> SetDefaults)
				where TYPE : DbaseRecord
			{
				// TYPE must be concrete: for an abstract type, CreateDbaseRecord returns null, and
				// the lambda and the GetType call below would receive null.
				var newRecord = CreateDbaseRecord(typeof(TYPE), index);
				// The lambda changes the same object that is stored next, so its changes are what
				// GetDefaultDbase later places into the database.
				SetDefaults(newRecord as TYPE);
				AddDefault((int)loaderType, index, newRecord);
			}

			internal void AddDefault(int loaderType, int index, object obj)
			{
				// Same type and index under different loader types give distinct keys, so each
				// loader type can define its own version.
				var id = new Tuple<int, Type, int>(loaderType, obj.GetType(), index);
				if(defaultObjects.ContainsKey(id))
				{
					// The message joins the type name and index without a separator; for example,
					// DbaseSkyPath with index 3 gives "DbaseSkyPath3".
					throw new Exception("There is already a default for " + obj.GetType().Name + index);
				}
				defaultObjects[id] = obj;
			}

			internal Dictionary<Tuple<int, Type, int>, object> ToDictionary_ForStructGen()
			{
				// Copies the entries into a new dictionary, but the record objects themselves are
				// shared, not cloned.
				return defaultObjects.ToDictionary(k => k.Key, v => v.Value);
			}
		}
	}
}
