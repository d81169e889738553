/*
 * Encodes and decodes Contact ID alarm events as 8-byte records following the common alarm header.
 * FromBuffer lets the base class validate the header, clears the event list, then decodes
 * m_eventCount records, tagging each with MappedPanelID. ToBuffer writes the header with format
 * ContactID and then one record per queued ContactIDMessage. The size and count fields in both
 * directions come from GetPacketSize and the event list, so the header always describes the events
 * that were queued or read.
 */
using System;
using System.Text;

using MIPCommon.ASMessages;


namespace MIPCommon.STUMessages.IPFast.SubPackets
{

    /// <summary>
    /// Summary description for SubPacketContactID.
    /// </summary>
    [Serializable]
    public class SubPacketContactID : SubPacketAlarmBase
    {
        /// <summary>
        /// Byte positions inside one 8-byte Contact ID record. Last equals 8, the stride used by
        /// both encode and decode.
        /// </summary>
        public enum FieldsCID
        {
            SpareAlarm1 = 0,
            ClientCode,
            ClientCodeByte2,
            EventAndMessage,
            MessageByte2,
            Group,
            Point,

            PointByte2,
            Last
        };

        public SubPacketContactID(IPFastMessage ipfastMessage) : base(ipfastMessage)
        {
        }

        /// <summary>
        /// Outgoing constructor. It fixes the format to ContactID and puts the given sequence in
        /// place of the one the base constructor created.
        /// </summary>
        public SubPacketContactID(IPFastSequence sessionSequence)
            : base(default(IPFastMessage.ProductType), ReportingFormat.ContactID)
        {
            m_Session = sessionSequence;
        }

        


        #region IPFast Members

        /// <summary>
        /// Eight header bytes plus 8 per event. For example, 2 events give 2 + 4 + 2 + 16 = 24.
        /// </summary>
        protected override int GetPacketSize(int numAlarms)
        {
            return 2 //command + size
                + 4 // 
                + 2 //sequence
                + 8 * numAlarms;
        }

        public override int GetSubPacketSize()
        {
            int alarmCount = GetAlarmCount();
            return GetPacketSize(alarmCount);
        }

        /// <summary>
        /// fill the buffer with data
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public override int FromBuffer(byte[] buf, int offset)
        {
            base.FromBuffer(buf, offset);


            this.ClearAlarmMessages();

            // Skips the 8-byte header that the base FromBuffer already read.
            int alarmOffset = offset + 8;
            for (int i = 0; i < m_eventCount; i++)
            {
                alarmOffset += SubPacketContactIDFromBuffer(buf, alarmOffset, MappedPanelID);
            }

            return this.m_messageSize;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<SubPacketContactID>");
            sb.Append(this.m_Session.ToString());
            sb.Append(@"<Message>");

            int alarms = this.GetAlarmCount();
            for (int i = 0; i < alarms; i++)
            {

                BaseASMessage msg =this.Events[i];
                sb.Append(msg.ToString());
                sb.Append(@"</Message>");
            }
            return sb.ToString();
        }


        /// <summary>
        /// puts the subpacket into the buffer.
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public override int ToBuffer(byte[] buf, int offset)
        {

            int sizeToCopy = this.GetSubPacketSize();

            buf[offset + (int)FieldsSPAlarmBase.Command] = Convert.ToByte(this.m_CommandType); //means alarm method send data

            // Convert.ToByte throws OverflowException above 255, so at most 30 events fit: 8 + 8 ×
            // 30 = 248, while 31 events give 256.
            buf[offset + (int)FieldsSPAlarmBase.Size] = Convert.ToByte(sizeToCopy);
            this.m_Session.ToBuf(buf, offset + (int)FieldsSPAlarmBase.Session);

            buf[offset + (int)FieldsSPAlarmBase.Format] = Convert.ToByte(ReportingFormat.ContactID); //means it is for contact id
            int numAlarms = this.GetAlarmCount();
            buf[offset + (int)FieldsSPAlarmBase.NumEvents] = Convert.ToByte(numAlarms);

            // Records follow the 8-byte header.
            int alarmOffset = offset + 8;

            for (int i = 0; i < numAlarms; i++)
            {
                ContactIDMessage cidMsg = this.Events[i] as ContactIDMessage;
                // An event that is not a ContactIDMessage writes nothing and does not advance
                // alarmOffset, although the NumEvents and size bytes still count it.
                if (cidMsg != null )
                {
                    alarmOffset += SubPacketContactIDToBuffer(buf, alarmOffset, cidMsg);
                }
            }
            return sizeToCopy;
        }


        #endregion

        #region CATMessage FromBuffer, ToBuffer methods


        /// <summary>
        /// Decodes one record: client code from bytes 1 and 2, qualifier from the low nibble of
        /// byte 3, event code from bytes 3 and 4, group from byte 5, and point from bytes 6 and 7.
        /// Any exception is rethrown with the original as its inner exception.
        /// </summary>
        private int SubPacketContactIDFromBuffer(byte[] buf, int offset, uint mappedPanelID)
        {
            try
            {
                ushort decClientCode = BCDConvert.ReadHexUint16(buf, offset + 1, 1, 0, 3, 2);
                // Pads the client code to four digits, so 123 becomes "0123".
                String clientCode = decClientCode.ToString("D4");
                ContactIDMessage.EventQualCode q = (ContactIDMessage.EventQualCode)(buf[offset + 3] & 0x0f);
                ushort ec = BCDConvert.ReadDecimalUint16(buf, offset + 3, -1, 0, 3, 2);
                byte group = (byte)BCDConvert.ReadDecimalUint16(buf, offset + 5, -1, -1, 1, 0);
                ushort point = BCDConvert.ReadDecimalUint16(buf, offset + 6, -1, 1, 0, 3);
             
                ContactIDMessage msg = new ContactIDMessage(mappedPanelID,
                    clientCode, q, ec, group, point, "", ContactIDMessage.EType.Type_18);
                AddEvent(msg);

            }
            catch (Exception e)
            {
                throw new Exception("Invalid Subpacket Data Provided", e);
            }

            // A fixed stride is returned so FromBuffer moves exactly one record per event.
            return 8;
        }



        private int SubPacketContactIDToBuffer(byte[] buf, int offset, ContactIDMessage msg)
        {
            buf[offset] = 0;

            // write the BCD encoded client code. 
            BCDConvert.WriteDecimalUint16(msg.Retard_ClientCode_as_Hex_Uint, buf, offset + 1, 1, 0, 3, 2);

            BCDConvert.WriteDecimalUint16(msg.DecCode, buf, offset + 3, -1, 0, 3, 2);
            // The qualifier is written after the event code into the record bytes starting at
            // offset + 3. The decoder takes it from the low nibble of that byte.
            BCDConvert.WriteDecimalUint16((byte)msg.Qual, buf, offset + 3, -1, -1, -1, 1);

            BCDConvert.WriteDecimalUint16(msg.DecGroup, buf, offset + 5, -1, -1, 1, 0);
            BCDConvert.WriteDecimalUint16(msg.DecPoint, buf, offset + 6, -1, 1, 0, 3);
            return 8;
        }


        #endregion


    }
}
