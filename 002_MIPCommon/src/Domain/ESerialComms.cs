/*
 * Lists two serial interfaces, RS232 at 0 and TTL at 1, with display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ESerialComms
    {
        [Description("RS232 - Uart")]
        RS232 = 0,
        [Description("TTL - Port 0")]
        TTL,
    }
}
