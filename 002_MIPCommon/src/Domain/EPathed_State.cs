/*
 * Defines EPathState, described for display, and EPathOnlineState, whose explicit values put
 * PathWarning at -1, Unknown at 0, then Offline, OneWayUDP and Online rising.
 */
namespace MIPCommon.Domain
{
    using System.ComponentModel;
    using MIPCommon.ExtensionMethods;

    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EPathState
    {
        [Description("Active")]
        Active,
        [Description("Idle")]
        Idle,
        [Description("Not Available")]
        NotAvailible,
        [Description("One Way")]
        OneWay,
        [Description("Path Warning")]
        PathWarning
    }

    public enum EPathOnlineState
    {
        PathWarning = -1,
        Unknown = 0,
        Offline = 1,
        OneWayUDP = 2,
        Online = 3,
    }
}
