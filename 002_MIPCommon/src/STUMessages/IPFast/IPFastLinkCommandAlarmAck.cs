/*
 * Serialises an alarm acknowledgement as a link command. It writes a fixed type byte followed by
 * the sequence from the session object supplied at construction, and reports 3 bytes.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    public class IPFastLinkCommandAlarmAck : IPFastLinkCommandBase, IIPFastLinkCommand
    {
        private IPFastSequence m_iPFastSequence;

        public IPFastLinkCommandAlarmAck(IPFastSequence session)
        {
            m_iPFastSequence = session;
        }

        public IPFastSequence Session
        {
            get { return m_iPFastSequence; }
            set { m_iPFastSequence = value; }
        }

        public IPFastLinkCommandType LinkCommand
        {
            get { return IPFastLinkCommandType.AlarmAck; }
        }

        public override int ToBuffer( Byte[] buf, int offset)
        {
            base.ToBuffer(buf, offset);
            // This overwrites the flags byte the base just wrote, so the acknowledge and reset
            // flags are not sent with this command.
            buf[offset] = 0x0a;
            m_iPFastSequence.ToBuf(buf, offset+1);

            return 3;
        }

        public override int FromBuffer( Byte[] buf, int offset)
        {
            m_iPFastSequence.FromBuf(buf, offset+1);
     
            return 3; 
        }
    }
}
