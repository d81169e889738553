/*
 * Reply to a processor's identify message. It carries an authentication status and, only when that
 * status is Authenticated, a ReceiverInfo. Serialize and Deserialize both branch on the status, so
 * the payload is present exactly when the status says it is.
 */
using System.IO;

namespace MIPCommon.Comms.Receiver
{
    public class ProcessorAccept : BaseReceiverMessage
    {
        public ProcessorAccept()
        {
        }

        public override EReceiverMessage MessageType
        {
            get { return EReceiverMessage.ProcessorIdentifyAck; }
        }

		private EReceiverAuthenticationStatus m_eAcceptStatus;
		public EReceiverAuthenticationStatus AcceptStatus
		{
			get { return m_eAcceptStatus; }
			set { m_eAcceptStatus = value; }
		}

		private ReceiverInfo m_receiverInfo = null;
		public ReceiverInfo ReceiverInfo
		{
			get { return m_receiverInfo; }
			set { m_receiverInfo = value; }
		}

        public bool AcceptStatusOK
        {
            get { return m_eAcceptStatus == EReceiverAuthenticationStatus.Authenticated; }
        }

        public override void  ProcessMessage(IReceiverCommsHandler handler)
        {
            handler.OnProcessorAccept(this);
        }

		/// <summary>
		/// With Authenticated status, ReceiverInfo must be set or serialization throws. Other
		/// statuses write only the int32 status.
		/// </summary>
		public override void  Serialize(BinaryWriter writer)
        {
			writer.Write((int)m_eAcceptStatus);
			if (m_eAcceptStatus == EReceiverAuthenticationStatus.Authenticated)
			{
				m_receiverInfo.Serialize(writer);
			}
        }

        public override void  Deserialize(BinaryReader reader)
        {
			// The int is cast without validation, so an unknown value becomes an undefined status,
			// and AcceptStatusOK reports false.
			m_eAcceptStatus = (EReceiverAuthenticationStatus)reader.ReadInt32();
			if (m_eAcceptStatus == EReceiverAuthenticationStatus.Authenticated)
			{
				m_receiverInfo = new ReceiverInfo();
				m_receiverInfo.Deserialize(reader);
			}
        }
    }
}
