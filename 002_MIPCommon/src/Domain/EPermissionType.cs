/*
 * Lists operator permissions, each with display text. STU-prefixed members are actions on STUs,
 * such as enrolment, monitoring mode, control points, commands and tests; MIP-prefixed members
 * cover system status, operators, snapshots and cancellation requests.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EPermissionType
    {
        [Description("Enrol an Existing STU")]
        STUEnrol,
        [Description("Enrol a new STU")]
        STUEnrolNew,
        [Description("Set STU Monitoring Mode to Stand-By")]
        STUStandby,
        [Description("Set STU Monitoring Mode to Suspend")]
        STUSuspend,
        [Description("Set STU Monitoring Mode to Unenrolled")]
        STUUnenrol,
        [Description("Delete STU")]
        STUDelete,
        [Description("Edit STU")]
        STUEdit,
        [Description("Set Control Point to Off")]
        STUControlOff,
        [Description("Set Control Point to On")]
        STUControlOn,
        [Description("Remote Reboot STU")]
        STUHardReset,
        [Description("Send STU Command")]
        STUSendCommand,
        [Description("Send Reserved STU Command")]
        STUSendSpecialCommand,
        [Description("Start Path Test")]
        STUStartPathTest,
        [Description("Start PSTN Test")]
        STUStartPSTNTest,
        /// <summary>
        /// The display text is about enabling dial-in access, so the member name and its
        /// description differ.
        /// </summary>
        [Description("Enable Dial-In Access")]
        STUServiceMode,
        [Description("View System Status")]
        MIPViewSystemStatus,
        [Description("Edit MultipathIP Operators")]
        MIPEditUsers,
        [Description("Take Database Snapshot")]
        MIPTaksSnapshot,
        [Description("Send STU Cancellation Request")]
        MIPRequestSTUCancellation,
        /// <summary>
        /// Values are implicit from 0, so any new permission belongs after this member; inserting
        /// one earlier renumbers the rest.
        /// </summary>
        [Description("Modem Upload Download")]
        STUModemUploadDownload
    }
}
