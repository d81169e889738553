using System;
using System.Net;
using MIPCommon.Comms.ASAgent;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
    public class AckTo_Base
    {
        private Action<AckTo_Base> m_actionOnASAgentResponse;
        protected Action<AckTo_Base> OnASAgentResponse
        {
            get { return m_actionOnASAgentResponse; }
            set { m_actionOnASAgentResponse = value; }
        }

        private EAgentAckType m_agentAckType;
        public EAgentAckType AgentAckType
        {
            get { return m_agentAckType; }
            set { m_agentAckType = value; }
        }

        public AckTo_Base() { }

        // this can apparently be called by multiple threads - until the problem is found, make it thread safe
        public  void InvokeASResponseAction() {
            // The delegate is copied to a local first, so a reset to null on another thread after
            // the check cannot cause a null call.
            Action<AckTo_Base> action = OnASAgentResponse;
            if(null == action) {
                return;
            }
            action(this);
        }
    }

    [Serializable]
    public class AckToDevice : AckTo_Base
    {
        public object Sender { get; set; }       // normally the session or sim session
        public object MessageIdentifier { get; set; }
        public uint MappedPanelID { get; set; }
        public EndPoint RemoteEndpoint { get; set; }
        public IPFastMessage.Path MessagePath { get; set; }
        public uint ReceiverID { get; set; }
        public Action<AckToDevice> Action { get; set; }
        public byte SessionSequence { get; set; }

        public uint TimeStamp { get; set; }

        public AckToDevice()
        {
            // The device Action runs only for AgentRxAck responses; other ack types are ignored.
            OnASAgentResponse = (AckTo_Base bse) => { if (bse.AgentAckType == EAgentAckType.AgentRxAck) { Action?.Invoke(this); } };
        }


    }

    /// <summary>
    /// Data to be passed around for acks to the SC Server.
    /// NOTE:: Not Serializable.
    /// This is kept for MARMER codes, to return full ACK codes.
    /// It is not for ALARM codes.
    /// </summary>
    public class AckToServer : AckTo_Base
    {
        private Action<AckToServer> m_actionOnMessageAcked;

        public AckToServer()
        {
            // Unlike AckToDevice, this runs for every ack type.
            OnASAgentResponse = (AckTo_Base blah) => { OnMessageAcked?.Invoke(this); };
        }

        public Action<AckToServer> OnMessageAcked
        {
            get { return m_actionOnMessageAcked; }
            set { m_actionOnMessageAcked = value; }
        }
    }
}
