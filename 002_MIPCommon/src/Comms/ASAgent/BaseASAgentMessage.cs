/*
 * Abstract base for agent messages, using double dispatch. Each subclass reports its type code,
 * passes itself to the matching handler method and serializes its own fields. CreateInstance turns
 * a received type code into an empty instance, which the caller then fills by calling Deserialize.
 */
using System;
using System.IO;

namespace MIPCommon.Comms.ASAgent
{
    public abstract class BaseASAgentMessage
    {
        public abstract EAgentMessageType MessageType { get; }
        public abstract void ProcessMessage(IASAgentMessageHandler handler);
        public abstract void Deserialize(BinaryReader reader);
		public abstract void Serialize(BinaryWriter writer);

        #region Construction
        protected BaseASAgentMessage()
        {

        }

        /// <summary>
        /// None yields null, so callers must check for it. A code with no case throws
        /// NotSupportedException, with the numeric value in the text.
        /// </summary>
        public static BaseASAgentMessage CreateInstance(EAgentMessageType messageType)
        {
            switch (messageType)
            {
                case EAgentMessageType.None:
                    return null;
                case EAgentMessageType.AgentIdentify:
                    return new AgentIdentify();
                case EAgentMessageType.ConfigSet:
                    return new ASConfigSet();
                case EAgentMessageType.AgentStatusNotify:
                    return new ASStateNotify();
                case EAgentMessageType.ASStatusRequest:
                    return new ASStatusRequest();
                case EAgentMessageType.ASStatusRequestResponse:
                    return new ASStatusRequestResponse();
                case EAgentMessageType.ASMessageXmit:
                    return new ASMessageXmit();
                case EAgentMessageType.ASMessageAck:
                    return new ASMessageAck();
                case EAgentMessageType.ASAgentControl:
                    return new ASAgentCtrlCmd();
				case EAgentMessageType.SshControl:
					return new ASSshCmd();
				case EAgentMessageType.SshControlResponse:
					return new ASSshCmdResponse();
                default:
                    throw new NotSupportedException(String.Format("BaseASAgentMessage.CreateInstance({0})", (int)messageType));
            }
        }
        #endregion
    }

}
