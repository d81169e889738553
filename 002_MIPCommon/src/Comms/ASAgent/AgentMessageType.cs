/*
 * Enumerates acknowledgement outcomes and the message kinds exchanged with the agent.
 */
namespace MIPCommon.Comms.ASAgent
{
    using System.ComponentModel;
    using ExtensionMethods;

    /// <summary>
    /// Display text comes from the Description attributes through EnumTypeConverter; None has no
    /// description.
    /// </summary>
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EAgentAckType
    {
        None,
        [Description("Agent Ack")]
        AgentRxAck,
        [Description("AS Ack")]
        ASXmitAck,
        [Description("AS Nak")]
        ASXmitNak,
        [Description("Timeout")]
        ASTimeout,
        [Description("Offline Ack")]
        OfflineAck
    }

    /// <summary>
    /// Values are implicit from 0, so reordering members changes their numbers.
    /// </summary>
    public enum EAgentMessageType
    {
        None,
        AgentIdentify,
        ConfigSet,
        AgentStatusNotify,
        ASStatusRequest,
        ASStatusRequestResponse,
        ASMessageXmit,
        ASMessageAck,
        ASAgentControl,
        SshControl,
        SshControlResponse
    }
}
