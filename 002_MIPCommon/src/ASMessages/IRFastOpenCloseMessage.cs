/*
 * Represents an IRFast open/close event for one area and one user. It can be built from arguments,
 * from a block of panel bytes, or from a serialized stream. It writes itself into a 21-byte buffer
 * laid out by the Fields offsets. The flags byte, the user number and the area number are the
 * shared state: ParseBuffer fills them from the buffer, and ToBuffer writes them back and finishes
 * with a CRC. The text properties show the stored zero-based numbers as one-based values.
 */
using System;
using System.IO;
using IXLAVO.FlatFileLogging;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
    [Serializable]
    public class IRFastOpenCloseMessage : IRFastSubpacket
    {
        /// <summary>
        /// Byte offsets into the message buffer. Last is one past the final CRC byte, so the buffer
        /// requested from the base is 21 bytes long.
        /// </summary>
        protected enum Fields
        {
            Header2 = 0,
            SubPacketSize2 = 1,
            Random1 = 2,
            Random2 = 3,
            InterpreterCommand = 4,
            PanelFlags = 5,
            ClientCode1 = 6,
            ClientCode2 = 7,
            Header = 8,
            Flags = 9,
            OpenCloseFormatByte = 10,
            UserMSB = 11,
            UserLSB = 12,
            Area = 13,
            HeaderDateTime1 = 14,
            HeaderDateTime2 = 15,
            HeaderDateTime3 = 16,
            HeaderDateTime4 = 17,
            Space = 18,
            CRC_1 = 19,
            CRC_2 = 20,
            Last = 21
        }

        /// <summary>
        /// Only bit 0 of the flags byte carries the open/close state: Opening is 1 and Closing is
        /// 0.
        /// </summary>
        public enum OpenCloseFlags : byte
        {
            Closing,
            Opening
        };

        private byte m_flags;
        private ushort m_user;
        private byte m_area;

        public IRFastOpenCloseMessage(byte area, ushort user, OpenCloseFlags openClose)
            : base((int) Fields.Last)
        {
            m_user = user;
            m_area = area;
            IsOpening = (OpenCloseFlags.Opening == openClose);
        }

        /// <summary>
        /// Stores the raw flags byte unchanged, so bits other than the open/close bit are kept and
        /// later written out by ToBuffer.
        /// </summary>
        public IRFastOpenCloseMessage(byte area, ushort user, byte flags)
            : base((int) Fields.Last)
        {
            m_user = user;
            m_area = area;
            m_flags = flags;
        }

        /// <summary>
        /// Copies at most 10 bytes into positions 8 to 17 (Header through HeaderDateTime4) and then
        /// reads flags, user and area from them. Any bytes beyond the first 10 are ignored.
        /// </summary>
        public IRFastOpenCloseMessage(byte[] panelData)
            : base((int) Fields.Last)
        {
            Array.Copy(panelData, 0, m_buffer, (int) Fields.Header, Math.Min(panelData.Length, 10));
            ParseBuffer();
        }

        public IRFastOpenCloseMessage()
            : base((int) Fields.Last)
        {
        }


        public override EIRFastSubpacketType SubpacketType => EIRFastSubpacketType.OpenCloseMessage;

        public override byte InterpreterCommand => 0x68;


        public override byte PanelFlags
        {
            get => base.PanelFlags;
            // Only bit 0 is kept, so assigning 0x03 stores 0x01.
            set => base.PanelFlags = (byte) (value & (byte) 1);
        }

        public bool IsOpening
        {
            get => (m_flags & (byte) OpenCloseFlags.Opening) != 0;
            // Clears bit 0 first and then sets it only for an opening, leaving the other flag bits
            // as they were. With m_flags 0x82, setting true gives 0x83 and setting false gives
            // 0x82.
            set
            {
                m_flags &= ((byte) ~OpenCloseFlags.Opening);
                m_flags |= (byte) (value ? OpenCloseFlags.Opening : OpenCloseFlags.Closing);
            }
        }

        public bool IsClosing
        {
            get => !IsOpening;
            set => IsOpening = !value;
        }

        public ushort User
        {
            get => m_user;
            set => m_user = value;
        }


        public byte Area
        {
            get => m_area;
            set => m_area = value;
        }

        public override string AlarmEventName => IsOpening ? "OPENED" : "CLOSED";


        /// <summary>
        /// The number is stored zero-based and shown one-based. The addition is done as int, so
        /// user 65535 prints as User 65536 without wrapping.
        /// </summary>
        public override string Who => string.Format("User {0}", m_user + 1);

        public override string What => string.Format("Area {0}", m_area + 1);

        public override string Where => "";

        public override string EventAreaNumber => string.Format("{0}", m_area + 1);

        public override string EventPoint => string.Format("{0}", m_user + 1);

        public override EActionNames ActionName()
        {
            return IsOpening ? EActionNames.EN_OPENED : EActionNames.EN_CLOSED;
        }

        private void ParseBuffer()
        {
            m_flags = m_buffer[(int) Fields.Flags];
            // The user number is big-endian: MSB 0x01 and LSB 0x2C give 300.
            User = (ushort) ((m_buffer[(int) Fields.UserMSB] << 8) + m_buffer[(int) Fields.UserLSB]);
            Area = m_buffer[(int) Fields.Area];
        }

        /// <summary>
        /// Fills the base part first, then the event fields and the compressed time. The CRC is
        /// computed last because it covers every byte from 0 up to but not including CRC_1; a field
        /// written after it would not be covered.
        /// </summary>
        public override void ToBuffer()
        {
            base.ToBuffer();
            m_buffer[(int) Fields.Header] = 0x81;
            m_buffer[(int) Fields.Flags] = m_flags;
            m_buffer[(int) Fields.OpenCloseFormatByte] = 0xFF;
            m_buffer[(int) Fields.UserMSB] = Convert.ToByte((User >> 8) & 0xFF);
            m_buffer[(int) Fields.UserLSB] = Convert.ToByte(User & 0xFF);
            m_buffer[(int) Fields.Area] = Area;
            IRFastMessage.MakeCompressedTime(IRFastMessage.MessageTime, m_buffer, (int) Fields.HeaderDateTime1);

            var crc = IPFastCRC.CRC16(m_buffer, 0, (int) Fields.CRC_1);
            // The CRC is stored high byte first, the same order as the user number.
            m_buffer[(int) Fields.CRC_1] = Convert.ToByte((crc >> 8) & 0xFF);
            m_buffer[(int) Fields.CRC_2] = Convert.ToByte(crc & 0xFF);
        }

        public override string ToString()
        {
            return string.Format("{0} Area {1} {2} - User {3}", IRFastMessage.ClientCodeString, m_area + 1,
                IsOpening ? "OPENED" : "CLOSED", m_user + 1);
        }

        /// <summary>
        /// The field order here must match Deserialize: flags, the two-byte user, area, then panel
        /// flags.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_flags);
            writer.Write(m_user);
            writer.Write(m_area);
            writer.Write(PanelFlags);
        }

        public override void Deserialize(BinaryReader reader, ASMessageVersionInfo versionInfo)
        {
            m_flags = reader.ReadByte();
            m_user = reader.ReadUInt16();
            m_area = reader.ReadByte();
            // Older streams have no panel flag byte, so it is read only when the version info says
            // it is present. When read, it passes through the PanelFlags setter and is masked to
            // bit 0.
            if (versionInfo.HasIRFastPanelFlagByte)
            {
                this.PanelFlags = reader.ReadByte();
            }
        }
    }
}
