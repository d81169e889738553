/*
 * Represents a heartbeat sync response whose properties read and write fields of the packet's
 * HeartbeatResponse payload, mostly single bits of its Flags_bits. Getters go through Packet,
 * while setters assign through the m_packet field, so each write changes the packet that
 * MessageBase serializes in GetPacketRawBytes. CreateResponse turns a received heartbeat message
 * into a HeartbeatResponse that carries that message's path, prefix, sequence number, receiver ID
 * and remote end point.
 */
using MIPCommon.STUMessages.T4000;
using MIPCommon.STUMessages.TMessage;
using MIPCommon.STUMessages.TMessage.Heartbeat;

namespace MIPCommon.STUMessages.T4000.Tv4000
{
    public class HeartbeatSyncResponse : MessageBase, IT4000HeartbeatSyncResponse, IT4000HeartbeatMessage, IT4000Message, IDeviceUdpMessage, IMultipathDeviceMessage, IT4000HeartbeatMetadata
    {
        /// <summary>
        /// Only runs the base constructor, which creates the packet and sets the protocol version.
        /// </summary>
        public HeartbeatSyncResponse()
                : base()
        {

        }

        public uint Nonce
        {
            get => Packet.Payload.HeartbeatResponse.Nonce;
            set => m_packet.Payload.HeartbeatResponse.Nonce = value;
        }

        /// <summary>
        /// Maps to the Response_Heartbeat_HD bit, which MessageBase.IsBiDirectionalConfirmation
        /// tests for heartbeat response payloads.
        /// </summary>
        public bool ResponseHeartbeat
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Response_Heartbeat_HD;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Response_Heartbeat_HD = value;
        }
        public bool IgnoreTimeStamp
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Ignore_Time_Stamp;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Ignore_Time_Stamp = value;
        }
        /// <summary>
        /// Returns the signed byte from the payload without conversion.
        /// </summary>
        public sbyte Rssi
        {
            get => Packet.Payload.HeartbeatResponse.Rssi;
            set => m_packet.Payload.HeartbeatResponse.Rssi = value;
        }

        public byte RetryCount
        {
            get => Packet.Payload.HeartbeatResponse.Retry_Count;
            set => m_packet.Payload.HeartbeatResponse.Retry_Count = value;
        }
        /// <summary>
        /// Read-only text taken from the payload's own description of its flags.
        /// </summary>
        public string FlagsDesc => Packet.Payload.HeartbeatResponse.FlagsDesc;
        public bool VinSupply
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Vin_Supply;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Vin_Supply = value;
        }
        public bool BatteryPresent
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Battery_Present;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Battery_Present = value;
        }
        public bool PanelPabxConnected
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Panel_Pabx_Connected;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Panel_Pabx_Connected = value;
        }
        public bool PanelSerialComms
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Panel_Serial_Comms;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Panel_Serial_Comms = value;
        }
        public bool Panel2SerialComms
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Panel2_Serial_Comms;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Panel2_Serial_Comms = value;
        }
        public bool DefaultedDatabase
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Defaulted_Database;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Defaulted_Database = value;
        }
        public bool UncommittedDatabase
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Uncommitted_Database;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Uncommitted_Database = value;
        }
        public bool ReviewRunning
        {
            get => Packet.Payload.HeartbeatResponse.Flags_bits.Review_Running;
            set => m_packet.Payload.HeartbeatResponse.Flags_bits.Review_Running = value;
        }
        /// <summary>
        /// The serial number comes from this message, while the path, client code prefix and
        /// sequence number are copied from hbMsg. ReceiverID and RemoteEndPoint are also copied
        /// from hbMsg, set after construction through the object initializer.
        /// </summary>
        public IT4000HeartbeatResponse CreateResponse(IT4000HeartbeatMessage hbMsg) => new HeartbeatResponse(SerialNumber, hbMsg.Path, hbMsg.ClientCodePrefix, hbMsg.SequenceNumber)
        { ReceiverID = hbMsg.ReceiverID, RemoteEndPoint = hbMsg.RemoteEndPoint };
    }
}
