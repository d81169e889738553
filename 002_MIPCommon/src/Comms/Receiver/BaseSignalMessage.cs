/*
 * Signal messages carry the remote endpoint and receiver id they arrived with. RawMessage adds a
 * private copy of the payload bytes taken from a receive buffer. On the wire the base writes the
 * address length as int32, the address bytes (4 for IPv4, 16 for IPv6), the port as int32 and the
 * receiver id as uint32. RawMessage appends a prefix int32, the length int32 and then the bytes,
 * and each Deserialize reads the same fields in the same order.
 */
using System;
using System.Net;
using System.IO;

namespace MIPCommon.Comms.Receiver
{
    [Serializable]
    public abstract class BaseSignalMessage
    {
        protected BaseSignalMessage()
        {
        }

        public IPEndPoint RemoteEndpoint { get; set; }
        public uint     ReceiverID     { get; set; }

        public virtual void Serialize(BinaryWriter writer)
        {
            // RemoteEndpoint must be set before serializing; a null endpoint throws here.
            byte[] address = RemoteEndpoint.Address.GetAddressBytes();
            writer.Write(address.Length);
            writer.Write(address);
            writer.Write(RemoteEndpoint.Port);
            writer.Write(ReceiverID);
        }

        public virtual void Deserialize(BinaryReader reader)
        {
            int len = reader.ReadInt32();
            byte[] addressBytes = reader.ReadBytes(len);
            int port = reader.ReadInt32();
            RemoteEndpoint = new IPEndPoint(new IPAddress(addressBytes), port);
            ReceiverID = reader.ReadUInt32();
        }
    }

    [Serializable]
    public class RawMessage : BaseSignalMessage
    {
        int		            m_nClientCodePrefix;  // obsolete
        int			        m_messageLength;
        byte[]      m_msgBytes;

        /// <summary>
        /// The slice is copied so the caller can reuse its receive buffer. The cast throws
        /// InvalidCastException if the endpoint is not an IPEndPoint.
        /// </summary>
        public RawMessage( byte[] buffer, int startIx, int length, EndPoint remoteEndPoint, uint receiverID)
        {
            m_messageLength = length;
            m_msgBytes = new byte[length];
            Buffer.BlockCopy(buffer, startIx, m_msgBytes, 0, length);
            RemoteEndpoint = (IPEndPoint)remoteEndPoint;
            ReceiverID = receiverID;
        }

        public RawMessage()
        {
        }

        public EProtocolVersion ProtocolVersion
        {
            get
            {
                // With no payload the message is treated as FE3000.
                if(MessageData == null)
                    return EProtocolVersion.FE3000;

                // Shift binds tighter than &, so this tests bits 4–5 of the first byte. For
                // example, 0x31 gives (0x3 & 0x3) = 3 and a low nibble of 1, which is TV4000. 0x20
                // gives 2, which is FE3000.
                if((MessageData[0] >> 4 & 0x3) != 3 )
                    return EProtocolVersion.FE3000;


                switch( MessageData[0] & 0xF)
                {
                    case 0x0:
                        return EProtocolVersion.T4000;
                    case 0x1:
                        return EProtocolVersion.TV4000;
                    default:
                        // A first byte with bits 4–5 equal to 3 but a low nibble other than 0 or 1
                        // throws, so reading this property can fail.
                        throw new NotSupportedException("Unrecognized Contact ID message");
                }
            }
        }

        public byte[] MessageData
        {
            get { return m_msgBytes; }
            set{ m_msgBytes = value; }
        }

        public int MessageLength
        {
            get { return m_messageLength; }
            set { m_messageLength = value; }
        }

        [Obsolete("this property is never set, the information was always encrypted")]
        public int ClientCodePrefix
        {
            get { return m_nClientCodePrefix; }
            set { m_nClientCodePrefix = value; }
        }

        public override void  Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
			// The obsolete prefix is still written and read, so it keeps its four bytes in the
			// wire layout.
			writer.Write( m_nClientCodePrefix);
			writer.Write( m_messageLength);
			// The bytes are written without their own length prefix; the reader uses
			// MessageLength, so MessageLength must equal MessageData.Length for a round trip.
			writer.Write( m_msgBytes );
		}

        public override void  Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            m_nClientCodePrefix = reader.ReadInt32();
            m_messageLength = reader.ReadInt32();
			m_msgBytes = reader.ReadBytes(m_messageLength);
		}
	}
}
