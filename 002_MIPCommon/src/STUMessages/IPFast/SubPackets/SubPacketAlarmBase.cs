/*
 * Builds and parses the alarm subpacket of an IPFast message, which is an 8-byte header followed
 * by fixed-size event records. CreateAlarmSubPacket reads the format byte at header offset 3 and
 * picks the concrete parser. The caller then calls FromBuffer on the result. Each derived
 * FromBuffer first runs the base FromBuffer, which validates the header, then decodes records from
 * offset+8 into the shared event list through AddEvent. Sizes come from the abstract
 * GetPacketSize, so the base header checks and the derived encoders agree on how many bytes a
 * given event count needs.
 */
using System;
using System.Collections.Generic;
using MIPCommon.ASMessages;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    [Serializable]
    public abstract class SubPacketAlarmBase : SubPacketBase
    {
        /// <summary>
        /// Byte offsets within the subpacket header. Bytes 5 to 7 are unused, so Last = 8 is the
        /// header length, and derived classes start their event records at offset + 8.
        /// </summary>
        protected enum FieldsSPAlarmBase
        {
            Command = 0,
            Size = 1,
            Session = 2,
            Format = 3,
            NumEvents = 4,

            Spare1 = 5,
            Spare2 = 6,
            Spare3 = 7,
            Last = 8
        };

        /// <summary>
        /// Wire values of the header format byte that CreateAlarmSubPacket switches on.
        /// </summary>
        public enum ReportingFormat
        {
            IRFast		= 0,
            ContactID	= 1,
            IRFastText	= 2
        };
        /// <summary>
        /// Total subpacket length taken from header byte 1 in FromBuffer. Because it comes from a
        /// single byte, it cannot exceed 255.
        /// </summary>
        protected int               m_messageSize;
        protected int               m_eventCount;
        uint    m_MappedPanelID;
        ReportingFormat m_MessageFormat;

        protected IPFastSequence m_Session;

        /// <summary>
        /// Decoded or queued events, shared by AddEvent, Events, GetAlarmCount and
        /// ClearAlarmMessages. Derived FromBuffer methods clear it before refilling, so parsing
        /// twice does not duplicate events.
        /// </summary>
        private List<BaseASMessage> m_eventList = new List<BaseASMessage>();


        /// <summary>
        /// Parsing constructor. MessageFormat keeps its default value, IRFast (0), unless it is set
        /// later.
        /// </summary>
        protected SubPacketAlarmBase(IPFastMessage ipfastMessage)
            : base(ipfastMessage)
        {
            m_Session = new IPFastSequence();
        }

        protected SubPacketAlarmBase(IPFastMessage.ProductType productType, ReportingFormat format)
            : base(productType, IPFastCommandType.IPFastAlarm)
        {
            m_MessageFormat = format;
            m_Session = new IPFastSequence();
        }

        /// <summary>
        /// Total bytes, header included, that a subpacket with numAlarms events occupies.
        /// FromBuffer uses it to reject headers whose size byte is too small for their event count.
        /// </summary>
        protected abstract int GetPacketSize(int numAlarms);

        /// <summary>
        /// factory method for creating appropriate subpacket alarm message class type.
        /// </summary>
        /// <returns></returns>
        public static SubPacketAlarmBase CreateAlarmSubPacket(IPFastMessage ipfastMessage, byte[] buf, int offset)
        {
            // Only the format byte is examined here. The returned object is empty until FromBuffer
            // is called on the same buffer and offset.
            ReportingFormat messageFmt = (SubPacketAlarmBase.ReportingFormat)System.Convert.ToInt32(buf[offset + (int)FieldsSPAlarmBase.Format]);
            switch (messageFmt)
            {
                case ReportingFormat.IRFast:
                    {
                        return new SubPacketIRFast(ipfastMessage);
                    }
                case ReportingFormat.ContactID:
                    {
                        return new SubPacketContactID(ipfastMessage);
                    }
                case ReportingFormat.IRFastText:
                    {
                        return new SubPacketIRFastText(ipfastMessage);
                    }
            }
            // A format byte outside 0 to 2 yields null, so callers must check the result before
            // calling FromBuffer.
            return null;
        }

        public uint MappedPanelID
        {
            get
            {
                return this.m_MappedPanelID;
            }
            set
            {
                this.m_MappedPanelID = value;
            }
        }

        public IPFastSequence SessionSequence
        {
            get
            {
                return this.m_Session;
            }
            set
            {
                this.m_Session = value;
            }
        }

        public ReportingFormat MessageFormat
        {
            get
            {
                return this.m_MessageFormat;
            }
            set
            {
                this.m_MessageFormat = value;
            }
        }

        /// <summary>
        /// Validates and loads only the common header. It returns the declared size so the caller
        /// can advance past the whole subpacket.
        /// </summary>
        public override int FromBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {

            m_CommandType = (IPFastCommandType)System.Convert.ToInt32(buf[offset + (int)FieldsSPAlarmBase.Command]);
            m_messageSize = Convert.ToInt32(buf[offset + (int)FieldsSPAlarmBase.Size]);
            // Rejects a declared size larger than the bytes remaining after offset. For example, a
            // size byte of 40 with only 30 bytes left throws.
            if (m_messageSize > buf.Length - offset)
            {
                throw new System.Exception("Claimed Alarm Packet Size " + Convert.ToInt32(buf.Length - offset) + " Smaller than Buffer " + m_messageSize);
            }

            m_Session.FromBuf(buf, offset + (int)FieldsSPAlarmBase.Session);

            m_eventCount = System.Convert.ToInt32(buf[offset + (int)FieldsSPAlarmBase.NumEvents]);
            // Ensures the declared size can hold the claimed events. For 8-byte records, a count
            // of 3 needs 8 + 24 = 32 bytes, so a size byte of 24 throws.
            if (this.GetPacketSize(m_eventCount) > m_messageSize)
            {
                throw new System.Exception("Claimed Alarm Packet Size " + m_messageSize + " Smaller than Prospective number of Alarms " + m_eventCount);
            }

            return m_messageSize;
        }

        public void AddEvent(BaseASMessage msg)
        {
            m_eventList.Add(msg);
        }

        /// <summary>
        /// Callers get a read-only view of the list and must use AddEvent to change it.
        /// </summary>
        public IList<BaseASMessage> Events
        {
            get
            {
                return m_eventList.AsReadOnly();
            }
        }

        public int GetAlarmCount()
        {
            return m_eventList.Count;
        }

        protected void ClearAlarmMessages()
        {
            if (null != m_eventList)
            {
                m_eventList.Clear();
            }
        }
    }
}
