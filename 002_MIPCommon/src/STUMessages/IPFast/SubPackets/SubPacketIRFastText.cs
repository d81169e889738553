using System;
using System.Text;
using MIPCommon.ASMessages;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    /// <summary>
    /// Summary description for SubPacketIRFastText.
    /// </summary>
    public class SubPacketIRFastText : SubPacketAlarmBase
    {
        /// <summary>
        /// A text field holds at most 33 characters before its NUL terminator.
        /// </summary>
        const int IRFASTTEXT_STR_SIZE = 33;

        public SubPacketIRFastText(IPFastMessage ipfastMessage) : base (ipfastMessage)
        {

        }

        #region IPFast methods
        /// <summary>
        /// returns the size of the packet including the command and size bytes.
        /// </summary>
        /// <param name="numAlarms"></param>
        /// <returns></returns>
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
        /// Each alarm is an 8-byte IRFast event followed by two NUL-terminated text fields. Each
        /// alarm adds two events, so Events holds twice the alarm count. The base size check counts
        /// only the 8-byte events, not the text.
        /// </summary>
        public override int FromBuffer(byte[] buf, int offset)
        {
            base.FromBuffer(buf, offset);


            ClearAlarmMessages();

            int byteoffset = offset + 8;
            //we need to add the base alarm atleast once
            for(int i=0; i< Math.Max(m_eventCount,1); i++)
            {
                int bytesRead;
                IRFastMessage msg = SubPacketIRFast.IRFastSubpacketFromBuffer(buf, byteoffset, MappedPanelID, out bytesRead);
                // The base message and the text message share its client code, panel ID and
                // subpacket.
                msg.UseIRFastText = true;
                byteoffset += bytesRead;

                string moduleType = ReadTextFromBuffer(buf, byteoffset, out bytesRead);
                byteoffset += bytesRead;
                string lineInfo = ReadTextFromBuffer(buf, byteoffset, out bytesRead);
                byteoffset += bytesRead;
                AddEvent(msg);

                IRFastMessage extraInfoMessage = new IRFastMessage(msg.MappedPanelID, msg.ClientCode,
                    new IRFastText(moduleType, lineInfo, msg.SubPacket), "");
                
                    
                AddEvent(extraInfoMessage);
                /*add iteratively for however many alarms are in the event list. After the first alarm reads two strings (one for
                 * each descriptor. Need to get the whole info for a single alarm before moving to next alarm.
                 */
            }
            return m_messageSize;
        }

        /// <summary>
        /// Characters map one-for-one from bytes. bytesRead counts the terminator, so "ABC\0" gives
        /// 4. If 33 characters are read with no NUL, bytesRead is 34 and the byte after them is
        /// skipped as if it were the terminator. Reading also stops at the buffer end.
        /// </summary>
        static string ReadTextFromBuffer(byte[] buf, int offset, out int bytesRead)
        {
            StringBuilder sb = new StringBuilder(IRFASTTEXT_STR_SIZE, IRFASTTEXT_STR_SIZE);
            int i;
            for(i=0; i<IRFASTTEXT_STR_SIZE && offset + i < buf.Length; i++)
            {
                char value = ((char)buf[offset + i]);
                if(value == '\0')
                {
                    break;
                }
                sb.Append(value);
            }
            bytesRead = i+1;
            return sb.ToString();
        }

        public override int ToBuffer(byte[] buf, int offset)
        {
            int sizeToCopy = this.GetSubPacketSize(); //to NT service

            buf[offset + (int)FieldsSPAlarmBase.Command] = Convert.ToByte(this.m_CommandType); //from NT service
            buf[offset + (int)FieldsSPAlarmBase.Size] = Convert.ToByte(sizeToCopy); //from NT service

            this.m_Session.ToBuf(buf, (int)FieldsSPAlarmBase.Session + offset);

            // Writes 0, the IRFast value, not IRFastText's 2.
            buf[(int)FieldsSPAlarmBase.Format + offset] = 0;
            int numAlarms = this.GetAlarmCount();
            buf[offset + (int)FieldsSPAlarmBase.NumEvents] = Convert.ToByte(numAlarms);

            for (int i = 0; i < numAlarms; i++)
            {

            }
            return sizeToCopy;
        }
        #endregion
    }
}
