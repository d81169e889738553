/*
 * Abstract base for receiver-channel messages: type code, handler dispatch and binary
 * serialization, plus a factory that maps a type code to an empty instance.
 */
using System.IO;

namespace MIPCommon.Comms.Receiver
{
    public abstract class BaseReceiverMessage
    {
        public abstract EReceiverMessage MessageType { get; }
        public abstract void ProcessMessage(IReceiverCommsHandler handler);
        public abstract void Serialize(BinaryWriter writer);
        public abstract void Deserialize(BinaryReader reader);

        #region Construction
        protected BaseReceiverMessage()
        {   
        }

        /// <summary>
        /// Unlike the agent factory, an unmatched type code falls through and returns null instead
        /// of throwing, so callers must check the result before calling Deserialize.
        /// </summary>
        public static BaseReceiverMessage CreateInstance(EReceiverMessage messageType)
        {
            BaseReceiverMessage newInstance = null;

            switch (messageType)
            {
                case EReceiverMessage.ProcessorIdentify:
                    newInstance = new ProcessorIdentify();
                    break;
                case EReceiverMessage.ProcessorIdentifyAck:
                    newInstance = new ProcessorAccept();
                    break;
                case EReceiverMessage.RawMessageXmit:
                    newInstance = new RawMessageXmit();
                    break;
            }

            return newInstance;
        }
        #endregion
    }
}
