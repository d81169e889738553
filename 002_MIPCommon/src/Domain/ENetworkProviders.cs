/*
 * Lists the network providers an endpoint can report. Unknown is first, so it takes value 0, the
 * default for an unset field.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ENetworkProviders
    {
        [Description("Unknown")]
        Unknown,
        [Description("Public Internet")]
        PublicInternet,
        [Description("Telstra AU VPN")]
        Telstra_AU_VPN,
        [Description("Optus AU VPN")]
        Optus_AU_VPN,
        [Description("Vodafone NZ VPN")]
        Vodafone_NZ_VPN,
        [Description("WELDAVEL VPN")]
        WELDAVEL_VPN
    }
}
