/*
 * Base for TV4000 messages that owns one DataStructures.T4000.STUMessage and exposes its header
 * fields as properties: addressing, sequence number, time stamp, payload type and size, and path
 * flags. End point, receiver, user and action data are held only in this object, not in the
 * packet. The constructor calls the virtual InitPacket, letting subclasses prepare the new packet
 * before their own constructors run. GetPacketRawBytes serializes the packet, and ComputeCrc32
 * hashes part of those bytes. GetPath and SetPath translate between the four path flag bits and
 * IPFastMessage.Path.
 */
using System;
using System.Net;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.T4000;
using STUMessage = MIPCommon.DataStructures.T4000.STUMessage;

namespace MIPCommon.STUMessages.T4000.Tv4000
{
    public class MessageBase : IT4000Message, IDeviceUdpMessage, IMultipathDeviceMessage
    {
        public const byte CURRENT_PROTOCOL_VERSION = 2;
        public static readonly System.Text.Encoding USE_ENCODING = System.Text.Encoding.UTF8;
        /// <summary>
        /// Shared static header template with the Wi-Fi path flag and both GPRS path flags set.
        /// </summary>
        public static readonly DataStructures.T4000.RawHeader_TV4000 RAW_HEADER = new DataStructures.T4000.RawHeader_TV4000()
        {
            Header = new DataStructures.T4000.T4000Header()
            {
                Flags_bits = new DataStructures.T4000.RequestFlags()
                {
                    Wifi_Path_RD = true,
                    GPRS_Path_RD = true,
                    GPRS2_Path_RD = true
                }
            }
        };
        /// <summary>
        /// Protected so that subclasses write packet fields in place through it.
        /// </summary>
        protected DataStructures.T4000.STUMessage m_packet;
        private System.Net.EndPoint m_remoteEndPoint;

        private uint m_receiverID;
        private string m_sentByUser;
        private string m_action;
        public MessageBase()
        {
            this.InitPacket(new DataStructures.T4000.STUMessage());

            m_packet.Header.Header.VersionData.Version_Number = CURRENT_PROTOCOL_VERSION; // version specified in protocol document
        }
        public DataStructures.T4000.STUMessage Packet => m_packet;
        public Genre Genre => Genre.TV4000;
        public DataStructures.T4000.E_PayloadType PayloadType => this.Packet.Header.PayloadType;
        /// <summary>
        /// The setter casts to UInt16, so only the low 16 bits of the value are kept.
        /// </summary>
        public int PayloadSize { get => m_packet.Header.PayloadSize; set => m_packet.Header.PayloadSize = (UInt16)value; }
        public string SerialNumber
        {
            get => m_packet.Header.Address.TargetAddress.Serial_Number;
            set => m_packet.Header.Address.TargetAddress.Serial_Number = value;
        }
        public byte ClientCodePrefix { get => (byte)m_packet.Header.Address.AuxAddress.Client_Code_Prefix; set => m_packet.Header.Address.AuxAddress.Client_Code_Prefix = value; }
        public ushort SequenceNumber { get => m_packet.Header.Address.AuxAddress.Tunnel_Seq_Number; set => m_packet.Header.Address.AuxAddress.Tunnel_Seq_Number = value; }

        /// <summary>
        /// Uses the same bit as IsFromDevice.
        /// </summary>
        public bool SourceIsT4000 { get => m_packet.Header.Address.AuxAddress.Flags_bits.Source_Is_T4000_RD; set => m_packet.Header.Address.AuxAddress.Flags_bits.Source_Is_T4000_RD = value; }
        public IPFastMessage.Path Path
        { 
            get => GetPath(m_packet.Header.Address.AuxAddress.Flags_bits); 
            set => SetPath(value, ref m_packet.Header.Address.AuxAddress.Flags_bits);
        }
        public bool IsFromDevice
        {
            get => m_packet.Header.Address.AuxAddress.Flags_bits.Source_Is_T4000_RD;
            set => m_packet.Header.Address.AuxAddress.Flags_bits.Source_Is_T4000_RD = value;
        }

        public EndPoint RemoteEndPoint { get => m_remoteEndPoint; set => m_remoteEndPoint = value; }
        public uint ReceiverID { get => m_receiverID; set => m_receiverID = value; }
        public UInt32 TimeStamp { get => this.Packet.Header.TimeStamp; set => m_packet.Header.TimeStamp = value; }
        public string SentByUser { get => m_sentByUser; set => m_sentByUser = value; }
        public string Action { get => m_action; set => m_action = value; }
        /// <summary>
        /// Replaces the held packet with the given one and stamps CURRENT_PROTOCOL_VERSION into it.
        /// </summary>
        public virtual void InitPacket(DataStructures.T4000.STUMessage packet)
        {
            m_packet = packet;
            m_packet.Header.Header.VersionData.Version_Number = CURRENT_PROTOCOL_VERSION;
        }
        public uint ComputeCrc32()
        {
            // Hashes the first 24 + PayloadSize bytes of the serialized packet, for example 34
            // bytes for a 10-byte payload. If PayloadSize asks for more bytes than the serialized
            // packet holds, BlockCopy throws.
            byte[] buf = new byte[24 + this.PayloadSize];
            Buffer.BlockCopy(this.GetPacketRawBytes(), 0, buf, 0, buf.Length);

            return DataStructures.T4000.sscrlibcs.CRC32.CalcBuf(buf);
        }
        /// <summary>
        /// Returns the CRC stored in the payload, not one computed from the bytes.
        /// </summary>
        public uint GetCrc32()
        {
            return this.Packet.Payload.TRMT4000Crc;
        }

        public byte[] GetPacketRawBytes() => DataStructures.T4000.Helper.StructureToByteArray(m_packet);

        public byte[] GetSerialNumberBytes() => m_packet.Header.Address.TargetAddress.GetSerialNumberBytes();


        /// <summary>
        /// True only when the payload type is a heartbeat response or a response poll and that
        /// payload's Response_Heartbeat_HD bit is set.
        /// </summary>
        public bool IsBiDirectionalConfirmation() => (this.Packet.Header.PayloadType == DataStructures.T4000.E_PayloadType.eHeartBeat_Response && this.Packet.Payload.HeartbeatResponse.Flags_bits.Response_Heartbeat_HD) ||
                (this.Packet.Header.PayloadType == DataStructures.T4000.E_PayloadType.eHeartBeat_Response_Poll && this.Packet.Payload.HeartbeatResponsePoll.Flags_bits.Response_Heartbeat_HD);

        /// <summary>
        /// Checks the payload type alone, without looking at any flag.
        /// </summary>
        public bool IsPollOrSyncResponse() => this.Packet.Header.PayloadType == DataStructures.T4000.E_PayloadType.eHeartBeat_Response ||
            this.Packet.Header.PayloadType == DataStructures.T4000.E_PayloadType.eHeartBeat_Response_Poll;

        /// <summary>
        /// Checks Ethernet, GPRS, GPRS2 and Wi-Fi in that order and returns the first one set, so
        /// flags with both Wi-Fi and GPRS set read as GPRS; with none set the result is
        /// InvalidPath.
        /// </summary>
        protected static IPFastMessage.Path GetPath(DataStructures.T4000.RequestFlags flags)
        {
            if (flags.Ethernet_Path_RD) return IPFastMessage.Path.TenBaseT;
            if (flags.GPRS_Path_RD) return IPFastMessage.Path.GPRS;
            if (flags.GPRS2_Path_RD) return IPFastMessage.Path.GPRS_2;
            if (flags.Wifi_Path_RD) return IPFastMessage.Path.WIFI;

            return IPFastMessage.Path.InvalidPath;
        }

        /// <summary>
        /// Clears all four path bits before setting one, so the flags hold at most one path.
        /// InvalidPath or any unlisted value leaves them all clear, which GetPath reads back as
        /// InvalidPath.
        /// </summary>
        protected static void SetPath(IPFastMessage.Path path, ref DataStructures.T4000.RequestFlags flags)
        {
            flags.Ethernet_Path_RD = false;
            flags.GPRS_Path_RD = false;
            flags.GPRS2_Path_RD = false;
            flags.Wifi_Path_RD = false;

            switch (path)
            {
                case IPFastMessage.Path.TenBaseT: flags.Ethernet_Path_RD = true; break;
                case IPFastMessage.Path.GPRS: flags.GPRS_Path_RD = true; break;
                case IPFastMessage.Path.GPRS_2: flags.GPRS2_Path_RD = true; break;
                case IPFastMessage.Path.WIFI: flags.Wifi_Path_RD = true; break;
                case IPFastMessage.Path.InvalidPath:
                default:
                    break;
            }

        }
    }
}
