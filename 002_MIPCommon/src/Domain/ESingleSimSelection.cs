/*
 * Lists single-SIM selection modes with display text; Auto is first and so is the zero default.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ESingleSimSelection
    {
        [Description("Auto (recommended)")]
        Auto,
        [Description("SIM 1")]
        Sim1,
        [Description("SIM 2")]
        Sim2
    }
}
