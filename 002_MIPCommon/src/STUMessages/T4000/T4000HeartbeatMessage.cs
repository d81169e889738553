/*
 * Wraps three heartbeat-related packet types over a packet_t: an incoming heartbeat, a heartbeat
 * acknowledgement and a sync response. The heartbeat and sync-response classes expose the same
 * status flags, RSSI and retry count, but read them from different payload members, hrt and
 * syncRsp. Each InitPacket override calls the base first and then stamps its own message type into
 * the header, overwriting whatever type the supplied packet carried. Both incoming types answer
 * with a T4000HeartbeatResponse whose packet is built from scratch by initHeartbeatResponse.
 */
using System.Linq;

using MIPCommon.STUMessages.IPFast;
using STPL.PacketLibrary;

namespace MIPCommon.STUMessages.T4000
{
    public class T4000HeartbeatMessage : T4000Message, IT4000HeartbeatMessage
    {

        public T4000HeartbeatMessage()
        { }


        /// <summary>
        /// Initializes the packet. Sub-classes override this to store
        /// a reference to their wrapper of the packet_t class.
        /// </summary>
        /// <param name="packet">packet initialized with from a TF payload</param>
        public override void InitPacket(packet_t packet)
        {
            base.InitPacket(packet);

            // This line runs after the base call, so the header type is always HEARTBEAT, whatever
            // the supplied packet said.
            this.m_packet.info.msgType = MsgTypes.HEARTBEAT;
        }

        /// <summary>
        /// Sender's ignore timestamp flag
        /// </summary>
        public bool IgnoreTimeStamp
        {
            get
            {
                // IgnoreTimeStamp and the boolean properties below are direct views of single
                // flags inside hrt.flags.txt. Reading or writing one touches only the wrapped
                // packet, with no validation or side effects.
                return this.m_packet.upacket.hrt.flags.txt.flagIgnoreTS;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagIgnoreTS = value;
            }
        }

        public sbyte Rssi
        {
            get
            {
                // Rssi is an sbyte, so any value from -128 to 127 is stored as given.
                return this.m_packet.upacket.hrt.rssi;
            }
            set
            {
                this.m_packet.upacket.hrt.rssi = value;
            }
        }

        public byte RetryCount
        {
            get
            {
                // RetryCount is a byte, so it holds 0 to 255 and is copied without checks.
                return this.m_packet.upacket.hrt.rtyCnt;
            }
            set
            {
                this.m_packet.upacket.hrt.rtyCnt = value;
            }
        }

        public string FlagsDesc
        {
            get
            {
                // FlagsDesc is read-only; it returns the description text the packet library
                // provides for the flags.
                return this.m_packet.upacket.hrt.flags.desc;
            }
        }

        public bool VinSupply
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.vInSup;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.vInSup = value;
            }
        }

        public bool BatteryPresent
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.batIsPresent;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.batIsPresent = value;
            }
        }

        public bool PanelPabxConnected
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.pnePabxC;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.pnePabxC = value;
            }
        }

        public bool PanelSerialComms
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.flagPaSerial;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagPaSerial = value;
            }
        }


        public bool Panel2SerialComms
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.flagPaSerial2;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagPaSerial2 = value;
            }
        }

        public bool DefaultedDatabase
        {
            get
            {
                // DefaultedDatabase and UncommittedDatabase are separate flags, and nothing here
                // stops both being true at once.
                return this.m_packet.upacket.hrt.flags.txt.flagDbDefault;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagDbDefault = value;
            }
        }

        public bool UncommittedDatabase
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.flagDbUncommitted;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagDbUncommitted = value;
            }
        }

        public bool ReviewRunning
        {
            get
            {
                return this.m_packet.upacket.hrt.flags.txt.flagReview;
            }
            set
            {
                this.m_packet.upacket.hrt.flags.txt.flagReview = value;
            }
        }


        #region IT4000HeartbeatMessage Members


        /// <summary>
        /// Takes the serial number from this message, but the path, client prefix, sequence number,
        /// receiver and endpoint from the argument. When t4kMsg is this same instance, the reply
        /// goes entirely back to its sender. ClientCodePrefix is cast to ushort to fit the header's
        /// processor prefix.
        /// </summary>
        public IT4000HeartbeatResponse CreateResponse(IT4000HeartbeatMessage t4kMsg)
        {
            return new T4000HeartbeatResponse(this.SerialNumber, t4kMsg.Path, (ushort)t4kMsg.ClientCodePrefix, t4kMsg.SequenceNumber)
            {
                ReceiverID = t4kMsg.ReceiverID,
                RemoteEndPoint = t4kMsg.RemoteEndPoint
            };
        }

        #endregion
    }

    public class T4000HeartbeatResponse : T4000Message, IT4000HeartbeatResponse
    {
        public T4000HeartbeatResponse()
        { }

        /// <summary>
        /// Builds the complete acknowledgement packet first, then hands it to InitPacket, which
        /// sets HEARTBEAT_ACK again. The parameterless constructor does not call InitPacket at all.
        /// </summary>
        public T4000HeartbeatResponse(string serialNumber, IPFastMessage.Path path, 
            ushort processorPrefix, ushort seqNum = 0) 
        { 
            this.InitPacket(initHeartbeatResponse(serialNumber, path, processorPrefix, seqNum)); 
        }

        private static packet_t initHeartbeatResponse(string serialNumber, IPFastMessage.Path path, 
            ushort processorPrefix, ushort seqNum = 0)
        {
            var res = new packet_t();
            var hdr = new header_t();

            // The header values len 6, dlen 0 and security type 1 are fixed and the same for every
            // acknowledgement built here.
            hdr.len = 6;
            hdr.msgType = MsgTypes.HEARTBEAT_ACK;
            hdr.dlen = 0;
            hdr.security = new security_t
            {
                type = 1
            };
            // The path starts as an empty path_t and is filled by SetPath at the end, after the
            // header has been stored in res.
            hdr.route = new route_t
            {
                path = new path_t()
            };
            hdr.client = new client_t
            {
                serial = serialNumber
            };
            hdr.procPrefix = processorPrefix;
            hdr.seqNum = seqNum;
            hdr.sampleCount = 0u;

            res.info = hdr;
            // The payload starts with both SackMisc flags false, status NONE and sysTs, exposed as
            // Nonce, left at its default. Callers set RequestResponse, SyncTimeStamp or Nonce
            // afterwards if a reply needs them.
            res.upacket = new upacket_t
            {
                sack = new sack_t
                {
                    SackMisc = new sack_misc_t
                    {
                        flagSyncTs = false,
                        flagReqRsp = false
                    },
                    status = SackStatus.NONE
                }
            };
            // Writes the path through a ref into the header already held by res, so the path ends
            // up in the returned packet.
            SetPath(path, ref res.info.route.path); 
            return res;
        }

        

        public bool RequestResponse
        {
            get
            {
                return this.m_packet.upacket.sack.SackMisc.flagReqRsp;
            }
            set
            {
                this.m_packet.upacket.sack.SackMisc.flagReqRsp = value;
            }
        }

        public uint Nonce
        {
           get
            {
                // Nonce is stored in the sack's sysTs field, which initHeartbeatResponse never
                // sets.
                return this.m_packet.upacket.sack.sysTs;
            }
            set
            {
                this.m_packet.upacket.sack.sysTs = value;
            }
        }

        public bool SyncTimeStamp
        {
            get
            {
                return this.m_packet.upacket.sack.SackMisc.flagSyncTs;
            }
            set
            {
                this.m_packet.upacket.sack.SackMisc.flagSyncTs = value;
            }
        }

        public byte FlagsRawBits
        {
            get
            {
                // Read-only access to the whole SackMisc bits byte, alongside the named flags
                // above.
                return this.m_packet.upacket.sack.SackMisc.bits;
            }
        }

        public override void InitPacket(packet_t packet)
        {
            base.InitPacket(packet);
            // Forces HEARTBEAT_ACK even when a received packet of another type is wrapped,
            // matching what initHeartbeatResponse already set.
            this.m_packet.info.msgType = MsgTypes.HEARTBEAT_ACK;
        }
    }




    public class T4000HeartbeatSyncResponse : T4000Message, IT4000HeartbeatSyncResponse
    {

        public T4000HeartbeatSyncResponse()
        { }


        /// <summary>
        /// Initializes the packet. Sub-classes override this to store
        /// a reference to their wrapper of the packet_t class.
        /// </summary>
        /// <param name="packet">packet initialized with from a TF payload</param>
        public override void InitPacket(packet_t packet)
        {
            base.InitPacket(packet);

            // As with the other overrides, the type is set after the base call, so any wrapped
            // packet is labelled SYNC_RSP.
            this.m_packet.info.msgType = MsgTypes.SYNC_RSP;
        }
        #region IT4000SyncResponse Members

        public uint Nonce
        {
            get
            {
                // This Nonce maps to syncRsp.sysTs, a different member from the acknowledgement's
                // sack.sysTs.
                return this.m_packet.upacket.syncRsp.sysTs;
            }
            set
            {
                this.m_packet.upacket.syncRsp.sysTs = value;
            }
        }

        public bool ResponseHeartbeat
        {
            get
            {
                // ResponseHeartbeat has no counterpart among T4000HeartbeatMessage's properties.
                return this.m_packet.upacket.syncRsp.flags.txt.flagRspHrt;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagRspHrt = value;
            }
        }

        #endregion

        #region IT4000HeartbeatMessage Members
        /// <summary>
        /// The properties in this region mirror T4000HeartbeatMessage name for name, but read and
        /// write syncRsp instead of hrt.
        /// </summary>
        public sbyte Rssi
        {
            get
            {
                return this.m_packet.upacket.syncRsp.rssi;
            }
            set
            {
                this.m_packet.upacket.syncRsp.rssi = value;
            }
        }

        public string FlagsDesc
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.desc;
            }
        }

        public bool VinSupply
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.vInSup;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.vInSup = value;
            }
        }

        public bool BatteryPresent
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.batIsPresent;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.batIsPresent = value;
            }
        }

        public bool PanelPabxConnected
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.pnePabxC;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.pnePabxC = value;
            }
        }

        public bool PanelSerialComms
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagPaSerial;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagPaSerial = value;
            }
        }


        public bool Panel2SerialComms
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagPaSerial2;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagPaSerial2 = value;
            }
        }

        public bool DefaultedDatabase
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagDbDefault;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagDbDefault = value;
            }
        }

        public bool UncommittedDatabase
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagDbUncommitted;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagDbUncommitted = value;
            }
        }

        public bool ReviewRunning
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagReview;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagReview = value;
            }
        }

        public bool IgnoreTimeStamp
        {
            get
            {
                return this.m_packet.upacket.syncRsp.flags.txt.flagIgnoreTS;
            }
            set
            {
                this.m_packet.upacket.syncRsp.flags.txt.flagIgnoreTS = value;
            }
        }

        public byte RetryCount
        {
            get
            {
                return this.m_packet.upacket.syncRsp.rtyCnt;
            }
            set
            {
                this.m_packet.upacket.syncRsp.rtyCnt = value;
            }
        }

        public IT4000HeartbeatResponse CreateResponse(IT4000HeartbeatMessage hbMsg)
        {
            // Same construction as T4000HeartbeatMessage.CreateResponse, so a sync response is
            // answered with a HEARTBEAT_ACK, not a sync packet. The reply carries this object's
            // serial number with the argument's addressing and sequence number.
            return new T4000HeartbeatResponse(SerialNumber, hbMsg.Path, (ushort) hbMsg.ClientCodePrefix, hbMsg.SequenceNumber)
            {
                ReceiverID = hbMsg.ReceiverID,
                RemoteEndPoint = hbMsg.RemoteEndPoint
            };
        }



        #endregion
    }
}
