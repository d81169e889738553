/*
 * Lists duplex settings, Full at 0 and Half at 1, with display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EUpdownDuplex
    {
        [Description("Full")]
        Full,
        [Description("Half")]
        Half
    }
}
