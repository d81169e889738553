/*
 * Defines the categories of logged events and the directions a message can travel. It also defines
 * a read-only view that exposes an event's reporting format, action, alarm name, and its who, what
 * and where details.
 */
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.STUMessages.T4000;
using MIPCommon.SystemConfiguration;
using MIPCommon.Utilities;

namespace MIPCommon.EventLog
{
    /// <summary>
    /// None is 0, so an enum field left at its default value reads as None.
    /// </summary>
    public enum EEventType
    {
        None = 0,
        Poll,
        Event,
        Command,
        AutoSystemMessage,
        PathChange,
        LossOfCentralPoll,
        ReceiverStatusMesage,
        ProcessorStatusMessage,
        AutoSystemStatusMessage,
        STUProgrammingAlteration,
        SystemProgrammingAlteration,
        UserActivity,
        ProtocolWarning,
        DiscardedAlarm,
        STUStateMonitoring,
        STUControl
    }

    /// <summary>
    /// Internal is 0, so a default-initialised direction reads as Internal.
    /// </summary>
    public enum EMessageDirection
    {
        Internal = 0,
        ToAS,
        FromSTU,
        ToSTU,
        FromAS
    }

    /// <summary>
    /// Every member is get-only, and ReportingFormat is nullable, so an implementer may leave it
    /// unset.
    /// </summary>
    public interface ILogSkyCommandFriendly
    {
        EPanelReportingFormat? ReportingFormat { get; }
        EActionNames ActionName { get; }
        string AlarmEventName { get; }
        string Who { get; }
        string What { get; }
        string Where { get; }
        string EventAreaNum { get; }
        string EventPointStr { get; }
    }
}
