/*
 * Sent by a processor to identify itself with its GUID and client code prefix. On the wire this is
 * 16 GUID bytes followed by an int32, and ProcessMessage routes it to OnProcessorIdentify.
 */
using System;
using System.IO;

namespace MIPCommon.Comms.Receiver
{
    public class ProcessorIdentify : BaseReceiverMessage
    {
        public ProcessorIdentify()
        {
        }

        public ProcessorIdentify(Guid processorID,
                                    int clientCodePrefix)
        {
            m_procID = processorID;
            m_nClientCodePrefix = clientCodePrefix;
        }

        public override EReceiverMessage MessageType
        {
            get { return EReceiverMessage.ProcessorIdentify; }
        }

        Guid m_procID;
        public Guid ProcessorId
        {
            get { return m_procID; }
            set { m_procID = value; }
        }

        int m_nClientCodePrefix;
        public int ClientCodePrefix
        {
            get { return m_nClientCodePrefix; }
            set { m_nClientCodePrefix = value; }
        }

        public override void  ProcessMessage(IReceiverCommsHandler handler)
        {
            handler.OnProcessorIdentify(this);
        }

        public override void  Serialize(BinaryWriter writer)
        {
            writer.Write(m_procID.ToByteArray());
            writer.Write(m_nClientCodePrefix);
        }

        public override void  Deserialize(BinaryReader reader)
        {
            // ToByteArray always gives 16 bytes, so a fixed read of 16 matches it.
            m_procID = new Guid(reader.ReadBytes(16));
            m_nClientCodePrefix = reader.ReadInt32();
        }
    }
}
