/*
 * Lists the transports a firmware download can use; EnumConverterWithDescriptions lets a UI show
 * each value's Description text.
 */
using System.ComponentModel;
using MIPCommon.Utilities;

namespace MIPCommon.RPCInterfaces.Processor
{
    [TypeConverter(typeof(EnumConverterWithDescriptions))]
    public enum EFirmwareDownloadVia
    {
        /// <summary>
        /// Default is 0 and displays as Auto, so an unset field shows Auto.
        /// </summary>
        [Description("Auto")]
        Default = 0,
        [Description("Ethernet")]
        Ethernet = 1,
        [Description("Primary SIM")]
        GPRS1 = 2,
        [Description("Backup SIM")]
        GPRS2 = 3,
        [Description("Skytunnel")]
        SkyTunnel = 4,
        [Description("Wifi")]
        Wifi = 5
    }
}
