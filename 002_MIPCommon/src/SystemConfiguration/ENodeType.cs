/*
 * Enumerates node and configuration kinds, each with display text in a Description attribute,
 * converted through ESortedEnumConverter.
 */
using System.ComponentModel;

namespace MIPCommon.SystemConfiguration
{
    [TypeConverter(typeof(ESortedEnumConverter))]
    public enum ENodeType
    {
        [Description("Processor Node")]
        ProcessorNode = 0,
        [Description("Receiver Node")]
        ReceiverNode = 1,
        [Description("Processor Config")]
        ProccessorConfig = 101,
        [Description("Host Config")]
        HostConfig = 102,
    }

}
