using MIPCommon.Comms.ASAgent;
using MIPCommon.Domain;
using IXLAVO.FlatFileLogging;
using System;
using System.Collections.Generic;
using MIPCommon.EventLog;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// A base class for messages given to the received by the SkyClient/AS Processor
    /// this intended to be created by hand and passed via the CCAF-based messaging
    /// system
    /// </summary>
    [Serializable]
    public abstract class BaseASMessage : ILogSkyCommandFriendly
    {
        private DateTime m_messageTime;
        private uint m_mappedPanelID;
        private byte m_RL;
        private uint m_clientCode;
        private string m_serialNumber;

        public abstract MessageFormat MessageType { get; }
        public abstract string FormatASMessage();
        public abstract EPanelReportingFormat? ReportingFormat { get; }

        /// <summary>
        /// The action name under which this message is logged
        /// </summary>
        public abstract EActionNames ActionName { get; }
        /// <summary>
        /// [General Behaviour]
        /// A string displayed to a user detailing the event that occurred within the 
        /// AlarmScreen List control that shows an entry for each alarm, and a highlight
        /// for each alarm type (Alarm, Restore, Tamper, etc) that the currently  
        /// selected alarm can generate. Some objects in this case will return null
        /// </summary>
        public abstract string AlarmEventName { get; }
        /// <summary>
        /// A standardised string that specifies who initiated the event,
        /// </summary>
        public abstract string Who { get; }
        /// <summary>
        /// A standardised string that specifies what subsystem of the panel
        /// initiated the event, must be such that it can be refactored to
        /// a SourceType for use in logging brain-event log at some point
        /// </summary>
        public abstract string What { get; }
        /// <summary>
        /// A standardised string that specifies where the event was initiated
        /// </summary>
        public abstract string Where { get; }
        public abstract string EventAreaNum { get; }
        /// <summary>
        /// Equivalent to LocationNumber in CID messages
        /// </summary>
        public abstract string EventPointStr { get; }

        #region Constructors

        protected BaseASMessage(DateTime messageTime, uint mappedPanelId, string clientCode, string serialNumber)
        {
            m_messageTime = messageTime;
            m_mappedPanelID = mappedPanelId;
            // RL takes bits 16 to 23 of the panel ID, and the byte cast drops bits 24 to 31. For
            // example, 0x01234567 >> 16 gives 0x0123, which becomes RL 0x23.
            m_RL = (byte)(mappedPanelId >> 16);
            // The client code string is parsed as hex, so "1A2B" becomes 6699. A string that is
            // not hex throws FormatException.
            m_clientCode = System.Convert.ToUInt32(clientCode, 16);
            m_serialNumber = serialNumber;
        }
        /// <summary>
        /// All fields keep their defaults here: MessageTime is DateTime.MinValue, SerialNumber is
        /// null, and the client code is 0.
        /// </summary>
        protected BaseASMessage()
        {
        }
        #endregion

        #region Proprieties
        public uint MappedPanelID { get { return m_mappedPanelID; } }
        public DateTime MessageTime { get { return m_messageTime; } }

        /// <summary>
        /// Return a string of the client Code in hex - but as a word
        /// </summary>
        public string ClientCode { get { return m_clientCode.ToString("x4"); } }
        public string SerialNumber { get { return m_serialNumber; } }

        /// <summary>
        /// This method actually fetches the client code back in an unretarded
        /// format that is the actual client code value
        /// </summary>
        public uint Retard_ClientCode_as_Hex_Uint { get { return m_clientCode; } }

        /// <summary>
        /// Ths format of the Client Code as required for reporting to a central
        /// monitoring station (CMS) via Contact-ID or SurGard-MLR2.
        /// </summary>
        public string ClientCodeString
        {
            get
            {
                // RL is written in uppercase hex without padding, so the length varies. With
                // client code 0x1a2b, RL 0x12 gives "121a2b" and RL 0x5 gives "51a2b".
                return String.Format("{0:X}{1}", m_RL, ClientCode);
            }
        }
        #endregion

        public byte RL
        {
            set
            {
                // Setting RL after construction leaves MappedPanelID unchanged.
                m_RL = value;
            }
            get
            {
                return m_RL;
            }
        }
    }
}
