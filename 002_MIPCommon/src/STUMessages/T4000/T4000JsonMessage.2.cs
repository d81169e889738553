/*
 * Wraps a fixed-layout device packet (Rt.Msg.Tbu) and exposes its header and payload fields as
 * typed properties. T4000Message owns the packet in m_packet, and every property reads or writes
 * that one instance directly, so changes show up at once in GetPacketRawBytes and ComputeCrc32.
 * Its constructor calls the virtual InitPacket before setting the protocol version, so a subclass
 * override such as T4000JsonMessage's runs first. That is how a new JSON message already has its
 * type set to Json. The JSON subclass stores UTF-8 text at the start of the direct payload and
 * keeps the header's PS field equal to the text's byte length.
 */
using MIPCommon.STUMessages.IPFast;
using System;
using MIPCommon.STUMessages.T4000;

namespace MIPCommon.STUMessages.T4000
{
    public class T4000JsonMessage : T4000Message, IT4000JsonMessage
    {

        public T4000JsonMessage() {}

        /// <summary>
        /// Runs from the base constructor through virtual dispatch, before this class's constructor
        /// body, so every T4000JsonMessage has its type set to Json from the start.
        /// </summary>
        public override void InitPacket(Rt.Msg.Tbu packet)
        {
            base.InitPacket(packet);
            m_packet.Hdr.T = Rt.Msg.Tnp.Json;
        }

        public string JsonString {
            get { return GetJsonString(m_packet); }
            // Encodes the text as UTF-8, copies it to the start of the existing payload buffer and
            // records its byte count in PS. For example, "héllo" is 6 bytes, so PS becomes 6.
            // Buffer.BlockCopy throws if the encoded text is longer than that buffer.
            set {
                if ( Packet.Hdr.T != Rt.Msg.Tnp.Json )
                    throw new InvalidOperationException("Message must be of type JSON.");

                byte[] buf = USE_ENCODING.GetBytes(value);
                byte[] dest = Packet.Payload.TP.GetDirectPayload();
                Buffer.BlockCopy(buf, 0, dest, 0, buf.Length);
                // Stores the filled buffer back; bytes past the new length keep their old
                // contents, but readers stop at PS.
                m_packet.Payload.TP.SetDirectPayload(dest);
                m_packet.Hdr.PS = (ushort)buf.Length;
            }
        }

        /// <summary>
        /// Reads exactly Hdr.PS bytes from the start of the direct payload and decodes them as
        /// UTF-8, ignoring anything after them.
        /// </summary>
        static string GetJsonString(Rt.Msg.Tbu c)
        {
            if ( c.Hdr.T != Rt.Msg.Tnp.Json )
                throw new InvalidOperationException("Message must be of type JSON.");
            byte[] buf = new byte[c.Hdr.PS];
            Buffer.BlockCopy(c.Payload.TP.GetDirectPayload(), 0, buf, 0, buf.Length);
            return USE_ENCODING.GetString(buf);
        }

    }







    [Serializable]
    public class T4000Message : IT4000Message
    {
        public const byte CURRENT_PROTOCOL_VERSION = 1;

        protected Rt.Msg.Tbu m_packet;


        private const bool m_bNoReply_OverridesAck = false;


        /// <summary>
        /// InitPacket must run before the version is set, because it installs the packet that the
        /// next line writes into.
        /// </summary>
        public T4000Message()
        {
            InitPacket(new Rt.Msg.Tbu());
            m_packet.Hdr.Prtc.V = CURRENT_PROTOCOL_VERSION;
        }

        public static readonly System.Text.Encoding USE_ENCODING = System.Text.Encoding.UTF8;

        public static readonly Rt.Msg.Hsh RAW_HEADER = new Rt.Msg.Hsh() { F = new Rt.Msg.Fh() { Nr = true, U = true } };




        public Genre Genre { get { return Genre.T4000; } }

        public Rt.Msg.Tbu Packet { get { return m_packet; } }

        public int PayloadSize { get { return m_packet.Hdr.PS; } set { m_packet.Hdr.PS = (ushort) value; } }

        /// <summary>
        /// returns entire message packet as raw bytes
        /// </summary>
        /// <returns></returns>
        public byte[] GetPacketRawBytes()
        {
            return ComUtil.DataStructUtil.StructRawSerializeToBuffer(m_packet);
        }

        public uint GetCrc32()
        {
            return m_packet.Crc32;
        }

        /// <summary>
        /// Hashes the first 22 + PayloadSize bytes of the raw packet, so a PayloadSize of 6 gives
        /// 28 bytes. It always recomputes, unlike GetCrc32, which returns the value already stored
        /// in the packet.
        /// </summary>
        public uint ComputeCrc32()
        {
            byte[] buf = new byte[22 + PayloadSize];

            Buffer.BlockCopy(GetPacketRawBytes(), 0, buf, 0, buf.Length);

            return ComUtil.DataUtil.CcittCrc32(buf);
        }

        #region IDeviceUdpMessage members
        public System.Net.EndPoint RemoteEndPoint { get; set; }
        public uint ReceiverID { get; set; }

        public string SentByUser { get; set; }
        #endregion


        public string Action { get; set; }

        
        /// <summary>
        /// Indicates whether this message was sent by a T4000.
        /// </summary>
        public bool IsFromDevice { get { return m_packet.Hdr.Acp.Ad.Fr; } set { m_packet.Hdr.Acp.Ad.Fr = value; } }

        public virtual void InitPacket(Rt.Msg.Tbu packet)
        {
            m_packet = packet;
        }


        public IPFastMessage.Path Path
        {
            get { return GetPath(m_packet.Hdr.Acp.Ad); }
            set { SetPath(value, ref m_packet.Hdr.Acp.Ad); }
        }

        public Rt.Msg.Tnp PayloadType { get { return m_packet.Hdr.T; } }

        public string SerialNumber
        {
            get { return m_packet.Hdr.Ips.SN; }
            set { m_packet.Hdr.Ips.SN = value; }
        }

        public byte[] GetSerialNumberBytes()
        {
            return m_packet.Hdr.Ips.GetSNBytes();
        }


        public byte ClientCodePrefix
        {
            get { return (byte) m_packet.Hdr.P; }
            set { m_packet.Hdr.P = value; }
        }

        public ushort SequenceNumber
        {
            get { return m_packet.Hdr.S; }
            set { m_packet.Hdr.S = value; }
        }

        public uint TimeStamp
        {
            get { return m_packet.Hdr.Ts; }
            set { m_packet.Hdr.Ts = value; }
        }

        public bool SourceIsT4000
        {
            get { return m_packet.Hdr.Acp.Ad.Fr; }
            set { m_packet.Hdr.Acp.Ad.Fr = value; }
        }

        /// <summary>
        /// True only for a heartbeat or an ack whose own payload has the Ar flag set. Because of
        /// the &amp;&amp; short-circuit, a packet of any other type returns false without its
        /// payload being read.
        /// </summary>
        public bool IsBiDirectionalConfirmation()
        {
            if ( (m_packet.Hdr.T == Rt.Msg.Tnp.Hb && m_packet.Payload.Hbp.Cm.Ri.Ar) || (m_packet.Hdr.T == Rt.Msg.Tnp.Ack && m_packet.Payload.Akp.Cm.Ri.Ar) )
                return true;

            return false;
        }

        /// <summary>
        /// Checks only the packet type; unlike IsBiDirectionalConfirmation, it ignores any payload
        /// flags.
        /// </summary>
        public bool IsPollOrSyncResponse()
        {
            return ( m_packet.Hdr.T == Rt.Msg.Tnp.Hb || m_packet.Hdr.T == Rt.Msg.Tnp.Ack );
        }


        #region helpers
        /// <summary>
        /// The flags are checked in a fixed order, so if several are set, BT wins over G1 and G1
        /// wins over G2. With none set, the result is InvalidPath.
        /// </summary>
        protected static IPFastMessage.Path GetPath(Rt.Msg.Ad flags)
        {
            if (flags.BT)
                return IPFastMessage.Path.TenBaseT;

            else if ( flags.G1 )
                return IPFastMessage.Path.GPRS;

            else if ( flags.G2 )
                return IPFastMessage.Path.GPRS_2;

            else
                return IPFastMessage.Path.InvalidPath;
        }


        /// <summary>
        /// Clears all three flags first so at most one is set. The flags are passed by ref so the
        /// changes land in the caller's packet field. InvalidPath or any unlisted value leaves them
        /// all false, which GetPath reads back as InvalidPath.
        /// </summary>
        protected static void SetPath(IPFastMessage.Path path, ref Rt.Msg.Ad flags)
        {
            flags.BT = flags.G1 = flags.G2 = false;
            switch ( path )
            {
                case IPFastMessage.Path.TenBaseT: flags.BT = true; break;
                case IPFastMessage.Path.GPRS: flags.G1 = true; break;
                case IPFastMessage.Path.GPRS_2: flags.G2 = true; break;
            }
        }
        #endregion


    }


}
