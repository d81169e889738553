/*
 * Lists STU monitoring states from 0 with display text. StandBy displays as Suspended and
 * Enrolling as Pending Enrollment, so shown text differs from member names.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EStuMonitoringState
    {
        [Description("Never Enrolled")]
        NeverEnrolled = 0,
        [Description("Pending Enrollment")]
        Enrolling,
        [Description("Enrolled")]
        Enrolled,
        [Description("Suspended")]
        StandBy,
        [Description("Unenrolled")]
        Unenrolled
    }
}
