/*
 * Defines the messages exchanged with an AS agent. Each message pairs a fixed MessageType tag with
 * ProcessMessage, which hands the message to the one handler callback for its type. Serialize and
 * Deserialize write and read the fields in one fixed order through BinaryWriter and BinaryReader.
 * The stream carries no field names, so both methods of a class must keep the same field order and
 * types. Some messages have no payload, and some send only part of their state.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using MIPCommon.RS232;

namespace MIPCommon.Comms.ASAgent
{
    /// <summary>
    /// Carries serial-port, timeout and listen-port settings for an agent. When Authorized is
    /// false, only that flag is on the wire, and every other field keeps its prior or default
    /// value.
    /// </summary>
    public class ASConfigSet : BaseASAgentMessage
    {
        #region Private Data Members
        bool m_bASAuthorized = false;
        /// <summary>
        /// Holdoff and SCheck default to 60 seconds, transmit to 5 and the listen port to 8051.
        /// These defaults survive a deserialization that carries Authorized false.
        /// </summary>
        int m_iMIPOfflineHoldoffTimeSec = 60;
        string m_strComPortName = "";
        int m_iBaudRate = 0;
        int m_iSCheckTimeoutSecs = 60;
        int m_iXmitTimeoutSecs = 5;
        int m_iTCPListenPort = 8051;
        Parity m_eParity;
        int m_iDataBits = 0;
        StopBits m_eStopBits;
        Handshake m_eHandshake;
        MIPCommon.Domain.ASConnectionType m_eConnectionType;
        #endregion Private Data Members

        public ASConfigSet()
        {
        }

        public bool Authorized { get { return m_bASAuthorized; } set { m_bASAuthorized = value; } }
        public int MIPOfflineHoldoffTimeSec { get { return m_iMIPOfflineHoldoffTimeSec;  } set { m_iMIPOfflineHoldoffTimeSec = value; } }
        /// <summary>
        /// A null is stored as "", so Serialize never hands BinaryWriter.Write(string) a null. That
        /// call would throw on null.
        /// </summary>
        public string ComPortName { get { return m_strComPortName; } set { m_strComPortName = value ?? ""; } }
        public int BaudRate { get { return m_iBaudRate; } set { m_iBaudRate = value; } }
        public Parity Parity { get { return m_eParity; } set { m_eParity = value; } }
        public int DataBits { get { return m_iDataBits; } set { m_iDataBits = value; } }
        public StopBits StopBits { get { return m_eStopBits; } set { m_eStopBits = value; } }
        public Handshake Handshake { get { return m_eHandshake; } set { m_eHandshake = value; } }
        public int SCheckTimeout { get { return m_iSCheckTimeoutSecs; } set { m_iSCheckTimeoutSecs = value; } }
        public int XmitTimeout { get { return m_iXmitTimeoutSecs; } set { m_iXmitTimeoutSecs = value; } }
        public int TCPListenPort { get { return m_iTCPListenPort; } set { m_iTCPListenPort = value; } }
        public MIPCommon.Domain.ASConnectionType ConnectionType { get { return m_eConnectionType; } set { m_eConnectionType = value; } }

        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ConfigSet; } }

        /// <summary>
        /// Double dispatch: the handler receives this message through its type-specific callback,
        /// so no switch on MessageType is needed.
        /// </summary>
        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnConfigSet(this);
        }

        /// <summary>
        /// Reads in exactly Serialize's order: the flag, the port name, then Int32 values for baud,
        /// parity, data bits, stop bits, handshake, transmit timeout, SCheck timeout, TCP port,
        /// connection type and holdoff. Transmit comes before SCheck here, unlike the field
        /// declarations.
        /// </summary>
        public override void Deserialize(BinaryReader reader)
        {
            m_bASAuthorized = reader.ReadBoolean();
            if (m_bASAuthorized)
            {
                m_strComPortName = reader.ReadString();
                m_iBaudRate = reader.ReadInt32();
                // Enums travel as their Int32 values and are cast back as is, so renumbering an
                // enum changes what a stored or in-flight number means.
                m_eParity = (Parity)(reader.ReadInt32());
                m_iDataBits = reader.ReadInt32();
                m_eStopBits = (StopBits)reader.ReadInt32();
                m_eHandshake = (Handshake)reader.ReadInt32();
                m_iXmitTimeoutSecs = reader.ReadInt32();
                m_iSCheckTimeoutSecs = reader.ReadInt32();
                m_iTCPListenPort = reader.ReadInt32();
                m_eConnectionType = (MIPCommon.Domain.ASConnectionType)reader.ReadInt32();
                this.MIPOfflineHoldoffTimeSec = reader.ReadInt32();

            }
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_bASAuthorized);
            if (m_bASAuthorized)
            {
                writer.Write(m_strComPortName);
                writer.Write(m_iBaudRate);
                writer.Write((int)m_eParity);
                writer.Write(m_iDataBits);
                writer.Write((int)m_eStopBits);
                writer.Write((int)m_eHandshake);
                writer.Write(m_iXmitTimeoutSecs);
                writer.Write(m_iSCheckTimeoutSecs);
                writer.Write(m_iTCPListenPort);
                writer.Write((int)m_eConnectionType);
                writer.Write(this.MIPOfflineHoldoffTimeSec);
            }
        }

        #endregion Overrides
    }

    /// <summary>
    /// Has no payload; the message type tag alone identifies it.
    /// </summary>
    public class ASStatusRequest : BaseASAgentMessage
    {
        public ASStatusRequest()
        {
        }
        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ASStatusRequest; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentStatusRequest(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
        }

        public override void Serialize(BinaryWriter writer)
        {
        }

        #endregion Overrides
    }

    public class ASStatusRequestResponse : BaseASAgentMessage
    {
        #region Private Data Members

        bool   m_bIsActiveASClient = false;

        #endregion Private Data Members
        public ASStatusRequestResponse()
        {
        }

        public bool IsActiveASAgent { get { return m_bIsActiveASClient; } set { m_bIsActiveASClient = value; } }
        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ASStatusRequestResponse; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnStatusRequestResponse(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            m_bIsActiveASClient = reader.ReadBoolean();
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_bIsActiveASClient);
        }

        #endregion Overrides
    }

    /// <summary>
    /// Only the state is written. StatusMsg stays on the sender, and a deserialized instance keeps
    /// the empty default.
    /// </summary>
    public class ASStateNotify : BaseASAgentMessage
    {
        #region Private Data Members
        EASConnectionState  m_eState = EASConnectionState.StateUnknown;
        string              m_strStatusMsg = "";
        #endregion Private Data Members

        public ASStateNotify()
        {
        }

        public ASStateNotify(EASConnectionState status, string strStatusMsg)
        {
            m_eState = status;
            m_strStatusMsg = strStatusMsg;
        }

        public EASConnectionState ASStatus { get { return m_eState; } }
        public string StatusMsg { get { return m_strStatusMsg; } }
        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.AgentStatusNotify;  } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentStateNotify(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            m_eState = (EASConnectionState)reader.ReadInt32();
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write((int)m_eState);
        }

        #endregion Overrides
    }

    public class ASMessageXmit : BaseASAgentMessage
    {
        #region Protected Data Members
        private Int64 m_iSequence;
        private DateTime m_timestamp;
        private string m_strMessage;
        #endregion Protected Data Members

        public ASMessageXmit()
        {
        }

        public ASMessageXmit(Int64 sequenceNo, DateTime timestamp, string strMessage)
        {
            m_iSequence = sequenceNo;
            m_timestamp = timestamp;
            m_strMessage = strMessage;
        }

        public Int64 Sequence { get { return m_iSequence; } }
        public DateTime Timestamp { get { return m_timestamp; } }
        public string ASMessage { get { return m_strMessage; } }

        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ASMessageXmit; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnMsgXmit(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            m_iSequence = reader.ReadInt64();
            // ToBinary keeps the DateTime's Kind in the 64-bit value, so FromBinary restores it
            // with the same Kind.
            m_timestamp = DateTime.FromBinary(reader.ReadInt64());
            m_strMessage = reader.ReadString();
        }

        /// <summary>
        /// The parameterless constructor leaves the message null. BinaryWriter.Write(string) throws
        /// on null, so set the message before serializing.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_iSequence);
            writer.Write(m_timestamp.ToBinary());
            writer.Write(m_strMessage);
        }

        #endregion Overrides
    }

    public class ASMessageAck : BaseASAgentMessage
    {
        #region Protected Data Members
        private Int64 m_iSequence;
        private EAgentAckType m_eAckType;
        #endregion Protected Data Members

        public ASMessageAck()
        {
        }

        public ASMessageAck(Int64 sequence, EAgentAckType ackType)
        {
            m_iSequence = sequence;
            m_eAckType = ackType;
        }
        public Int64 Sequence { get { return m_iSequence; } }
        public EAgentAckType AckType { get { return m_eAckType; } }

        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ASMessageAck; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentMessageAck(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            m_iSequence = reader.ReadInt64();
            // Ack type travels as its Int32 value after the 64-bit sequence, matching Serialize.
            m_eAckType = (EAgentAckType)reader.ReadInt32();
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_iSequence);
            writer.Write((int)m_eAckType);
        }
        #endregion Overrides
    }

    public class ASAgentCtrlCmd : BaseASAgentMessage
    {
        #region Contained Types
        /// <summary>
        /// The members have the wire values None = 0, SetActive = 1 and SetIdle = 2. A
        /// default-constructed command therefore sends None, and reordering the members changes
        /// what existing numbers mean.
        /// </summary>
        public enum EAgentCmd
        {
            None,
            SetActive,      // Make this AS Agent the active client to the MIP Central Server
            SetIdle,        // Make this AS Agent idle.
        }
        #endregion Contained Types

        #region Private Data Members
        EAgentCmd m_eCmd;
        #endregion Private Data Members

        public ASAgentCtrlCmd(EAgentCmd cmd)
        {
            m_eCmd = cmd;
        }

        public ASAgentCtrlCmd()
        {
        }

        public EAgentCmd AgentCMD { get { return m_eCmd; } }

        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.ASAgentControl; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentCtrlCmd(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            m_eCmd = (EAgentCmd)reader.ReadInt32();
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write((int)m_eCmd);
        }

        #endregion Overrides
    }

    /// <summary>
    /// Carries a command line for the agent, plus a session lifetime that defaults to 5 minutes and
    /// a flag that forces a new session. SSHCommand is never serialized, so a received instance has
    /// it null.
    /// </summary>
    public sealed class ASSshCmd : BaseASAgentMessage
    {
        #region Private Data Members
        private int    m_iSessionCloseAfterMinutes;
        private string m_strCmd;
        private string m_strSSHCmd;
        bool           m_bForceNewSession;
        #endregion Private Data Members

        #region Construction

        public ASSshCmd()
        {
            SessionCloseAfterMinutes = 5;
        }

        #endregion Construction

        #region Public Properties

        public int SessionCloseAfterMinutes { get { return m_iSessionCloseAfterMinutes; } set { m_iSessionCloseAfterMinutes = value;  } }

        public string CommandLine { get { return m_strCmd; } set { m_strCmd = value; } }
        public string SSHCommand { get { return m_strSSHCmd; } set { m_strSSHCmd = value; } }
        public bool ForceNewSession { get { return m_bForceNewSession; } set { m_bForceNewSession = value; } }
        #endregion Public Properties
        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.SshControl; } }

        #endregion Overrides

        /// <summary>
        /// With DoNotUseSshPass set, CommandLine is the preview unchanged. Otherwise the preview is
        /// prefixed with sshpass and the escaped password in double quotes. For example, password
        /// a"b gives: sshpass -p "a\"b" followed by the preview. The method also copies the session
        /// settings and returns the built line.
        /// </summary>
        public string SetStartCommand(MIPCommon.Domain.ASAgentSshCommandParameters cmdParams)
        {
            SSHCommand = cmdParams.SSHCommandPreview;
            CommandLine = cmdParams.DoNotUseSshPass ? cmdParams.SSHCommandPreview : string.Format("sshpass -p \"{0}\" {1}", EscapeForDoubleQuotes(cmdParams.Password), SSHCommand);
            SessionCloseAfterMinutes = cmdParams.SessionCloseAfterMinutes;
            ForceNewSession = cmdParams.ForceNewSession;
            return CommandLine;
        }

        /// <summary>
        /// Backslash-escapes \, ", $ and `, the characters that stay special inside POSIX shell
        /// double quotes. For example, a$b becomes a\$b. Null or empty input returns "".
        /// </summary>
        private static string EscapeForDoubleQuotes(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue ?? "";
            }

            StringBuilder sb = new StringBuilder();
            foreach (char c in strValue)
            {
                if (c == '\\' || c == '"' || c == '$' || c == '`')
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentSshCmd(this);
        }

        /// <summary>
        /// Reads Int32, string and Boolean in Serialize's order. SessionCloseAfterMinutes,
        /// CommandLine and ForceNewSession are the only values on the wire.
        /// </summary>
        public override void Deserialize(BinaryReader reader)
        {
            this.SessionCloseAfterMinutes = reader.ReadInt32();
            this.CommandLine = reader.ReadString();
            this.ForceNewSession = reader.ReadBoolean();
        }

        /// <summary>
        /// CommandLine must be non-null, whether set directly or by SetStartCommand, because
        /// BinaryWriter.Write(string) throws on null.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(this.SessionCloseAfterMinutes);
            writer.Write(this.CommandLine);
            writer.Write(this.ForceNewSession);
        }
    }

    /// <summary>
    /// Carries one string of output back from an SSH command. ResponseText must be set before
    /// Serialize, for the same null rule as above.
    /// </summary>
    public sealed class ASSshCmdResponse : BaseASAgentMessage
    {
        #region Private Data Members
        private string m_strResponse;
        #endregion Private Data Members

        #region Construction

        public ASSshCmdResponse()
        {
        }

        #endregion Construction

        #region Public Properties

        public string ResponseText { get { return m_strResponse; } set { m_strResponse = value; } }

        #endregion Public Properties

        #region Overrides

        public override EAgentMessageType MessageType { get { return EAgentMessageType.SshControlResponse; } }

        public override void ProcessMessage(IASAgentMessageHandler handler)
        {
            handler.OnAgentSshCmdResponse(this);
        }

        public override void Deserialize(BinaryReader reader)
        {
            this.ResponseText = reader.ReadString();
        }

        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(this.ResponseText);
        }

        #endregion Overrides
    }
}
