/*
 * Carries a text command payload encoded with T4000Message.USE_ENCODING, with its byte length kept
 * in the header's PayloadSize.
 */
using MIPCommon.STUMessages.T4000;
using System;
using System.Text;

namespace MIPCommon.STUMessages.T4000.Tv4000
{
    public class JsonMessageBase : MessageBase, IT4000JsonMessage, IT4000Message, IDeviceUdpMessage, IMultipathDeviceMessage
    {
        public JsonMessageBase()
                : base()
        {

        }

        public string JsonString
        {
            get => GetPacketJsonString(m_packet);
            // Encodes the text, copies it to the start of the payload buffer and records its byte
            // count. Bytes after it keep their old contents, and an encoding longer than the
            // buffer makes BlockCopy throw.
            set
            {
                var packet = this.Packet;
                if (packet.Header.PayloadType != DataStructures.T4000.E_PayloadType.eCommand_String)
                    throw new InvalidOperationException("Message does not contain json payload");

                byte[] temp = T4000Message.USE_ENCODING.GetBytes(value);

                byte[] dest = packet.Payload.JsonMsgBuf.GetByteBuf();
                Buffer.BlockCopy(temp, 0, dest, 0, temp.Length);
                m_packet.Payload.JsonMsgBuf.SetBuf(dest);
                m_packet.Header.PayloadSize = (UInt16)temp.Length;
            }
        }

        /// <summary>
        /// MessageBase's constructor calls this override, so every instance starts with the
        /// command-string payload type that JsonString requires.
        /// </summary>
        public override void InitPacket(DataStructures.T4000.STUMessage packet)
        {
            base.InitPacket(packet);
            m_packet.Header.PayloadType = DataStructures.T4000.E_PayloadType.eCommand_String;
        }

        private static string GetPacketJsonString(DataStructures.T4000.STUMessage packet)
        {
            if (packet.Header.PayloadType != DataStructures.T4000.E_PayloadType.eCommand_String)
                throw new InvalidOperationException("Message does not contain json payload");

            // Only PayloadSize bytes are decoded, so stale bytes left by a shorter write are never
            // read.
            byte[] temp = new byte[packet.Header.PayloadSize];
            byte[] src = packet.Payload.JsonMsgBuf.GetByteBuf();
            Buffer.BlockCopy(src, 0, temp, 0, temp.Length);

            return T4000Message.USE_ENCODING.GetString(temp);
        }
    }
}
