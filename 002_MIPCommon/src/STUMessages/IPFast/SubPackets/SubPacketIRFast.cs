using System;
using MIPCommon.ASMessages;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    /// <summary>
    /// IRFast alarm subpacket. Each event is 8 bytes. Byte 4 of the event decides the layout: 0xFF
    /// means open/close, anything else means zone.
    /// </summary>
    public class SubPacketIRFast : SubPacketAlarmBase
    {
        /// <summary>
        /// Offsets within one 8-byte event, counted from the event start.
        /// </summary>
        protected enum FieldsIRFastHeader
        {
            ClientCode = 0,
            ClientCodeByte2,
            Header,
            Flags,
            OC_or_ModuleType,
            Last
        };

        protected enum FieldsIRFastOCMessage
        {
            ClientCode = 0,
            ClientCodeByte2,
            Header,
            Flags,
            OpenCloseFormatByte,
            UserMSB,
            UserLSB,
            Area,
            Last
        };

        protected enum FieldsIRFastZoneMessage
        {
            ClientCode = 0,
            ClientCodeByte2,
            Header,
            Flags,
            ModuleType,
            ModuleNumber,

            ZoneNumber,
            Area,
            Last

        };



        public SubPacketIRFast(IPFastMessage ipfastMessage) : base(ipfastMessage)
        {

        }

        #region IPFast Members
        /// <summary>
        /// returns the size of the packet including the command and size bytes.
        /// </summary>
        /// <param name="numAlarms"></param>
        /// <returns></returns>
        protected override int GetPacketSize(int numAlarms)
        {
            return 2//command + size
                + 4  // 
                + 2 //sequence
                + 8 * numAlarms;
        }

        public override int GetSubPacketSize()
        {
            int alarmCount = GetAlarmCount();
            return GetPacketSize(alarmCount);
        }
        /// <summary>
        /// decompiles the received buffer and maps the values to this instance's private vars.
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public override int FromBuffer(byte[] buf, int offset)
        {
            base.FromBuffer(buf, offset);


            ClearAlarmMessages();

            // Events follow the 8-byte header. Both decoders report 8 bytes read per event.
            int byteOffset = offset + 8;
            for (int i = 0; i < m_eventCount; i++)
            {
                int bytesRead;
                IRFastMessage msg = IRFastSubpacketFromBuffer(buf, byteOffset, MappedPanelID, out bytesRead);
                byteOffset += bytesRead;
                AddEvent(msg);
            }

            return m_messageSize;
        }

        /// <summary>
        /// Loads up the provided buffer with the data in this instance, ready to be sent across the network.
        /// </summary>
        override public int ToBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {
            int sizeToCopy = this.GetSubPacketSize(); //to NT service

            buf[offset + (int)FieldsSPAlarmBase.Command] = Convert.ToByte(this.m_CommandType); //from NT service
            buf[offset + (int)FieldsSPAlarmBase.Size] = Convert.ToByte(sizeToCopy); //from NT service

            this.m_Session.ToBuf(buf, (int)FieldsSPAlarmBase.Session + offset);

            // 0 is ReportingFormat.IRFast.
            buf[(int)FieldsSPAlarmBase.Format + offset] = 0;
            int numAlarms = this.GetAlarmCount();
            buf[offset + (int)FieldsSPAlarmBase.NumEvents] = Convert.ToByte(numAlarms);

            for (int i = 0; i < numAlarms; i++)
            {
            }
            return sizeToCopy;
        }


        #endregion
        #region IRFastMessageBuffer methods


        /// <summary>
        /// Public and static so SubPacketIRFastText can decode its base events the same way.
        /// </summary>
        public static IRFastMessage IRFastSubpacketFromBuffer(byte[] buf, int offset, uint mappedPanelID, out int lenth)
        {
            if (0xff == buf[offset + (int)FieldsIRFastHeader.OC_or_ModuleType])
            {
                return IRFastOpenCloseFromBuffer(buf, offset, mappedPanelID, out lenth);
            }
            else
            {
                return IRFastZoneMessageFromBuffer(buf, offset, mappedPanelID, out lenth);
            }

        }


        /// <summary>
        /// The field names in FieldsIRFastOCMessage do not match what is read. Area comes from byte
        /// 3 (Flags), the user from bytes 5-6, and the open/close value from byte 7 (Area).
        /// </summary>
        public static IRFastMessage IRFastOpenCloseFromBuffer(byte[] buf, int offset, uint mappedPanelID, out int lenth)
        {
            /**************************************************************************************/
            /* Format of IR100/110 Alarm Macro                                    */
            /*                                                                    */
            /*   Client code           0       LSB=(((a & 0x0F) << 4) + 0x0B) */
            /*                         1       MSB=((a & 0xF0) + ((c & 0xF0) >> 4)) */
            /*                         2       LSB=(((b & 0x0F) << 4) + (c & 0x0F)) */
            /*   Flags                 3       0x00 */
            /*   Module type           4       0xff */
            /*            IR IRFast    5       000u uuuu      u=user */
            /*                                 uuu u=user bit a = 1 - alarm, N = normal */
            /*   Module Number         6       user */
            /*   Fault Number          7       area */
            /**************************************************************************************/
            try
            {
                // The client code is read as nibble-swapped BCD from the start of the event and
                // padded to four digits.
                ushort decClientCode = BCDConvert.ReadNibbleSwappedBCD(buf, offset);
                String clientCode = decClientCode.ToString("D4"); //deferencies to byte
                byte area = buf[offset + (int)FieldsIRFastOCMessage.Flags];
                // The user is big-endian: bytes 0x01, 0x2C give 300.
                ushort user = (ushort)(buf[offset + (int)FieldsIRFastOCMessage.UserMSB] << 8 |
                    buf[offset + (int)FieldsIRFastOCMessage.UserLSB]);
                byte oc = buf[offset + (int)FieldsIRFastOCMessage.Area];
                lenth = 8;
                return new IRFastMessage(mappedPanelID, clientCode, new IRFastOpenCloseMessage(oc, user, area), "");
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Subpacket Data Provided", e);
            }
        }


        /// <summary>
        /// Zone layout. Byte 3 is the area, byte 4 holds the alarm bit and module type, byte 5
        /// holds the module number and the integrity bit, byte 6 is passed as m, and byte 7 is the
        /// zone.
        /// </summary>
        public static IRFastMessage IRFastZoneMessageFromBuffer(byte[] buf, int offset, uint mappedPanelID, out int lenth)
        {
            try
            {
                bool isIntegrityCode;
                // next thing check if A is ea alarm when not set, check bit 7 of buf[+5]
                // b1-2 of q == 11 when we have a module event, integrity alarm/restoral and Z == 127
                if ((buf[offset + (int)FieldsIRFastZoneMessage.ModuleType] & 32) == 0)
                {
                    isIntegrityCode = ((buf[offset + (int)FieldsIRFastZoneMessage.ModuleNumber] & 128) != 0) ;
                }
                else
                {
                    isIntegrityCode = true;
                }
                ushort decClientCode = BCDConvert.ReadNibbleSwappedBCD(buf, offset);
                String clientCode = decClientCode.ToString("D4"); //deferencies to byte
                // Bit 6 (0x40) of byte 4 marks an alarm, as against a restore. For example, 0x65
                // gives an alarm, the integrity bit set, and module type 5.
                bool isAlarm = (buf[offset + (int)FieldsIRFastHeader.OC_or_ModuleType] & 64) > 0; //mask out qual bits
                byte area = buf[offset + (int)FieldsIRFastHeader.Flags];
                byte moduleType = (byte)(buf[offset + (int)FieldsIRFastHeader.OC_or_ModuleType] & 31);
                // The low 7 bits only, because bit 7 is the integrity flag tested above.
                byte moduleNumber = (byte)(buf[offset + (int)FieldsIRFastZoneMessage.ModuleNumber] & 127);
                // mask out qual bits

                byte zone = buf[offset + (int)FieldsIRFastZoneMessage.Area];

                byte m = buf[offset + (int)FieldsIRFastZoneMessage.ZoneNumber];
                lenth = 8;
                if (isIntegrityCode)
                {
                    return new IRFastMessage(mappedPanelID, clientCode, new IntegritiIRFastZoneMessage(zone, moduleType, moduleNumber, m, area, isAlarm), "");
                }
                else
                {
                    return new IRFastMessage(mappedPanelID, clientCode, new IRFastZoneMessage(zone, moduleType, moduleNumber, m, area, isAlarm), "");
                }
            }
            catch (Exception e)
            {
                throw new Exception("Invalid Subpacket Data Provided", e);
            }
        }


        #endregion IRFastMessageBuffer methods

    }
}
