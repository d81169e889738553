/*
 * Lists panel monitoring types; None is 0 and has no description, while the other two carry
 * display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EPanelMonitoringType
    {
        None = 0,
        [Description("Panel Watch Dog")]
        PanelWatchDog,
        [Description("Cable Tamper")]
        CableTamper
    }
}
