/*
 * Declares three status payloads, each tied by its StructInfo KindOfEnum to a StatusType member,
 * and the LteNetworkAuthentication enum, whose members carry Description texts for
 * EnumDescriptionTypeConverter.
 */
using jcommon;
using Newtonsoft.Json;
using CodeGenHelperAttributes;
using jmonitoring_database;

namespace jcommand
{
    /// <summary>
    /// KindOfEnum takes the integer of StatusType.NonVolatile, which is 16 by declaration order, so
    /// inserting or reordering StatusType members changes this tag; Event and Wifi below are 17 and
    /// 18.
    /// </summary>
    [StructInfo(KindOfEnum = (int)StatusType.NonVolatile)]
    public class StatusNonVolatile : Status
    {
        public uint power_on_count { get; set; }
        public uint power_on_time { get; set; }
        public bool database_defaulted { get; set; }
        public string database_defaulted_timestamp { get; set; }
        public SimCardSlot single_sim_card { get; set; }
        public bool single_sim_enabled { get; set; }
    }

    [StructInfo(KindOfEnum = (int)StatusType.Event)]
    public class StatusEvent : Status
    {
        public uint buffered_events { get; set; }
    }

    [StructInfo(KindOfEnum = (int)StatusType.Wifi)]
    public class StatusWifi : Status
    {
        /// <summary>
        /// Typed with WifiConfig, whose first member Disabled (0) is what an unset value reads as.
        /// </summary>
        public WifiConfig mode { get; set; }
        public string hotspot_ssid { get; set; }
        public uint hotspot_connected_devices { get; set; }
        public string client_ssid { get; set; }
        public bool client_connected { get; set; }
        public IR.IpAddress client_ip_addr { get; set; }
        public IR.IpAddress client_subnet_mask { get; set; }
        public IR.IpAddress client_gateway { get; set; }
    }

    [System.ComponentModel.TypeConverter(typeof(IR.CodeGenHelpers.EnumDescriptionTypeConverter))]
    public enum LteNetworkAuthentication
    {
        [System.ComponentModel.Description("Primary")]
        Primary,
        [System.ComponentModel.Description("Alternate")]
        Alternate
    }
}
