/*
 * Heartbeat presents the heartbeat payload (Hbp) of the packet as typed properties: signal
 * strength, retry count and status bits from Cm.Ri. Each property reads or writes the packet field
 * directly. CreateResponse builds the matching HeartbeatResponse by taking the serial number from
 * this instance and the path, prefix, sequence number and routing from the message passed in.
 */
namespace MIPCommon.STUMessages.T4000.Tv4000
{
    using MIPCommon.MessageFactory;
    using MIPCommon.STUMessages.IPFast;

    public class Heartbeat : MessageBase, IT4000HeartbeatMessage, IT4000HeartbeatMetadata
    {
        public Heartbeat()
        {}

        public bool IgnoreTimeStamp
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.Itt; }
            set { m_packet.Payload.Hbp.Cm.Ri.Itt = value; }
        }

        /// <summary>
        /// Signed, so the value read back from the payload can be negative.
        /// </summary>
        public sbyte Rssi
        {
            get { return m_packet.Payload.Hbp.Sn; }
            set { m_packet.Payload.Hbp.Sn = value; }
        }

        public byte RetryCount
        {
            get { return m_packet.Payload.Hbp.RC; }
            set { m_packet.Payload.Hbp.RC = value; }
        }

        public string FlagsDesc => m_packet.Payload.Hbp.Cm.FlagDesc;

        public bool VinSupply
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.A; }
            set { m_packet.Payload.Hbp.Cm.Ri.A = value; }
        }

        public bool BatteryPresent
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.E; }
            set { m_packet.Payload.Hbp.Cm.Ri.E = value; }
        }

        public bool PanelPabxConnected
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.B; }
            set { m_packet.Payload.Hbp.Cm.Ri.B = value; }
        }

        public bool PanelSerialComms
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.C; }
            set { m_packet.Payload.Hbp.Cm.Ri.C = value; }
        }

        public bool Panel2SerialComms
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.D; }
            set { m_packet.Payload.Hbp.Cm.Ri.D = value; }
        }

        public bool DefaultedDatabase
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.I; }
            set { m_packet.Payload.Hbp.Cm.Ri.I = value; }
        }

        public bool UncommittedDatabase
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.J; }
            set { m_packet.Payload.Hbp.Cm.Ri.J = value; }
        }

        public bool ReviewRunning
        {
            get { return m_packet.Payload.Hbp.Cm.Ri.H; }
            set { m_packet.Payload.Hbp.Cm.Ri.H = value; }
        }

        public IT4000HeartbeatResponse CreateResponse(IT4000HeartbeatMessage hbMsg)
        {
            // The serial number comes from this object, while path, prefix, sequence number,
            // receiver and endpoint come from hbMsg. The byte prefix is widened to the ushort the
            // constructor takes.
            var hbResp = new HeartbeatResponse(SerialNumber, hbMsg.Path, (ushort)hbMsg.ClientCodePrefix, hbMsg.SequenceNumber) { ReceiverID = hbMsg.ReceiverID, RemoteEndPoint = hbMsg.RemoteEndPoint };
            // Cannot fail, since HeartbeatResponse implements IT4000HeartbeatResponse.
            return (IT4000HeartbeatResponse)hbResp;
        }
    }
}
