/*
 * HeartbeatResponse builds a Tv4000 reply packet of type Cl with protocol version 2, the given
 * serial number, prefix and sequence number, and a zero timestamp. Its payload starts with both
 * request flags clear and no command. Its properties map onto the Clp payload fields and the raw
 * Rf flag byte, and its InitPacket override forces the packet type back to Cl whenever a packet is
 * installed.
 */
using MIPCommon.STUMessages.IPFast;
using Rt.Msg;

namespace MIPCommon.STUMessages.T4000.Tv4000
{
    public class HeartbeatResponse : MessageBase, IT4000HeartbeatResponse
    {
        public HeartbeatResponse()
        {}

        public HeartbeatResponse(string serialNumber, IPFastMessage.Path path, ushort processorPrefix, ushort seqNum = 0)
        {
            var packet = new Rt.Msg.Tv4000.Tbu();
            packet.Hdr = new Rt.Msg.Tv4000.Hsh
            {
                PS = 6,
                T = Rt.Msg.Tnp.Cl,
                CCh = 0,
                Prtc = new Rt.Msg.Tv4000.Pv { V = 2 },
                Acp = new Rt.Msg.Tv4000.Ac
                {
                    Ad = new Rt.Msg.Tv4000.Ad()
                },
                Ips = new Rt.Msg.Tv4000.Ips { SN = serialNumber },
                P = processorPrefix,
                S = seqNum,
                Ts = 0,
            };
            // Sets a 6-byte payload size in the header to match this payload; both flags start
            // false and the command is None.
            packet.Payload = new Rt.Msg.Tv4000.Pld { Clp = new Rt.Msg.Tv4000.Clp { Rf = new Rt.Msg.Tv4000.Rf { Nr = false, Rq = false }, Tc = CommandType.None } };
            // Sets the path on the local packet before InitPacket installs it. SetPath clears
            // every path flag and then sets the one matching the given path.
            SetPath(path, ref packet.Hdr.Acp.Ad);
            InitPacket(packet);
        }

        public bool RequestResponse
        {
            get { return m_packet.Payload.Clp.Rf.Rq; }
            set { m_packet.Payload.Clp.Rf.Rq = value; }
        }

        /// <summary>
        /// Stored in the Clp payload's T field.
        /// </summary>
        public uint Nonce
        {
            get { return m_packet.Payload.Clp.T; }
            set { m_packet.Payload.Clp.T = value; }
        }

        public bool SyncTimeStamp
        {
            get { return m_packet.Payload.Clp.Rf.Nr; }
            set { m_packet.Payload.Clp.Rf.Nr = value; }
        }

        public byte FlagsRawBits
        {
            get { return m_packet.Payload.Clp.Rf.RawByte; }
        }

        /// <summary>
        /// Forces type Cl after the base installs the packet, so even a packet handed in with
        /// another type becomes a Cl packet.
        /// </summary>
        public override void InitPacket(Rt.Msg.Tv4000.Tbu packet)
        {
            base.InitPacket(packet);
            m_packet.Hdr.T = Rt.Msg.Tnp.Cl;
        }
    }
}
