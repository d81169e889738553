/*
 * Each property returns a fixed literal, so nothing is looked up at run time. Every path kind has
 * a short initial, and all but SMS and Invalid also have a full name.
 */
namespace MIPCommon
{
    /// <summary>
    /// The part's display strings, in the shape of a generated resource class.
    /// </summary>
    internal static class Resources
    {
        internal static string PathInitial_TenBaseT => "E";
        internal static string PathInitial_GPRS1 => "G1";
        internal static string PathInitial_GPRS2 => "G2";
        internal static string PathInitial_SkyTunnel => "ST";
        internal static string PathInitial_SMS => "SMS";
        internal static string PathInitial_Wifi => "W";
        internal static string PathInitial_Invalid => "Invalid";
        internal static string PathName_TenBaseT => "Ethernet";
        internal static string PathName_GPRS1 => "GPRS Primary";
        internal static string PathName_GPRS2 => "GPRS Backup";
        internal static string PathName_SkyTunnel => "Skytunnel";
        internal static string PathName_Wifi => "WiFi";
        /// <summary>
        /// A format string: string.Format with 3 gives "Path 3".
        /// </summary>
        internal static string Default_PathName_Template => "Path {0}";
    }
}
