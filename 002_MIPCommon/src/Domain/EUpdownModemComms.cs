/*
 * Lists three modem comms standards, V21 at 0, then V22 and Bell103, each with display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EUpdownModemComms
    {
        [Description("Comms V21")]
        Comms_V21,
        [Description("Comms V22")]
        Comms_V22,
        [Description("Comms Bell103")]
        Comms_Bell103,
    }
}
