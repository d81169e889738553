/*
 * Lists three remote panel access modes with display text; FaxBypass is first and so is the zero
 * default.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ERemotePanelAccessMode
    {
        [Description("Fax Bypass")]
        FaxBypass,
        [Description("No Access")]
        NoAccess,
        [Description("Always Allow")]
        AlwaysAllow
    }

}
