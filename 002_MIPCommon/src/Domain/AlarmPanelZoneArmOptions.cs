/*
 * Lists three zone arm options numbered from 0, each with display text from Description.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum AlarmPanelZoneArmOptions
    {
        [Description("Force Arm")]
        ForceArm = 0,
        [Description("Auto Isolate")]
        AutoIsolate,
        [Description("Deny Arm")]
        DenyArm
    }
}
