/*
 * Reply to a time report, with the acknowledge flag set at construction. Its first byte is 0x40,
 * or 0x60 when a usage reset is requested, followed by two zero bytes.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    public class IPFastLinkCommandTimeReportAck : IPFastLinkCommandBase, IIPFastLinkCommand
    {
        public IPFastLinkCommandTimeReportAck()
        {
            TimeReportAck = true;
        }

        public IPFastLinkCommandType LinkCommand
        {
            get { return IPFastLinkCommandType.TimeReportAck; }
        }
        public override int ToBuffer(Byte[] buf, int offset)
        {
            int len = base.ToBuffer(buf, offset);
            buf[offset+1] = 0;
            buf[offset+2] = 0;
            return len;
        }

        public override int FromBuffer( Byte[] buf, int offset)
        {
            int len = base.FromBuffer(buf, offset);

            return len;
        }
    }
}
