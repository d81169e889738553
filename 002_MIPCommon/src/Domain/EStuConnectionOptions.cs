/*
 * Lists STU connection options with display text. PrimarySIM and BackupSIM display as GPRS1 and
 * GPRS2, so shown names differ from member names.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EStuConnectionOptions
    {
        [Description("None")]
        None,
        [Description("Ethernet")]
        Ethernet,
        [Description("GPRS1")]
        PrimarySIM,
        [Description("GPRS2")]
        BackupSIM,
        [Description("Wifi")]
        Wifi
    }
}
