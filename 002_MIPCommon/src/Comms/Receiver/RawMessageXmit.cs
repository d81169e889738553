/*
 * Wraps a RawMessage so it can travel as a receiver-channel message. Serialization delegates
 * entirely to the wrapped message and adds no bytes of its own.
 */
using System.IO;

namespace MIPCommon.Comms.Receiver
{
    public class RawMessageXmit : BaseReceiverMessage
    {
        public RawMessageXmit()
        {
        }

        public RawMessageXmit(RawMessage msg)
        {
            m_rawMessage = msg;
        }

        public override EReceiverMessage MessageType
        {
            get { return EReceiverMessage.RawMessageXmit; }
        }

        RawMessage m_rawMessage;
        public RawMessage RawMessage
        {
            get { return m_rawMessage; }
            set { m_rawMessage = value; }
        }

        public override void  ProcessMessage(IReceiverCommsHandler handler)
        {
            handler.OnRawMessageXmit(this);
        }

        public override void  Serialize(BinaryWriter writer)
        {
            // The wrapped message must be set before serializing, or this throws.
            m_rawMessage.Serialize(writer);
        }

        public override void  Deserialize(BinaryReader reader)
        {
            // A new RawMessage is created here, so a message passed in earlier is never
            // overwritten.
            m_rawMessage = new RawMessage();
            m_rawMessage.Deserialize(reader);
        }
    }
}
