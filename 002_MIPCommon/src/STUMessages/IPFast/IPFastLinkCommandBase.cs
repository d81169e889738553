/*
 * Holds the flags shared by all link commands and encodes them in the first of three bytes. The
 * top two bits carry one of acknowledge, reject or terminate for a time report, and bit 0x20
 * requests a reset of usage totals. Subclasses call ToBuffer and FromBuffer from their overrides,
 * then add to or reinterpret the remaining bytes.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    [Serializable]
    public abstract class IPFastLinkCommandBase
    {
        protected enum LinkCommandFlags
        {
            None            = 0x00,
            ResetISPTotals  = 0x20,
            AckTR           = 0x40,
            NakTR           = 0x80,
            TerminateTR     = 0xC0
        };
        
        private bool m_bResetUsageCounters = false;

        private LinkCommandFlags m_linkCommandAck = LinkCommandFlags.None;

        protected IPFastLinkCommandBase() { }

        public bool TimeReportAck
        {
            get { return (LinkCommandFlags.AckTR == m_linkCommandAck); }
            // Only one reply flag is held at a time. Setting any of these three true replaces the
            // others, and setting any of them false clears whichever one is set.
            set { m_linkCommandAck = ((value) ? LinkCommandFlags.AckTR : LinkCommandFlags.None); }
        }

        public bool TimeReportNak
        {
            get { return (LinkCommandFlags.NakTR == m_linkCommandAck); }
            set { m_linkCommandAck = ((value) ? LinkCommandFlags.NakTR : LinkCommandFlags.None); }
        }
        public bool TimeReportTerminate
        {
            get { return (LinkCommandFlags.TerminateTR == m_linkCommandAck) ; }
            set { m_linkCommandAck = ((value) ? LinkCommandFlags.TerminateTR : LinkCommandFlags.None); }
        }

        public bool ResetUsageCounters
        {
            get { return m_bResetUsageCounters; }
            set { m_bResetUsageCounters = value; }
        }

        public virtual int ToBuffer( Byte[] buf, int offset)
        {
            buf[offset] = (Byte)m_linkCommandAck;
            if (m_bResetUsageCounters)
            {
                // For example, a reject with reset writes 0x80 | 0x20 = 0xA0.
                buf[offset] |= (Byte) LinkCommandFlags.ResetISPTotals;
            }
            
            buf[offset+1] = 0;
            buf[offset+2] = 0;

            return 3; 
        }

        public virtual int FromBuffer( Byte[] buf, int offset)
        {
            m_linkCommandAck = (LinkCommandFlags)(buf[offset] & 0xC0);
            m_bResetUsageCounters = ((buf[offset] & 0x20) > 0) ? true : false;

            return 3; 
        }
    }
}
