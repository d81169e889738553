/*
 * Lists reporting formats with display text. ContactID is 0 here but IRFast is 0 in MessageFormat,
 * so the two enums' numbers do not line up.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EPanelReportingFormat
    {
        [Description("Contact ID")]
        ContactID = 0,
        [Description("IRfast")]
        IRFast,
        [Description("IRfast with Text")]
        IRFastText,
        [Description("Integriti IRfast")]
        IRFast_Integriti,
        [Description("Integriti IRfast with Text")]
        IRFastText_Integriti,
        [Description("Contact ID with Text")]
        ContactIDText
    }
}
