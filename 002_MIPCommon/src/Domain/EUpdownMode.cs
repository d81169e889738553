/*
 * Lists up/download modes with display text: None at 0, then Dialler and Direct_Serial.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EUpdownMode
    {
        [Description("None")]
        None,
        [Description("Dialler")]
        Dialler,
        [Description("Direct Serial")]
        Direct_Serial
    }
}
