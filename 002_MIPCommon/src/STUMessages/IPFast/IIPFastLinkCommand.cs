/*
 * IPFast link command that writes itself to a byte buffer and reads itself from one at a given
 * offset, and that carries time report flags and a flag to reset usage counters.
 */
namespace MIPCommon.STUMessages.IPFast
{
    public interface IIPFastLinkCommand
    {
        IPFastLinkCommandType LinkCommand { get; }

        int ToBuffer(byte[] buf, int offset);
        int FromBuffer(byte[] buf, int offset);

        bool TimeReportAck { get; set; }
        bool TimeReportNak { get; set; }
        bool TimeReportTerminate { get; set; }
        bool ResetUsageCounters { get; set; }
    }
}
