/*
 * Link command field positions and link command type codes.
 */
namespace MIPCommon.STUMessages.IPFast
{
    /// <summary>
    /// Last is 3, which equals the number of fields declared before it.
    /// </summary>
    public enum IPFastLinkCommandFields
    {
        LinkCommand,
        LinkCommandData1,
        LinkCommandData2,
        Last
    }
    public enum IPFastLinkCommandType
    {
        None = 0,
        TimeReport = 0x80,
        TimeReportAck = 0x40,

        AlarmAck = 0x0a
    }
}
