/*
 * Holds one integer flag word and answers yes/no questions about it, with each property testing
 * one bit mask against the word. The masks cover bits 15 down to 7 and bits 2 down to 0, and no
 * property reads bits 3 to 6. Equals and Clone work on the same word.
 */
using System;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for EthernetUARTStatus.
	/// </summary>
	[Serializable]
	public class EthernetUARTStatus
	{   
		/// <summary>
		/// LastPacketSentOk reads this top bit inverted: a set bit means the last packet was
		/// retransmitted, so that property returns false.
		/// </summary>
		const int SERVER_RETRANSMITTED_LAST_PACKET      = 0x8000;
		const int IDLE_NO_TX_MODE                       = 0x4000;
		const int MIPLINK_ALIVE_PING_RECEIVED           = 0x2000;
		const int WIZNET_RESET_OCCURRED_IN_LAST_30_SECS = 0x1000;
		const int CARRIER_DETECT                        = 0x0800;
		const int ETHER_PACKET_WITH_NEW_SRC_IP_ADDRESS  = 0x0400;
		const int SERVER_SETUP_DONE                     = 0x0200;
		const int NORMAL_OPERATION                      = 0x0100;
		const int IP_ADDRESS_VERIFICATION_PASSED        = 0x0080;
		const int SEND_TX_COLLISION					    = 0x04;
		const int RX_FIFO_OVERWRITTEN					= 0x02;
		const int RX_FIFO_OVERFLOW						= 0x01;

        /// <summary>
        /// The only state of the object; every property is derived from it, so setting FlagWord
        /// changes all of them at once.
        /// </summary>
        int m_UARTFlagWord;

        #region Constructors
        
        public EthernetUARTStatus(int flagWord)
        {
            m_UARTFlagWord = flagWord;
        }

        #endregion

		#region Properties
		public int FlagWord
		{
			get                          
			{
                return m_UARTFlagWord;
			}
			set                          
			{
                m_UARTFlagWord = value;
			}
		}

        /// <summary>
        /// Example: a word of 0x0380 has bits 0x0200, 0x0100 and 0x0080 set, so NormalOP,
        /// ServerSetupDone and IPAddressOK are true. LastPacketSentOk is also true because 0x8000
        /// is clear, and every other test is false.
        /// </summary>
        public bool NormalOP
        {
            get
            {
                return (m_UARTFlagWord & NORMAL_OPERATION) != 0;
            }
        }

        public bool IPAddressOK
        {
            get
            {
                return (m_UARTFlagWord & IP_ADDRESS_VERIFICATION_PASSED) != 0;
            }
        }

        public bool CarrierDetect
        {
            get
            {
                return (m_UARTFlagWord & CARRIER_DETECT) != 0;
            }
        }

        public bool WrongSrcIP
        {
            get
            {
                return (m_UARTFlagWord & ETHER_PACKET_WITH_NEW_SRC_IP_ADDRESS) != 0;
            }
        }

        public bool ResetLast30s
        {
            get
            {
                return (m_UARTFlagWord & WIZNET_RESET_OCCURRED_IN_LAST_30_SECS) != 0;
            }
        }

        public bool ServerSetupDone
        {
            get
            {
                return (m_UARTFlagWord & SERVER_SETUP_DONE) != 0;
            }
        }

        public bool IdleNoTxMode
        {
            get
            {
                return (m_UARTFlagWord & IDLE_NO_TX_MODE) != 0;
            }
        }

        public bool InsightPingReceived
        {
            get
            {
                return (m_UARTFlagWord & MIPLINK_ALIVE_PING_RECEIVED) != 0;
            }
        }

        public bool TransmitCollission
        {
            get
            {
                return (m_UARTFlagWord & SEND_TX_COLLISION) != 0;
            }
        }
        public bool PreviousOverwritten
        {
            get
            {
                return (m_UARTFlagWord & RX_FIFO_OVERWRITTEN) != 0;
            }
        }

        public bool ReceiveOverflow
        {
            get
            {
                return (m_UARTFlagWord & RX_FIFO_OVERFLOW) != 0;
            }
        }

        public bool LastPacketSentOk
        {
            get
            {
                return (m_UARTFlagWord & SERVER_RETRANSMITTED_LAST_PACKET) == 0;
            }
        }

		#endregion

        #region Methods

        /// <summary>
        /// Null returns false; otherwise only the flag words are compared. This overload does not
        /// override Object.Equals, so calls typed as object use reference equality.
        /// </summary>
        public bool Equals(EthernetUARTStatus uartStatus)
        {
            if (uartStatus == null)
                return false;

            return m_UARTFlagWord == uartStatus.m_UARTFlagWord;
        }

        /// <summary>
        /// MemberwiseClone copies the int word, so FlagWord can be changed on the copy without
        /// affecting the original.
        /// </summary>
        public EthernetUARTStatus Clone()
        {
            return (EthernetUARTStatus)this.MemberwiseClone();
        }

        #endregion

    }

}
