/*
 * Decodes a 3-byte time report from a panel into status flags, a signal strength and a retry
 * count. FromBuffer keeps the raw bytes and derives the numeric values from the third byte.
 * ToBuffer writes only the base flag encoding.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    [Serializable]
    public class IPFastLinkCommandTimeReport : IPFastLinkCommandBase, IIPFastLinkCommand
    {
        private Byte m_TRByte1;
        private Byte m_TRByte2;
        private Byte m_TRByte3;

        // Retry count from link head, retried byte 3
        // in time report. FE3000 has supports a min 
        // value is 1 and max is 4. FE3000 does not correctly
        // report a retry of 0.
        private int m_RetryCount = 1;

        // Signal strength reported by the panel
        private int m_SignalStrength = -113;
        public IPFastLinkCommandTimeReport() { }
        
        public int RetryCount
        {
            // The raw count is bits 6-7 of the third byte (0..3) and is reported one lower,
            // floored at 0: raw 3 gives 2, and raw 1 or 0 gives 0.
            get { return (m_RetryCount <= 0) ? 0 : m_RetryCount - 1; }
        }

        public int SignalStrength
        {
            get { return m_SignalStrength; }
        }
        public bool LowBattery
        {
            get { return (m_TRByte1 & 0x01) > 0; }
        }

        public bool ACFail
        {
            get { return (m_TRByte1 & 0x02) > 0; }
        }

        public bool PSTNLineOK
        {
            get { return (m_TRByte2 & 0x08) <= 0; }
        }

        public bool ExtRS232Offline
        {
            get { return (m_TRByte2 & 0x20) > 0; }
        }

        public bool HadTerminateRequest
        {
            get { return (m_TRByte2 & 0x40) > 0; }
        }

        public bool GSMResetRequired
        {
            get { return (m_TRByte2 & 0x80) > 0; }
        }

        public IPFastLinkCommandType LinkCommand
        {
            get { return IPFastLinkCommandType.TimeReport; }
        }

        public override int ToBuffer(Byte[] buf, int offset)
        {
            return base.ToBuffer(buf, offset);
        }

        public override int FromBuffer( Byte[] buf, int offset)
        {
            base.FromBuffer(buf, offset);
            
            // The base has just read the top bits of the first byte as reply flags. This clears
            // them, so a decoded report never shows any of the three reply flags as set.
            TimeReportTerminate = false;

            int signalStrengthIndx = (buf[offset + 2] & 0x1f);
            // The low five bits give an index from 0 to 31, mapped in steps of 2 up from -113:
            // index 0 gives -113 and index 31 gives -51.
            m_SignalStrength = -(113 - signalStrengthIndx*2);

            m_TRByte1 = buf[offset];
            m_TRByte2 = buf[offset+1];
            m_TRByte3 = buf[offset+2];
            m_RetryCount = ((buf[offset+2] >> 6) & 0x03);


            return 3;
        }
    }
}
