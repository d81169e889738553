/*
 * Abstract base for AS messages: subclasses supply the format, action, alarm text and
 * who/what/where strings, while the base holds the message time, mapped panel ID, client code and
 * serial number given to the constructor. The client code arrives as a hex string, is kept as a
 * number and is formatted back as uppercase hex when read. The RL byte is taken from the panel ID
 * once at construction and then lives on its own, and ClientCodeString joins RL with the client
 * code.
 */
using System;
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.EventLog;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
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
        public abstract EActionNames ActionName { get; }
        public abstract string AlarmEventName { get; }
        public abstract string Who { get; }
        public abstract string What { get; }
        public abstract string Where { get; }

        public abstract string EventAreaNum { get; }
        public abstract string EventPointStr { get; }

        protected BaseASMessage(DateTime messageTime, uint mappedPanelId, string clientCode, string serialNumber)
        {
            m_messageTime = messageTime;
            m_mappedPanelID = mappedPanelId;
            // RL is bits 16 to 23 of the panel ID, and the byte cast drops anything higher; for
            // example 0x00120034 gives RL 0x12, which is 18.
            m_RL = (byte)(mappedPanelId >> 16);

            // Parses clientCode as hexadecimal, so "1A2B" is stored as 6699; a null string gives
            // 0, while non-hex text or a value beyond the uint range throws.
            m_clientCode = Convert.ToUInt32(clientCode, 16);
            m_serialNumber = serialNumber;
        }

        /// <summary>
        /// Every field keeps its default here, so MappedPanelID is 0, ClientCode reads "0000" and
        /// SerialNumber is null; only RL can be set afterwards.
        /// </summary>
        protected BaseASMessage()
        {
        }

        public uint MappedPanelID
        {
            get { return m_mappedPanelID; }
        }

        public DateTime MessageTime
        {
            get { return m_messageTime; }
        }

        public string ClientCode
        {
            // At least four uppercase hex digits are written, so 0x1A reads "001A", while wider
            // values are not cut short.
            get { return m_clientCode.ToString("X4"); }
        }

        public string SerialNumber
        {
            get { return m_serialNumber; }
        }

        public uint Retard_ClientCode_as_Hex_Uint
        {
            // The parsed number itself, e.g. 6699 for a client code given as "1A2B".
            get { return m_clientCode; }
        }

        public string ClientCodeString
        {
            // RL is written in decimal before the hex code, e.g. RL 18 with code 0x1A2B gives
            // "18-1A2B".
            get { return string.Format("{0}-{1}", m_RL, ClientCode); }
        }

        public byte RL
        {
            get { return m_RL; }
            // Setting RL changes ClientCodeString but not MappedPanelID, so the two can disagree
            // afterwards.
            set { m_RL = value; }
        }
    }
}
