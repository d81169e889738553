/*
 * Holds the STU grid's fixed English texts as compile-time constants. The first five fault
 * warnings end in a space, so joining several of them keeps the sentences apart. The remaining
 * warnings and captions have no trailing space.
 */
namespace MIPClient
{
    /// <summary>Texts of the STU grid: its column captions and the warnings a row's tooltip lists.</summary>
    internal static class MIPResource
    {
        internal const string Exclamation_acfault = "AC power fault. ";
        internal const string Exclamation_batteryfault = "Battery fault. ";
        internal const string Exclamation_pstnfault = "PSTN line fault. ";
        internal const string Exclamation_serialfault = "Serial fault. ";
        internal const string Exclamation_depfirmware = "Deprecated firmware. ";
        internal const string Exclamation_configmismatch = "Configuration mismatch.";
        internal const string Exclamation_streaming = "Streaming.";
        internal const string Exclamation_skytunnel_online = "Online via Skytunnel.";
        internal const string Misc_NoWarningMsg = "No warnings";
        internal const string Misc_Position = "Position";
        internal const string Misc_Machine = "Machine";
        internal const string Misc_Groud = "Ground";
        internal const string Misc_NetworkId = "Network ID";
        internal const string Misc_MeteorInterval = "Interval";
        internal const string Misc_Signal = "Signal";
        internal const string Misc_PathStatus = "Path Status";
    }
}
