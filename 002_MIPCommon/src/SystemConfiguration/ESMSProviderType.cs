/*
 * Enumerates SMS provider kinds, each with display text, converted through ESortedEnumConverter.
 */
using System.ComponentModel;

namespace MIPCommon.SystemConfiguration
{
    [TypeConverter(typeof(ESortedEnumConverter))]
    public enum ESMSProviderType
    {
        [Description("None")]
        None = 0,
        [Description("Serial GSM Modem")]
        SerialGSM = 1,
        [Description("Clickatell Gateway")]
        Clickatell = 2,
        [Description("Jasper Wireless")]
        JasperWireless = 3,
    }
}
