using MIPCommon.Comms.ASAgent;
using MIPCommon.STUMessages.IPFast;
using System;
using System.Linq;
using System.Net;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// Holds the callback that runs when an agent response for this ack arrives. Derived classes
    /// set it in their constructors.
    /// </summary>
    public class AckTo_Base
    {
        // A function invoked by client code to instruct the encapsulated object to do something
        // about the ack received that it is in charge of
        private Action<AckTo_Base> m_OnASAgentResponse;
        private EAgentAckType m_agentAckType;

        public AckTo_Base()
        {
        }

        /// <summary>
        /// This is invoked so the ACKer object can be instructed to 
        /// liberate a thread and client code from this
        /// </summary>
        protected Action<AckTo_Base> OnASAgentResponse
        {
            get { return m_OnASAgentResponse; }
            set { m_OnASAgentResponse = value; }
        }

        public EAgentAckType AgentAckType
        {
            get { return m_agentAckType; }
            set { m_agentAckType = value; }
        }

        public void InvokeASResponseAction()
        {
            // The delegate is read once into a local, so the null check and the call use the same
            // value.
            var asResponseAction = OnASAgentResponse;
            if (null == asResponseAction)
                return;
            // The callback receives this ack itself.
            asResponseAction(this);
        }
    }
    
    /// <summary>
    /// This tell us that an AgentAck is available to be collected
    /// </summary>
    [Serializable]
    public class AckToDevice : AckTo_Base
    {
        public AckToDevice()
        {
            // Only an AgentRxAck runs Action. Other ack types are ignored, as is a null Action.
            OnASAgentResponse = (ackTo) => {
                if (ackTo.AgentAckType == EAgentAckType.AgentRxAck)
                {
                    if (null != Action)
                    {
                        Action(this);
                    }
                }
            };
        }

        /// <summary>
        /// This must be the client code handling this object or graft
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// This specifies what AlarmScreen we got this ack for originally
        /// </summary>
        public object MessageIdentifier { get; set; }

        // Parameters for sending this ACK
        public uint MappedPanelID { get; set; }
        public EndPoint RemoteEndpoint { get; set; }
        public IPFastMessage.Path MessagePath { get; set; }
        public UInt32 ReceiverID { get; set; }
        
        // Copy here all things required to send an ack back to the device
        public Action<AckToDevice> Action { get; set; }
        public byte SessionSequence { get; set; }
        public UInt32 TimeStamp { get; set; }
    }

    /// <summary>
    /// This object tells us that an ACK from the central station has been 
    /// received such that we can log it or respond via other channels or
    /// otherwise.
    /// </summary>
    public class AckToServer : AckTo_Base
    {
        public AckToServer()
        {
            // Unlike AckToDevice, this runs for every AgentAckType.
            OnASAgentResponse = (m) => {
                if (OnMessageAcked != null)
                    OnMessageAcked(this);
            };
        }
    
        private Action<AckToServer> OnMessageAcked_Action;
        public Action<AckToServer> OnMessageAcked
        {
            get { return OnMessageAcked_Action; }
            set { OnMessageAcked_Action = value; }
        }
    }
}
