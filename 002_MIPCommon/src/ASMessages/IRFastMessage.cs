using System;
using System.Linq;

using Newtonsoft.Json;

using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;

namespace MIPCommon.ASMessages
{
    #region IRFastMessage

    /// <summary>
    /// ASMessage sent to implement IR-Fast messages
    /// </summary>
    [Serializable]
    public class IRFastMessage : BaseASMessage
    {
        // -> ASMessage
        private IRFastSubpacket m_subPacket;

        public IRFastMessage(DateTime dt, uint mappedPanelID, string clientCode, IRFastSubpacket subPacket, string serialNumber = "")
            : base(dt, mappedPanelID, clientCode, serialNumber)
        {
            // subPacket must be non-null, since the back reference is set immediately. Assigning
            // it also ties the subpacket to this message, which ToBuffer relies on for the client
            // code.
            m_subPacket = subPacket;

            m_subPacket.IRFastMessage = this;
        }

        public IRFastMessage(uint mappedPanelID, string clientCode, IRFastSubpacket subPacket, string serialNumber = "")
            : base(DateTime.Now, mappedPanelID, clientCode, serialNumber)
        {
            m_subPacket = subPacket;

            m_subPacket.IRFastMessage = this;
        }


        /// <summary>
        /// This constructor leaves the subpacket null. UseIRFastText then returns false, but
        /// ReportingFormat, ActionName and the text properties throw until a subpacket exists.
        /// </summary>
        public IRFastMessage() { }

        // -> ASMessage.MessageType
        public bool UseIRFastText
        {
            // Text mode is not stored separately; it is the subpacket's panel review flag.
            get => (SubPacket != null) ? SubPacket.PanelReviewFlag : false;

            set
            {
                if (SubPacket != null)
                    SubPacket.PanelReviewFlag = value;
            }
        }

        public override MessageFormat MessageType
        {
            // IRFastText is chosen whenever the review flag is set, including when it arrives
            // already set in parsed data.
            get => UseIRFastText ? MessageFormat.IRFastText : MessageFormat.IRFast;
        }

        public IRFastSubpacket SubPacket { get => m_subPacket; }

        public override EPanelReportingFormat? ReportingFormat
        {
            get
            {
                return (m_subPacket.SubpacketType == IRFastSubpacket.EIRFastSubpacketType.IntegritiZoneMessage) ?
                        ((UseIRFastText) ? EPanelReportingFormat.IRFastText_Integriti : EPanelReportingFormat.IRFast_Integriti) :
                        ((UseIRFastText) ? EPanelReportingFormat.IRFastText : EPanelReportingFormat.IRFast);
            }
        }

        public override EActionNames ActionName { get => m_subPacket.ActionName(); }
        public override string AlarmEventName { get => m_subPacket.AlarmEventName; }
        public override string Who { get => m_subPacket.Who; }
        public override string What { get => m_subPacket.What; }
        public override string Where { get => m_subPacket.Where; }
        public override string EventAreaNum { get => m_subPacket.EventAreaNumber; }
        public override string EventPointStr { get => m_subPacket.EventPoint; }

        // -> BaseASMessage
        public override string FormatASMessage()
        {
            // Subpacket must be encoded before these properties are used for the message header...
            m_subPacket.ToBuffer();

            // The high nibble of RL is written as the prefix length and the low nibble as the
            // message type. Both go out as single hex digits, so each must stay within 0 to 15.
            int PrefixLen = RL >> 4;
            int MessageType = RL & 0x0F;

            byte PacketSize = m_subPacket.PacketSize;

            // Add an extra byte for the Message Type, and 10 header bytes
            byte MessageLen = (byte)(PacketSize + 11);
            byte DIPSwitches = 0x00;

            // The order of fields is the wire layout: prefix, type, length, the "B1" marker, 4
            // compressed-time bytes, DIP switches, a literal 0, the packet size, then the
            // subpacket hex.
            return $@"{PrefixLen}{MessageType:x}{MessageLen:x2}{@"B1"}{MakeCompressedTime(MessageTime)}{DIPSwitches:x2}{0}{PacketSize:x2}{m_subPacket.FormatSubpacket()}";
        }

        #region Compressed Time

        public static IRFastSubpacket CreateSubPacketFromReviewData(byte[] reviewData, out DateTime reviewTime)
        {
            // Review time is optional for IR-Fast/Review text
            try
            {
                // The compressed time occupies reviewData[6..9]. An undecodable time is tolerated
                // and replaced with the receiver's clock. A buffer shorter than 10 bytes throws
                // IndexOutOfRangeException, which this catch does not handle.
                reviewTime = DecodeCompressedTime(reviewData, 6);
            }
            catch (ArgumentOutOfRangeException)
            {
                reviewTime = DateTime.Now;
            }

            // Third byte of reviewData is the subpacket interpreter command...
            byte interpreterCommand = reviewData[2];

            // Open/Close message has FF for interpreter command
            if (interpreterCommand == 0xFF)
                return new IRFastOpenCloseMessage(reviewData);

            // If bit 5 is set, it must be an Integriti zone message...
            if ((interpreterCommand & 0x20) != 0)
                return new IntegritiIRFastZoneMessage(reviewData);

            // Assume standard Zone message
            return new IRFastZoneMessage(reviewData);
        }


        /// <summary>
        /// Encodes a Compressed Time string from a DateTime value, 
        /// using 4 bytes of the specified buffer, starting at offset, as an output buffer
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="buf"></param>
        /// <returns></returns>
        public static int MakeCompressedTime(DateTime dt, byte[] buf, int offset)
        {
            // Compressed time is the day in 6 bits, month in 4 bits, hour in 6 bits,
            // seconds in 6 bits, ms in 4 bits and minute in 6 bits 
            int MSec /*:4*/ = dt.Millisecond / (int)100;
            // Month (1 to 12) is split as well: bits 2 and 3 go into the top of the hour byte and
            // bits 0 and 1 into the top of the day byte. For 14:35:07.850 on 9 March the bytes are
            // 0x87, 0x23, 0x0E and 0xC9. The largest byte produced is 251, so Convert.ToByte never
            // overflows for a valid DateTime.
            int Month /*:4*/ = dt.Month;

            // Byte 1 of 4
            buf[offset + 0] = Convert.ToByte(dt.Second + ((MSec >> 2) << 6));

            // Byte 2 of 4
            buf[offset + 1] = Convert.ToByte(dt.Minute + ((MSec & 0x03) << 6));

            // Byte 3 of 4
            buf[offset + 2] = Convert.ToByte(dt.Hour + ((Month >> 2) << 6));

            // Byte 4 of 4
            buf[offset + 3] = Convert.ToByte(dt.Day + ((Month & 0x03) << 6));

            // Always return 4, because that is how many bytes are encoded...
            return 4;
        }

        public static DateTime DecodeCompressedTime(byte[] buf, int offset)
        {
            byte b1 = buf[offset + 0];
            byte b2 = buf[offset + 1];
            byte b3 = buf[offset + 2];
            byte b4 = buf[offset + 3];

            // The top two bits of b1 hold the upper half of the tenths-of-a-second value. Shifting
            // right by 4 and masking with 0x0C puts them back at bits 2 and 3, and the top two
            // bits of b2 supply bits 0 and 1. For example, b1=0x87 and b2=0x23 give 8 + 0 = 8,
            // which is 800 ms.
            int MSec = ((b1 >> 4) & 0x0C) + ((b2 >> 6) & 0x03);
            int Seconds = (b1 & 0x3F) + 0;
            int Minutes = (b2 & 0x3F) + 0;
            int Hour = (b3 & 0x3F) + 0;
            int Day = (b4 & 0x3F) + 0;
            // Month is rebuilt the same way from the top bits of b3 and b4. For example, b3=0x0E
            // and b4=0xC9 give 0 + 3, which is March.
            int Month = ((b3 >> 4) & 0x0C) + ((b4 >> 6) & 0x03);

            DateTime Now = DateTime.Now;
            // The wire format carries no year, so the receiver's current year is assumed.
            int Year = Now.Year;

            // 29 February outside a leap year belongs to the previous year
            if (Month == 2 && Day == 29)
            {
                // This test runs before any DateTime is built, because new DateTime with 29
                // February in a non-leap year throws ArgumentOutOfRangeException.
                if (!DateTime.IsLeapYear(Year))
                {
                    return new DateTime(Year - 1, Month, Day, Hour, Minutes, Seconds, MSec * 100);
                }
            }
            
            // Out-of-range fields throw ArgumentOutOfRangeException here, such as month 0, day 0,
            // hour 24 or more, or a day past the end of the month. CreateSubPacketFromReviewData
            // catches this and falls back to DateTime.Now.
            DateTime Result = new DateTime(Year, Month, Day, Hour, Minutes, Seconds, MSec * 100);

            // Edge case handling for December/January rollover events...
            if ((Result - Now).TotalDays > 7.0)
            {
                // Subtract one from the year to clamp the compressed time to this year
                Result = new DateTime(Year - 1, Month, Day, Hour, Minutes, Seconds, MSec * 100);
            }

            // Worked example: on 2 January, a decoded 31 December is about 363 days ahead, so it
            // moves to the previous year. Times up to 7 days in the future are kept as they are,
            // to allow for clock skew.
            return Result;
        }

        public static string MakeCompressedTime(DateTime dt)
        {
            // Compressed time is the day in 6 bits, month in 4 bits, hour in 6 bits,
            // seconds in 6 bits, ms in 4 bits and minute in 6 bits 

            byte[] buf = new byte[4];

            int n = MakeCompressedTime(dt, buf, 0);

            return FenreDex.FormatHelper.FormatHex(buf);
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            return m_subPacket.ToString();
        }

        #endregion

        #region IRFast Factory Method

        public static IRFastMessage ParseT4000AlarmString(uint mappedPanelID, string clientCode, string alarmData)
        {
            DateTime reviewTime;
            var subPkt = CreateSubPacketFromReviewData(GetBytesFromT4000String(alarmData), out reviewTime);

            return new IRFastMessage(reviewTime, mappedPanelID, clientCode, subPkt);
        }

        #endregion

        #region T400 Alarm Data Parsing

        /// <summary>
        /// The second bit of the alarm data will *always* contain a client code.
        /// </summary>
        /// <param name="rawAlarmData"></param>
        /// <returns></returns>
        public static string ExtractClientCodeFromAlarmData(string rawAlarmData)
        {
            // Characters 12 to 15 of the alarm string hold the client code. This throws if the
            // string is shorter than 16 characters.
            return rawAlarmData.Substring(12, 4);
        }

        private static byte[] GetBytesFromT4000String(string content)
        {
            // The first 16 characters are header text. Only the hex that follows becomes the
            // review data bytes.
            return FenreDex.FormatHelper.UnformatHex(content.Substring(16));
        }

        #endregion

        #region T4000 IR Fast Text Factory Methods

        /// <summary>
        /// Parses an IR-Fast message followed by its review text
        /// </summary>
        /// <param name="alarmData">48 chars + txt_len</param>
        /// <returns></returns>
        public static IRFastMessage ParseT4000AlarmString_IRFastText(uint mappedPanelID, string clientCode, string alarmData, out IRFastMessage irftext)
        {
            // The first 48 characters are the IR-Fast part. After GetBytesFromT4000String drops
            // the first 16, that leaves 32 hex characters, which is 16 bytes of review data.
            // Everything after those 48 characters is review text. Input shorter than 48
            // characters throws ArgumentOutOfRangeException.
            string pre = alarmData.Substring(0, 48);
            string text = alarmData.Substring(48);

            DateTime reviewTime;
            var subPkt = CreateSubPacketFromReviewData(GetBytesFromT4000String(pre), out reviewTime);

            var result = new IRFastMessage(reviewTime, mappedPanelID, clientCode, subPkt);
            // This sets PanelReviewFlag on subPkt, the same subpacket instance that is passed to
            // IRFastText below.
            result.UseIRFastText = true;


            irftext = new IRFastMessage(reviewTime, mappedPanelID, clientCode, new IRFastText(subPkt, text));

            return result;
        }

        #endregion
    }

    #endregion

    #region IRFastSubpacket

    /// <summary>
    /// This is an abstract base class that handles generation of an IR-Fast sub-packet...
    /// </summary>
    [Serializable]
    public abstract class IRFastSubpacket
    {
        /// <summary>
        /// Reference to the (containing) IRFastMessage instance
        /// </summary>
        private IRFastMessage m_irFastMessage;

        /// <summary>
        /// Command byte identifying the subclass to the IR-Fast interpreter
        /// </summary>
        public enum EIRFastSubpacketType
        {
            ZoneMessage,
            OpenCloseMessage,
            IRFastText,
            IntegritiZoneMessage
        }

        public abstract EIRFastSubpacketType SubpacketType { get; }

        /// <summary>
        /// Data buffer to be written into the subpacket
        /// </summary>
        protected byte[] m_buffer;

        /// <summary>
        /// Flags to report on the panel status bits...
        /// </summary>
        public virtual byte PanelFlags { get; set; }

        /// <summary>
        /// Bit 3 of Panel Flags: Compressed Time Flag: means the time has been changed from the panel time to
        /// match the receiving computer.
        /// 
        /// If set, the time will usually come from the host computer's time
        /// </summary>
        public bool PanelTimeFlag { get => (PanelFlags & (1 << 2)) > 0; set { if (value) PanelFlags |= (1 << 2); } }

        /// <summary>
        /// Bit 2 of Panel Flags: CID Messages: indicates Contact ID has been called (not reported)
        /// </summary>
        public bool PanelCIDFlag { get => (PanelFlags & (1 << 1)) > 0; set { if (value) PanelFlags |= (1 << 1); } }

        /// <summary>
        /// Bit 1 of Panel Flags: Review: An area review will happen (Area IRF only)
        /// </summary>
        public bool PanelReviewFlag { get => (PanelFlags & (1 << 0)) > 0; set { if (value) PanelFlags |= (1 << 0); } }

        /// <summary>
        /// Reference to the message instance who owns this subpacket
        /// </summary>
        public IRFastMessage IRFastMessage { get => m_irFastMessage; set => m_irFastMessage = value; }

        /// <summary>
        /// Exposes the data buffer member outside the class for serialization...
        /// </summary>
        public byte[] Buffer { get => m_buffer; }

        #region Fields

        /// <summary>
        /// Identifies each field of the sub packet buffer...
        /// </summary>
        protected enum Fields
        {
            Header2,
            SubPacketSize2,
            Random1,
            Random2,
            InterpreterCommand,
            PanelFlags,
            ClientCode1,
            ClientCode2,
            /// <summary>
            /// Last equals 8, the count of common header bytes. Every subclass buffer must be at
            /// least this long for ToBuffer to succeed.
            /// </summary>
            Last
        }

        #endregion

        /// <summary>
        /// Command byte identifying the subclass to the IR-Fast interpreter
        /// </summary>
        public abstract byte InterpreterCommand { get; }

        #region ToBuffer

        /// <summary>
        /// Since the header size needs to also be encoded, it will
        /// take into account the size of the current subclass's buffer-encoder
        /// </summary>
        public virtual byte PacketSize => (byte)m_buffer.Length;

        /// <summary>
        /// Encodes the common elements of the IR-Fast message subpacket...
        /// </summary>
        public virtual void ToBuffer()
        {
            // The two Random bytes are always written as zero.
            m_buffer[(int)Fields.Header2] = 0xB6;//Header2V18 (0xB6);
            // PacketSize is the whole buffer length cast to a byte, so buffers over 255 bytes
            // would report a truncated size.
            m_buffer[(int)Fields.SubPacketSize2] = PacketSize;
            m_buffer[(int)Fields.Random1] = 0x00;
            m_buffer[(int)Fields.Random2] = 0x00;

            m_buffer[(int)Fields.InterpreterCommand] = InterpreterCommand;
            m_buffer[(int)Fields.PanelFlags] = PanelFlags;

            // This needs IRFastMessage to be set first, which both IRFastMessage constructors do.
            // Only the low 16 bits of the client code are sent, high byte first.
            ushort clientCode = (ushort)(IRFastMessage.Retard_ClientCode_as_Hex_Uint & 0xFFFF);

            m_buffer[(int)Fields.ClientCode1] = (byte)(clientCode >> 8);
            m_buffer[(int)Fields.ClientCode2] = (byte)(clientCode & 0xFF);
        }

        #endregion

        /// <summary>
        /// Returns the subpacket formatted using the AS-Message ASCII style...
        /// </summary>
        /// <returns></returns>
        public virtual string FormatSubpacket()
        {
            return FenreDex.FormatHelper.FormatHex(m_buffer);
        }

        /// <summary>
        /// Hex text of count bytes of buf from offset, in the same style as FormatSubpacket.
        /// </summary>
        protected static string HexFormatString(byte[] buf, int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(buf, offset, part, 0, count);
            return FenreDex.FormatHelper.FormatHex(part);
        }

        /// <summary>
        /// This function should return the ActionName type of this alarm.
        /// </summary>
        /// <returns></returns>
        public abstract EActionNames ActionName();

        /// <summary>
        /// Subpackets that are subclasses of IntegritiIRFastZoneMessage will return
        /// a string value.  Otherwise it will return an empty string.
        /// </summary>
        public virtual string AlarmEventName { get { return ""; } }

        public virtual string Who { get { return ""; } }
        public virtual string What { get { return ""; } }
        public virtual string Where { get { return ""; } }

        public virtual string EventAreaNumber { get { return ""; } }
        public virtual string EventPoint { get { return ""; } }
        

        #region Serialization

        // When CommServer sends AS Messages across the network, they go through a serialization and reference resolution phase.

        // During this phase, the serialization function defined in each class will be invoked to transport the contents of
        // the doubly linked structure defined in this class hierarchy to ... the receiving end.

        // The serialization format must explicitly declare and account for each field in each subclass derived from the classes
        // defined here...

        /// <summary>
        /// This function must be defined in each subclass of AS Message to transport the contents
        /// of the data structure across the network...
        /// </summary>
        /// <param name="writer"></param>
        public abstract void Serialize(System.IO.BinaryWriter writer);

        /// <summary>
        /// This function must be defined in each subclass of AS Message to read each of the fields
        /// from the receiving end...
        /// </summary>
        /// <param name="reader"></param>
        public abstract void Deserialize(System.IO.BinaryReader reader, ASMessageVersionInfo versionInfo);

        #endregion

        protected IRFastSubpacket()
        {

        }

        protected IRFastSubpacket(int nBufferSize)
        {
            AllocateBuffer(nBufferSize);
        }

        protected void AllocateBuffer(int nBufferSize)
        {
            m_buffer = new byte[nBufferSize];
        }
    }

    #endregion
}
