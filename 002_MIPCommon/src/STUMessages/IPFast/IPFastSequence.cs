namespace MIPCommon.STUMessages.IPFast
{
    /// <summary>
    /// Class to keep track of the IP/Fast sequence number.  This cannot be zero which
    /// means an alarm is unacknowledged.  When it rolls over it goes to 1
    /// </summary>
    public class IPFastSequence
    {
        private byte m_session;

        /// <summary>
        /// Constructor
        /// </summary>
        public IPFastSequence()
        {
        }

        /// <summary>
        /// This returns the current client side sequence session number
        /// </summary>
        public byte Session
        {
            get{ return m_session;}
        }

        /// <summary>
        /// Sets the IP Fast session from the receive message
        /// </summary>
        /// <param name="buf">Received message buffer</param>
        /// <param name="offset">Received buffer offset</param>
        public void FromBuf(byte[] buf, int offset)
        {
            m_session = buf[offset];
        }

        /// <summary>
        /// Sets the IP Fast session in a buffer
        /// </summary>
        /// <param name="buf">Buffer to write into</param>
        /// <param name="offset">The offset to write into</param>
        public void ToBuf(byte[] buf, int offset)
        {
            buf[offset] = m_session;
        }

        /// <summary>
        /// This function is to be called when establishing a new connection with panel.
        /// This is used upon initial reception of a valid timestamp or panel comms
        /// request for time or alarm acknowledgement.
        /// </summary>
        public void ResetSequence()
        {
            // Zero is only reachable through this reset or a received value, never through the
            // increment.
            m_session = 0;
        }

        /// <summary>
        /// Preincrement the sequence number
        /// </summary>
        /// <param name="seq">The sequence to change</param>
        /// <returns>The new sequence number</returns>
        public static IPFastSequence operator++ (IPFastSequence seq)
        {
            // Zero marks an unacknowledged alarm, so the counter wraps from 255 to 1 and never
            // returns to 0 by incrementing.
            if (seq.m_session == 255)
            {
                seq.m_session = 1;
            }
            else
            {
                // The operator changes the instance passed in and returns it, so all holders of
                // the object see the new value.
                seq.m_session++;
            }
            return seq;
        }

        /// <summary>
        /// Converts this line command to a string
        /// </summary>
        /// <returns>The converted line command</returns>
        public override string ToString()
        {
            return string.Format("Seq#: {0:D}", m_session);
        }
    }
}
