/*
 * Lists two up/download channels, A at 0 and B at 1, with display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EUpdownChannel
    {
        [Description("Channel A")]
        Channel_A,
        [Description("Channel B")]
        Channel_B
    }
}
