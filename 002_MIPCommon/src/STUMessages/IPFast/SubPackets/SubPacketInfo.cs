/*
 * Parses the fixed 32-byte panel information subpacket into run time, country, serial number,
 * connection counters and an Ethernet status byte. FromBuffer reads every field at a fixed
 * position given by the Fields enum. Any exception during parsing is swallowed, so fields read
 * before the failure keep their new values and the rest keep their previous ones. ToBuffer writes
 * only the command and size bytes. Both directions report the same fixed size, so callers can step
 * over this subpacket without looking at its contents.
 */
using System;
using System.Text;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    /// <summary>
    /// Summary description for SubPacketInfo.
    /// </summary>
    [Serializable]
    public class SubPacketInfo : SubPacketBase
    {
        //member variable storage
        protected TimeSpan m_RunHours;
        protected byte m_Country;
        /// <summary>
        /// Initialised to the construction time. FromBuffer never sets it.
        /// </summary>
        protected DateTime m_ManufactureDate = DateTime.Now; //default as now.
        protected byte m_TotalISPCalls;
        protected ushort m_TotalISPTime;
        protected ushort m_TotalGSMTime;
        protected ushort m_TotalGPRSTime;
        private string m_PanelSerialNumber;
        private byte m_EthernetStatus;


        /// <summary>
        /// Byte offsets within the 32-byte subpacket. EthernetStatusMSB is 31 and Last is 32, which
        /// matches GetSubPacketSize. GPRS time precedes GSM time on the wire.
        /// </summary>
        public enum Fields
        {
            Command = 0,
            Size,
            PanelModel,
            Spare1,
            Spare2,
            Spare3,
            Spare4,
            RunHoursByte1, 
            RunHoursByte2, 
            RunHoursByte3,
            Spare5,
            Spare6,
            Spare7,
            Spare8,
            Spare9,
            Country,
            SerialNumberByte1,
            SerialNumberByte2,
            SerialNumberByte3,
            SerialNumberByte4,
            SerialNumberByte5,
            SerialNumberByte6,
            SerialNumberByte7,
            SerialNumberByte8,
            TotalISPCalls, 
            TotalISPTime1,
            TotalISPTime2,
            TotalGPRSTime1,
            TotalGPRSTime2, 
            TotalGSMTime1,
            TotalGSMTime2,
            EthernetStatusMSB,

            Last
        }

        public SubPacketInfo(IPFastMessage ipfastMessage) : base(ipfastMessage)
        {
        }

        /// <summary>
        /// number of hours that this particular panel has been running. 
        /// </summary>
        public TimeSpan RunHours
        {
            get
            {
                return m_RunHours;
            }
            set
            {
                m_RunHours = value;
            }
        }

        /// <summary>
        /// byte to represent the country the panel is in.
        /// </summary>
        public byte Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                m_Country = value;
            }
        }

        public byte TotalISPCalls
        {
            get
            {
                return m_TotalISPCalls;
            }
            set
            {
                this.m_TotalISPCalls = value;
            }
        }

        public ushort TotalISPTime
        {
            get
            {
                return m_TotalISPTime;
            }
            set
            {
                this.m_TotalISPTime = value;
            }
        }

        public ushort TotalGSMTime
        {
            get
            {
                return m_TotalGSMTime;
            }
            set
            {
                this.m_TotalGSMTime = value;
            }
        }

        public ushort TotalGPRSTime
        {
            get
            {
                return m_TotalGPRSTime;
            }
            set
            {
                this.m_TotalGPRSTime = value;
            }
        }


        /// <summary>
        /// factory date, obtained from the ISP.
        /// </summary>
		[Obsolete("This Field is no longer included in info packets",true)]
        public DateTime ManufactureDate
        {
            get
            {
                return this.m_ManufactureDate;
            }
            set
            {
                this.m_ManufactureDate = value;
            }
        }


        public string PanelSerialNumber
        {
            get
            {
                return this.m_PanelSerialNumber;
            }
            set
            {
                this.m_PanelSerialNumber = value;
            }
        }

        public byte EthernetStatusByte
        {
            get
            {
                return m_EthernetStatus;
            }
        }
        #region IPFast Members

        /// <summary>
        /// creates a byte buffer with our member variables in it
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public override int ToBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {
            // Only bytes 0 and 1 are written. The size byte is always 32.
            int infoSize = this.GetSubPacketSize(); //to NT service

            buf[offset] = Convert.ToByte(this.m_CommandType); //from NT service
            buf[offset + 1] = Convert.ToByte(infoSize); //from NT service

            return infoSize;
        }

        override public int GetSubPacketSize()
        {
            // The size is constant, and FromBuffer returns it without reading the size byte at
            // offset + 1.
            return 32;
        }

        /// <summary>
        /// extracts the data from the buffer and puts it in our member variables
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        override public int FromBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {
            // Any exception from here on, including an index past the buffer end, is caught. The
            // method then still returns 32, leaving later fields unchanged.
            try
            {
                // Header byte 0 is the command and byte 2 the panel model. Bytes 1 and 3 to 6 are
                // not used.
                this.m_CommandType = (IPFastCommandType)buf[offset + (int)Fields.Command]; //from panel
                this.Product = (IPFastMessage.ProductType)(buf[offset + (int)Fields.PanelModel]);

                // Byte 7 counts whole years, each treated as 365 days.
                int years = System.Convert.ToInt32(buf[offset + (int)Fields.RunHoursByte1]);
                // BitConverter reads bytes 8 and 9 in the machine's byte order. On little-endian
                // hosts, bytes 0x10 and 0x00 give 16 hours, and with years = 2 the result is 730
                // days 16 hours.
                int hours = System.BitConverter.ToInt16(buf, offset + (int)Fields.RunHoursByte2);
                this.m_RunHours = new TimeSpan((365 * years), hours, 0, 0, 0);

                this.m_Country = (byte)(buf[offset + (int)Fields.Country]);
                // Eight ASCII bytes taken as-is. Zero bytes stay in the string as '\0' characters,
                // and bytes above 127 decode as '?'.
                this.m_PanelSerialNumber = Encoding.ASCII.GetString(
                    buf, offset + (int)Fields.SerialNumberByte1, 8);

                this.m_TotalISPCalls = (byte)(buf[offset + (int)Fields.TotalISPCalls]);
                // Low byte first: bytes 0x34 then 0x12 give 0x1234, which is 4660.
                this.m_TotalISPTime = (ushort)(System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalISPTime1)]) +
                    (System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalISPTime2)]) << 8));

                this.m_TotalGPRSTime = (ushort)(System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalGPRSTime1)]) +
                    (System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalGPRSTime2)]) << 8));

                this.m_TotalGSMTime = (ushort)(System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalGSMTime1)]) +
                    (System.Convert.ToUInt16(buf[(int)(offset + Fields.TotalGSMTime2)]) << 8));

                // Byte 31, the last byte of the subpacket, is stored whole.
                m_EthernetStatus = buf[(int)(offset + Fields.EthernetStatusMSB)];

            }
            catch (System.Exception) { }//not important if version 7.??

            return this.GetSubPacketSize();
        }

        #endregion

        #region "Debug Methods"
        /// <summary>
        /// Debug method for IPFast ToString operator
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RunHoursByte3>");
            sb.Append(this.m_RunHours.ToString());
            sb.Append(@"<ManufactureDate>");
            sb.Append(this.m_ManufactureDate.ToString("dd-MMM-yyyy"));
            sb.Append(@"<Flags>");
            return sb.ToString();
        }

        #endregion
    }
}
