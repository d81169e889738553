/*
 * Lists alarm panel zone types numbered from 0, each with display text.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum AlarmPanelZoneType
    {
        [Description("Instant")]
        Instant = 0,
        [Description("Delay")]
        Delay,
        [Description("24 Hour")]
        TwentyFourHour,
        [Description("Handover")]
        Handover,
        /// <summary>
        /// Both pulse-count types also carry a Category attribute that sets them apart from the
        /// other four.
        /// </summary>
        [Description("Pulse Count")]
        [Category("Pulse Count")]
        PulseCount,
        [Category("Pulse Count")]
        [Description("Handover + Pulse Count")]
        HandoverAndPulseCount,
    }
}
