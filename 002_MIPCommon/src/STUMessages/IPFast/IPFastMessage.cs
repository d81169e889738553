using System;
using System.Net;
using System.ComponentModel;
using System.Collections.Generic;
using MIPCommon.Comms.Receiver;
using MIPCommon.STUMessages.IPFast.SubPackets;

namespace MIPCommon.STUMessages.IPFast
{
    /// <summary>
    /// This is the base representation class for any IPFast messages
    /// going to or coming from the STU
    /// </summary>
	[Serializable]
	public class IPFastMessage : IDeviceUdpMessage, IMultipathDeviceMessage
	{
		/// <summary>
		/// This is the constant version of messages defined in IPFast Final
		/// </summary>
		public const int IPFastVersion = 1;
		/// <summary>
		/// This is the constant process of messages defined in IPFast Final
		/// </summary>
		public const int IPFastProcess = 1;		
		/// <summary>
		/// Defines an unencrypted message
		/// </summary>
		public const int NotEncrypted = 0;
		/// <summary>
		/// Defines a generic encrypted message (RC2 for IP fast)
		/// </summary>
		public const int EncryptedDefault = 1;
		/// <summary>
		/// Indicates the message is encrypted with IP Fast encryption
		/// </summary>
		public const int EncryptedIPFast = 2;
		/// <summary>
		/// For future use		
		/// </summary>
		public const int EncryptedSpare = 3;
		/// <summary>
		/// Defines a message that can be broadcast which includes any mapped panel
		/// </summary>
		public const uint IgnoreMappedPanelID = 0xFFFFFF;
		/// <summary>
		/// Maximum number of blocks allowed
		/// </summary>
		public const int MaxPayloadBlocks = 12;
        /// <summary>
        /// The size of each encryption block in bytes
        /// </summary>
        public const int BlockSize = 16;
		/// <summary>
		/// Minimum packet size in bytes
		/// </summary>
        public const int MinPacketLength = 17;
        /// <summary>
        /// Maximum packet size in bytes
        /// </summary>
        public const int MaxPacketLength = 17 + MaxPayloadBlocks * BlockSize;
        /// <summary>
        /// Maximum SMS packet size - as of firmware 2.43, this has changed from 80 to 92
        /// </summary>
		public const int MaxSMSPacketSize = 92;

        /// <summary>
        /// Members are in wire order, so each value is the byte offset of that header field; Last
        /// is 17, equal to MinPacketLength.
        /// </summary>
        protected enum Header
		{
			LengthPlusStyle,
			CryptIntegrity,
            CryptIntegrityByte2,
			Flags,
			VersionProcess,
			PanelIDPrefix,
			PanelIDByte1,
			PanelIDByte2,
			PanelIDByte3,
			TimeStamp,
			TimeStampByte2,
			TimeStampByte3,
			TimeStampByte4,
			DataSize,
			LinkCommand,
			LinkCommandDataByte1,
			LinkCommandDataByte2,
			Last,
		}

		/// <summary>
		/// Defines the bit-wise operation flags used in the Flags selection
		/// </summary>
		public enum IPFastMessageFlags
		{
            /// <summary>
            /// This is used to acknowledge a timestamp sync event to super server
            /// </summary>
			SyncTimestamp         = 0x40,
            /// <summary>
            /// This is used to indicate that the timestamp should be ignored
            /// in validation on the receiving side.  This is done typically during
            /// super server directed non-regular timestamp polls
            /// </summary>
			IgnoreTimestamp	      = 0x80
		}

		/// <summary>
		/// Ip Fast supported STU connection types
		/// </summary>
        [TypeConverter(typeof(MIPCommon.STUMessages.PreferredForcedModeTypeConverter))]
		public enum Path : int
		{
			/// <summary>
			/// The numeric values are carried in the low four bits of the Flags byte, so only
			/// values 0 to 15 can come from a received packet.
			/// </summary>
			HDLC_Serial  = 0,
			PSTN_Direct  = 1,
            [Description("Skytunnel")]
			SKY_TUNNEL   = 2,
			Path_3       = 3,
			GSM_Direct   = 4,
			GSP_ISP      = 5,
            [Description("GPRS Primary")]
            GPRS         = 6,
            [Description("GPRS Backup")]
            GPRS_2       = 7,
            [Description("Ethernet")]
			TenBaseT     = 8,
			Path_9       = 9,
			Path_10      = 10,
			Path_11      = 11,
			Path_12      = 12,
			Path_13      = 13,
			Path_14      = 14,
			SMS          = 15,
            [Description("Wifi")]
            WIFI         = 16,
			Path_255     = 255,
			[Description("")]
			InvalidPath  = 256,
			[Description("All Paths")]
			AllPaths     = 2577,
		}

		/// <summary>
		/// Different device types supported up to Ip / Fast 2.0
		/// </summary>
		public enum ProductType : byte
		{
            [Description("Premier")]
			Premier = 0,
            [Description("Serial")]
			Serial = 1,
            [Description("OmniLink")]
			OmniLink = 2,
            [Description("ELink")]
			ELink = 3,
            [Description("GLink")]
			GLink = 4,
			Unknown5 = 5,
			Unknown6 = 6,
			Unknown7 = 7,
            [Description("T4000")]
			T4000 = 134,
            [Description("Skytunnel Device")]
			SkyTunnelDevice = 135,
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public IPFastMessage()
		{			
		}

		////////////////////////////////////////////////////////////////////////////
		#region Members

        /// <summary>
        /// This remote endpoint is expected to be set upon receive.  It
        /// contains where this message came from
        /// </summary>
		private System.Net.EndPoint m_remoteEndpoint = null;

        /// <summary>
        /// This is the ID of the receiver that received the message
        /// It is possible to have different remote endpoints use the
        /// same port and have different receivers.
        /// </summary>
        private uint m_receiverId;
        /// <summary>
        /// The length of the message in 16 byte blocks
        /// </summary>
        private int m_length16 = 0;
        /// <summary>
        /// The length of the message in bytes
        /// </summary>
        protected uint m_MessageLength = 0;
        /// <summary>
        /// Encryption method to use to parse or create the message
        /// </summary>
        protected int m_encryptionMethod;
        /// <summary>
        /// The version of this message for future use
        /// </summary>
        protected int m_version = IPFastVersion;
        /// <summary>
        /// The process required to consume this message for future use
        /// </summary>
        protected int m_process = IPFastProcess;

        /// <summary>
        /// This is the link level command
        /// </summary>
        private IIPFastLinkCommand m_LinkCommand = new IPFastLinkCommandNone();
        /// <summary>
        /// This flag indicates if this message requires private comms with the stu
        /// </summary>
        private bool m_bRequiresPrivate;
        /// <summary>
        /// This flag indicates if this message originates from the stu
        /// </summary>
        private bool m_bFromPanel;
        /// <summary>
        /// This value is the enclave that this panel is mapped into as well
        /// as the panel id
        /// </summary>
        private uint m_MappedPanelID;
        /// <summary>
        /// This is the panel ID (leading byte is always ignored or 0)
        /// </summary>
        private byte m_nPanelIDPrefix = 0x80;
        /// <summary>
        /// This list contains all of the PIP subpackets - currently only alarm subpackets
        /// are produced by the stu
        /// </summary>
        protected List<SubPacketBase> m_SubPacketList = new List<SubPacketBase>();
        /// <summary>
        /// This timestamp is seconds since the EpochDateTime.  This value has no timezone component and is always UTC timestamp.
        /// This is set to zero if the message is not received from comms towards the STU
        /// </summary>
        private uint m_timeStamp = 0;
        /// <summary>
        /// The execution path of this message
        /// </summary>
        private Path m_path = Path.TenBaseT;
        /// <summary>
        /// UTC received time
        /// </summary>
        private System.DateTime m_ReceivedDateTime;
        /// <summary>
        /// The raw received message with bytes 0-2 set to 0 (zero based)
        /// </summary>
        private byte[] m_rawMessage = null;
        /// <summary>
        /// This contains any error code encountered whilst parsing the message
        /// </summary>
        private DBErrorCodes.ErrCode m_ErrorCode = DBErrorCodes.ErrCode.NoError;
        /// <summary>
        /// Forces stu to not observe STU clock validation.  Used for the initial stu connection
        /// and also for bidirectional confirmation.
        /// </summary>
        private bool m_bIgnoreTimestamp = false;
        /// <summary>
        /// When received, stu requests clock sync.  Used for the initial stu connection
        /// and to confirm the clock sync
        /// </summary>
        private bool m_bSyncTimestamp = false;
		#endregion

        /// <summary>
        /// This is the list of communication paths that can be utilized
        /// </summary>
        public static readonly Path[] UsablePaths = new [] { Path.TenBaseT, Path.GPRS, Path.GPRS_2, Path.SKY_TUNNEL, Path.WIFI };

        /// <summary>
        /// This is the list of communication paths that can be utilized, including all exceptions
        /// </summary>
        public static readonly Path[] UsablePaths_IncludingAll = new[] { Path.AllPaths, Path.TenBaseT, Path.GPRS, Path.GPRS_2, Path.SKY_TUNNEL, Path.WIFI };
        

        #region Properties
        
        /// <summary>
        /// The remote endpoint where this message came from or will be sent to
        /// </summary>
		public System.Net.EndPoint RemoteEndPoint
		{
			get { return m_remoteEndpoint; }
			set { m_remoteEndpoint = value; }
		}

        /// <summary>
        /// The ID of the receiver this packet is coming from
        /// </summary>
        public uint ReceiverID
        {
            get { return m_receiverId; }
            set { m_receiverId = value; }
        }

        /// <summary>
        /// This time stamp is the number of seconds spaced since the epoch date time
        /// This value has no timezone component and is always UTC timestamp
		/// </summary>
		public uint TimeStamp
		{
			get { return m_timeStamp; }
            set { m_timeStamp = value; }
		}

        /// <summary>
        /// Indicates if this packet is a ignore messages for time stamp.
        /// </summary>
		public bool IgnoreTimestamp
		{
			get { return m_bIgnoreTimestamp; }
			set { m_bIgnoreTimestamp = value; }
		}

        /// <summary>
        /// Indicates if this packet is a time sync request confirmation
        /// </summary>
		public bool SyncTimestamp
		{
			get { return m_bSyncTimestamp; }
			set { m_bSyncTimestamp = value; }
		}

        /// <summary>
        /// Utilized when responding to online alarm to reset the counters
        /// </summary>
		public bool ResetUsageCounters
		{
			get { return m_LinkCommand.ResetUsageCounters; }
			set { m_LinkCommand.ResetUsageCounters = value; }
		}

        Path IMultipathDeviceMessage.Path
        {
            get { return MessagePath; }
            set { MessagePath = value; }
        }

        /// <summary>
        /// The execution path for this message
        /// </summary>
		public Path MessagePath
		{
			get { return m_path; }
			set { m_path = value; }
		}

        /// <summary>
        /// Get if the encryption method passed in is private.  This function is not versioning aware so make
        /// sure the header information is not changed.
        /// </summary>
        /// <param name="buf">Header information for the packet</param>
        /// <returns>True, if the message passed in is private and the packet is valid</returns>
        public static bool IsEncryptedPrivate(byte[] buf)
        {
            bool bResult = false;
            if (buf.Length >= MinPacketLength)
            {
                // Bits 4 and 5 of byte 0 carry the encryption method; bit 6 and the high bit are
                // masked off so they do not affect the test.
                bResult = ((buf[0] >> 4) & 0x03) == IPFastMessage.EncryptedIPFast;
            }

            return bResult;
        }

        /// <summary>
        /// Get if the encryption method passed in is none.  This function is not versioning aware so make
        /// sure the header information is not changed.
        /// </summary>
        /// <param name="buf">Header information for the packet</param>
        /// <returns>True, if the message passed in is none and the packet is valid</returns>
        public static bool IsEncryptedNone(byte[] buf)
        {
            bool bResult = false;
            if (buf.Length >= MinPacketLength)
            {
                bResult = ((buf[0] >> 4) & 0x03) == IPFastMessage.NotEncrypted;
            }

            return bResult;
        }
        
        /// <summary>
        /// Returns if this message will be encrypted or not
        /// </summary>
        public int EncryptionMethod
        {
            get { return m_encryptionMethod; }
            set { m_encryptionMethod = value; }
        }

        /// <summary>
        /// Returns if this message requires a private key for encrpytion
        /// </summary>
        public bool RequiresPrivate
        {
            get { return m_bRequiresPrivate; }
            set { m_bRequiresPrivate = value; }
        }

        /// <summary>
        /// Identifies if this message is from the stu
        /// </summary>
        public bool FromPanel
        {
            get { return m_bFromPanel; }
            set
			{ 
				m_bFromPanel = value;
			}
        }

        /// <summary>
        /// This line command contains extra information about the link level of the message
        /// </summary>
        public IIPFastLinkCommand LinkCommand
        {
            get { return m_LinkCommand; }
            set { m_LinkCommand = value; }
        }

        /// <summary>
        /// This is the list of sub packets in the message.  STU only contains alarm subpackets
        /// while forward messages contain a multitude of other comms.
        /// </summary>
        public List<SubPacketBase> SubPackets
        {
            get { return m_SubPacketList; }
        }

        /// <summary>
        /// The mapped panel (STU) this message is intended for
        /// </summary>
        /// <remarks>
        /// AliasCell = M(8)+S(8) where M is AliasBlock Number and S is AliasBlock sensor number
        /// AliasBlockID = StuType(8) + StuVersion(8) + AliasCell(16)
        /// MappedPanelID = AliasPanelID(8) + AliasBlockID(16)
        /// </remarks>
        public uint MappedPanelID
        {
            set { m_MappedPanelID = value; }
            get { return m_MappedPanelID; }

        }

        /// <summary>
        /// The last byte of the panel id (typically 0x80)
        /// </summary>
        public byte PanelIDPrefix
        {
            get { return m_nPanelIDPrefix; }
            set { m_nPanelIDPrefix = value; }
        }

        /// <summary>
        /// UTC time for which this packet was received
        /// </summary>
        public System.DateTime ReceivedDateTime
        {
            get{return m_ReceivedDateTime;}
            set{m_ReceivedDateTime = value;}
        }

        /// <summary>
        /// Returns any error code encountered when parsing the message
        /// </summary>
        public DBErrorCodes.ErrCode ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }

        /// <summary>
        /// This is the length of the message in bytes as parsed from a received packet
        /// </summary>
		public uint MessageLength
		{
			get { return m_MessageLength; }
            set { m_MessageLength = value; }
		}

        /// <summary>
        /// This is if the message was received.  The bytes 0,1, and 2 are sanitized so that
        /// the raw data dependent of the key
        /// </summary>
		public byte[] RawData
		{
			get { return m_rawMessage; }
		}
		#endregion

        #region Implementation
        /// <summary>
        /// Identifies if this message is from the stu
        /// </summary>
        public bool IsFromDevice
        {
            get { return m_bFromPanel; }
            set
            {
                m_bFromPanel = value;
            }
        }

        /// <summary>
        /// Converts the rec message to our dotnet IPFast type.  The message structure is still maintained
        /// and read out in the stu order, not the dotnet specific.  This class is CPU byte order sensative
        /// </summary>
        /// <param name="rawMsg">Raw received message to build our Message structure from</param>
        /// <returns>Returns a valid error code</returns>
        public DBErrorCodes.ErrCode FromBuf(RawMessage rawMsg, System.DateTime receivedDateTime)
        {
            m_remoteEndpoint = rawMsg.RemoteEndpoint;
            m_receiverId = rawMsg.ReceiverID;
            return FromBuf(rawMsg.MessageData, receivedDateTime);
        }

		/// <summary>
		/// Converts the rec message to our dotnet IPFast type.  The message structure is still maintained
		/// and read out in the stu order, not the dotnet specific.  This class is CPU byte order sensative
		/// </summary>
		/// <param name="buf">Buffer containing the Message</param>
        /// <returns>Returns a valid error code</returns>
		public DBErrorCodes.ErrCode FromBuf(byte[] buf, System.DateTime receivedDateTime)
		{
            DBErrorCodes.ErrCode errCode = DBErrorCodes.ErrCode.NoError;

            try
            {
			    // Verify the minimum length 
                if (buf.Length < IPFastMessage.MinPacketLength) 
                {
                    ErrorCode = DBErrorCodes.ErrCode.InvalidPacketlength;
                    return ErrorCode;
                }
                
                // Validate packet length as in between one block plus message and max packet length
			    if ((buf.Length % IPFastMessage.BlockSize != 1) || (buf.Length > IPFastMessage.MaxPacketLength)) 
			    {
				    ErrorCode = DBErrorCodes.ErrCode.InvalidPacketlength;
                    errCode = ErrorCode;
                }
                
                // Receive Time Offset
                m_ReceivedDateTime = receivedDateTime;

                // The length error is recorded rather than returned at once so that the received
                // time is still stored before exit.
                if (DBErrorCodes.IsOkay(errCode))
                {
			        //Verify Encryption type with Version
			        m_encryptionMethod = (buf[0] >> 4) & 0x3;
                    m_bRequiresPrivate = ((buf[0] >> 6) & 0x1) != 0;

                    // Unencrypted or Encrypted?
                    if( m_encryptionMethod == IPFastMessage.NotEncrypted )
			        {
				        errCode = FromUnencryptedMessage(buf, false);
			        }
                    else
                    {
                        // build the message structure to read it fully
                        int nEncLength = buf[0] & 0x0f;
                        int messageLength = IPFastMessage.MinPacketLength + nEncLength * IPFastMessage.BlockSize;

                        byte[] newMessage;
                        if (m_encryptionMethod == IPFastMessage.EncryptedDefault)
                        {
                            newMessage = this.Decrypt(ref  buf, messageLength, false);
                        }
                        else
                        {
                            newMessage = this.Decrypt(ref  buf, messageLength, true);
                        }

                        errCode = FromUnencryptedMessage(newMessage, true);
                    }
                }
			}
			catch(Exception )
			{
				// Any index or conversion failure while parsing a malformed buffer is reported as
				// a format error instead of being thrown.
				errCode = DBErrorCodes.ErrCode.InvalidMessageFormat;
			}

			m_ErrorCode = errCode;
            return m_ErrorCode;
		}

        /// <summary>
        /// This decrypts a received buffer into a plain message buffer
        /// </summary>
        /// <param name="buf">The buffer to decrypt</param>
        /// <param name="nPlainBufferStart">The length of the message as stated in the header</param>
        /// <param name="bPrivate">Indicates if the message requires the private encryption method</param>
        /// <returns>The decrypted buffer</returns>
        protected virtual byte[] Decrypt(ref byte[] buf, int nPlainBufferStart, bool bPrivate)
        {
            return buf;
        }

        /// <summary>
        /// This encrypts the message to that of a proper buffer
        /// </summary>
        /// <param name="buf">The buffer to encrypt the message into</param>
        /// <param name="nEncryptedBufferSize">The size of the plain buffer to turn into the encrypted message</param>
        /// <param name="bPrivate">Indicates if the message requires the private encryption method</param>
        /// <returns>The encrypted buffer</returns>
        protected virtual byte[] Encrypt(ref byte[] buf, int nEncryptedBufferSize, bool bPrivate)
        {
            return buf;
        }

        /// <summary>
        /// Parses the message given an unencrypted buf
        /// </summary>
        /// <param name="buf">Buffer containing the Message</param>
        /// <returns>Returns a valid error code</returns>
        private DBErrorCodes.ErrCode FromUnencryptedMessage(byte[] buf, bool isEncrypted)
        {
            DBErrorCodes.ErrCode errCode = DBErrorCodes.ErrCode.NoError;
            // Only 0 to 15 blocks can be stated here, but packets above MaxPayloadBlocks are
            // already rejected by the length check.
            m_length16 = buf[(int)Header.LengthPlusStyle] & 0x0F;

            // Determine our message length as stated by IpFast
            m_MessageLength = (uint)(IPFastMessage.MinPacketLength + m_length16 * IPFastMessage.BlockSize);

            // Verify CRC
            if (!VerifyChecksum(buf, (int)m_MessageLength, isEncrypted))
            {
                return (DBErrorCodes.ErrCode.ChecksumError);
            }

            // Verify buffer isn't smaller than m_MessageLength
            if (buf.Length < m_MessageLength)
            {
                return DBErrorCodes.ErrCode.InvalidMessageFormat;
            }

            // Compute the real buffer size as stated in the header as well
            int nRealBufferSize = System.Convert.ToInt32(IPFastMessage.MinPacketLength + buf[0x0d]);

            // Verify message length is smaller than packet length
            if (buf.Length < nRealBufferSize)
            {
                return DBErrorCodes.ErrCode.InvalidMessageFormat;
            }

            // Verify message length is less than or equal to stated length
            if (nRealBufferSize > m_MessageLength)
            {
                return DBErrorCodes.ErrCode.InvalidMessageFormat;
            }


            m_encryptionMethod = (int)((buf[(int)Header.LengthPlusStyle] >> 4) & 0x03);

            // Panel command?
            m_bFromPanel = (buf[(int)Header.LengthPlusStyle] & 0x80) > 0;

            // Enclave message
            m_path = (Path)(buf[(int)Header.Flags] & 0x0f);
            m_bIgnoreTimestamp = (buf[(int)Header.Flags] & 0x80) > 0;
            m_bSyncTimestamp = (buf[(int)Header.Flags] & 0x40) > 0;
            m_version = buf[(int)Header.VersionProcess] & 0xf;
            m_process = (buf[(int)Header.VersionProcess] >> 4);

            // ID info
            m_nPanelIDPrefix = buf[(int)Header.PanelIDPrefix];
            
            // Mapped panel id is the three remaining bytes
            uint identifier = BCDConvert.ReadDecimalUint16(buf, (int)Header.PanelIDByte2, 1, 0, 3, 2);
            // The top byte of the panel id is stored as plain binary; only the lower sixteen bits
            // are BCD encoded.
            m_MappedPanelID = ((uint)(buf[(int)Header.PanelIDByte1]) << 16);
            m_MappedPanelID |= identifier;

            // Time info
            byte[] tmpTime = {buf[(int)Header.TimeStampByte4], 
                                 buf[(int)Header.TimeStampByte3],
                                 buf[(int)Header.TimeStampByte2],
                                 buf[(int)Header.TimeStamp]};

            m_timeStamp = System.BitConverter.ToUInt32(tmpTime, 0);
            
            // Create the full dynamic type of link command
            IIPFastLinkCommand linkCommand = this.CreateLinkCommand(buf);

            // Pass in rest of buffer into the link command
            int nAddlLinkLength = linkCommand.FromBuffer(buf, (int)Header.LinkCommand);
            
            // Link command is computable to just be occupied by P2P
            m_LinkCommand = linkCommand;

            // p2p messages
            int offset = IPFastMessage.MinPacketLength;
            // Each sub-packet's FromBuffer returns the bytes it consumed; a return of zero would
            // leave this loop on the same offset.
            while (offset < nRealBufferSize)
            {    
                switch (buf[offset])
                {
                    // 0x88 marks an alarm sub-packet; a null from the factory aborts the whole
                    // message as a format error.
                    case 0x88:
                        {
                            SubPacketAlarmBase subMsg = SubPacketAlarmBase.CreateAlarmSubPacket(this, buf, offset);

                            if (subMsg == null)
                                return DBErrorCodes.ErrCode.InvalidMessageFormat;

                            subMsg.MappedPanelID = m_MappedPanelID;
                            
                            offset += subMsg.FromBuffer(buf, offset);

                            m_SubPacketList.Add(subMsg);

                            // The first alarm error is kept; any later alarm error turns
                            // the code into Multiple.
                            if ((subMsg.ErrorCode != DBErrorCodes.ErrCode.NoError) && (errCode == DBErrorCodes.ErrCode.NoError))
                            {
                                errCode = subMsg.ErrorCode;
                            }
                            else if (subMsg.ErrorCode != DBErrorCodes.ErrCode.NoError)
                            {
                                errCode = DBErrorCodes.ErrCode.Multiple;
                            }
                        }
                        break;

                    case 0x81:
                        {
                            SubPacketPanelCommand subMsg = new SubPacketPanelCommand(this);

                            offset += subMsg.FromBuffer(buf, offset);

                            m_SubPacketList.Add(subMsg);
                        }
                        break;
                    
                    case 0x89:
                        {
                            SubPacketInfo subMsg = new SubPacketInfo(this);

                            offset += subMsg.FromBuffer(buf, offset);

                            m_SubPacketList.Add(subMsg);

                            // This subpacket still sets error code
                            if (subMsg.ErrorCode > errCode)
                            {
                                errCode = subMsg.ErrorCode;
                            }
                        }
                        break;

                    // An unknown sub-packet tag stops parsing, because the length of the rest of
                    // the payload cannot be known.
                    default:
                        return DBErrorCodes.ErrCode.InvalidMessageFormat;
                }
            }

            // A sub-packet running past the stated data size or the buffer makes the message
            // invalid even when parsing succeeded.
            if (offset > buf.Length || offset > nRealBufferSize)
                return DBErrorCodes.ErrCode.InvalidMessageFormat;

            // Save a raw copy with the IV and checksum bytes zerod out
            SaveRawMessage(buf);
            return errCode;
        }

        /// <summary>
        /// This creates a link command from the buf to be passed into the from buffer function
        /// </summary>
        /// <param name="buf">The buffer to create the link command from</param>
        /// <returns>A properly created link command (never null)</returns>
		private IIPFastLinkCommand CreateLinkCommand(byte[] buf)
		{
			IIPFastLinkCommand ret = null;

			// The mask keeps bits 7, 6, 3 and 1; only these decide which link command type is
			// built.
			byte linkMask = (byte)(buf[(int)Header.LinkCommand] & 0xCA);

			if (m_bFromPanel == true)
			{
				// Only create a link command...
				//  with something in it
				//  for panel basis during time polls
				if ((linkMask & 0x80) == 0x80)
				{
					ret = new IPFastLinkCommandTimeReport();
				}
			}
			else
			{
				// Time poll reply
                if ((linkMask & 0x40) != 0)
				{
					ret = new IPFastLinkCommandTimeReportAck();
				}
				// Alarm Ack?
                else if ((linkMask & 0x0A) == 0x0A)
				{
                    ret = new IPFastLinkCommandAlarmAck(new IPFastSequence());
				}
			}

			// Never returns null, so callers can call FromBuffer on the result without a check.
			return (ret==null) ? new IPFastLinkCommandNone() : ret;
		}

        /// <summary>
        /// This savesm_rawMessage to be a copy of buf with offsets 0,1,and 2 zero'd out.
        /// This is important because encrypted buffers have these values changed that are result
        /// of the key
        /// </summary>
        /// <param name="buf">The buffer to make a raw copy of</param>
		private void SaveRawMessage(byte[] buf)
		{
			m_rawMessage = new byte[m_MessageLength];
			
			for (int i=0; i<m_MessageLength; i++)
			{
				m_rawMessage[i] = buf[i];
			}
			
			// Clearing the encryption bits and the two checksum bytes makes the copy equal whether
			// or not the packet was encrypted.
			m_rawMessage[0] &= (byte)0xCF;
			m_rawMessage[1] = m_rawMessage[2] = 0;
		}

		/// <summary>
		/// Converts our IPFast message into a byte array
		/// </summary>
		/// <param name="outBuf">Where the byte array gets returned</param>
		/// <returns>Returns the size of the byte array</returns>
		/// <remarks>
		/// This message blindly converts any set bytes to whatever the current CPU byte order is.
		/// Since this was created for Intel Processors thats what is assumed here.
		/// </remarks>
		public int ToBuf(out byte[] outBuf)
		{
			int nPayloadSize = 0;

			foreach (SubPacketBase subPkt in m_SubPacketList)
			{
				nPayloadSize += subPkt.GetSubPacketSize();
			}

			// Rounds the payload up to whole blocks, e.g. 20 bytes give (20 + 15) / 16 = 2 blocks.
			int numBlks = (((nPayloadSize + IPFastMessage.BlockSize) - 1) / IPFastMessage.BlockSize);
            // The block count must fit the four-bit length field and MaxPayloadBlocks; larger
            // payloads are refused rather than split.
            if (numBlks > MaxPayloadBlocks)
                throw new Exception("Message is too large and cannot be split.");
			
			m_MessageLength = (uint)(IPFastMessage.MinPacketLength + numBlks * IPFastMessage.BlockSize);
		
			byte[] buf = new byte[m_MessageLength];

			byte eType = (byte)numBlks;
   
			// Encryption method is shifted into bits 4 and 5, next to the block count in the low
			// nibble.
			eType = (byte)(eType + (m_encryptionMethod << 4));
   
			// Panel message?
			if (m_bFromPanel)
				eType |= 0x80;

			buf[(int)Header.LengthPlusStyle] = (byte) (eType);

			// Only the low eight bits of the path survive the cast, so the path must stay below 16
			// to keep the flag bits clear.
			eType = (byte)MessagePath;

			// Timestamp flags
			if (SyncTimestamp)
				eType |= (byte)(IPFastMessageFlags.SyncTimestamp | IPFastMessageFlags.IgnoreTimestamp);
			else if (IgnoreTimestamp)
				eType |= (byte)IPFastMessageFlags.IgnoreTimestamp;

			buf[(int)Header.Flags] = (byte) (eType);
		
			byte nVersionProcess = (byte)((m_version) | (m_process << 4));

			// Current version
			buf[(int)Header.VersionProcess] = nVersionProcess;

			// MappedPanelID
            buf[(int)Header.PanelIDPrefix] = m_nPanelIDPrefix;
			buf[(int)Header.PanelIDByte1] = System.Convert.ToByte(m_MappedPanelID >> 16); 
            BCDConvert.WriteDecimalUint16(m_MappedPanelID & 0xffff, buf, (int)Header.PanelIDByte2, 1, 0, 3, 2);

            uint u32Timestamp = m_timeStamp;

            // Only add significance to this timestamp if the server is initiating the
            // time poll.  Subsequent messages will contain the time poll received
            // timestamp.
            if (SyncTimestamp == false)
            {
                // The 30 seconds match TimestampHandler.TIMESTAMP_VALID_WINDOW; a sync message
                // carries the timestamp unchanged.
                u32Timestamp += 30;
            }

			// Default time stamp (encryption setting) - this value is for stu read-ability only
			buf[(int)Header.TimeStamp] = (byte)(u32Timestamp >> 24);
			buf[(int)Header.TimeStampByte2] = (byte)(u32Timestamp >> 16);
			buf[(int)Header.TimeStampByte3] = (byte)(u32Timestamp >> 8);
			buf[(int)Header.TimeStampByte4] = (byte)(u32Timestamp);

            // Place link command here
            int nLinkCommandOffset = 0;
            nLinkCommandOffset += LinkCommand.ToBuffer(buf, (int)Header.LinkCommand);

            // Write out the payload size but without the checksum
            buf[(int)Header.DataSize] = System.Convert.ToByte(nPayloadSize);

			int offset = IPFastMessage.MinPacketLength;
			for (int i=0; i<m_SubPacketList.Count; i++)
			{
                // add sub packet
                offset += ((SubPacketBase)(m_SubPacketList[i])).ToBuffer(buf, offset);

                DBErrorCodes.ErrCode nErrorCode = ((SubPacketBase)(m_SubPacketList[i])).ErrorCode;
                
                // Sub-packet errors only ever raise ErrorCode here, never lower it.
                if (nErrorCode > this.ErrorCode)
                {
                    ErrorCode = nErrorCode;
                }
			}

            // Clear the checksum and IV for writing out plain
            if (m_encryptionMethod == IPFastMessage.NotEncrypted)
            {
                buf[1] = buf[2] = 0;
            }
            else
			{
                // Add in the checksum
                int ADDITIONAL_BYTES = 3;
                // The sum covers the bytes from offset 3 to the end, skipping the style byte and
                // the two checksum bytes.
                CalcChecksum(buf, (int)m_MessageLength - ADDITIONAL_BYTES, ADDITIONAL_BYTES, out buf[1], out buf[2]);
            }
            
            // The raw copy is taken before encryption so it holds the plain bytes.
            SaveRawMessage(buf);

            if (m_encryptionMethod == IPFastMessage.NotEncrypted)
            {
                outBuf = buf;
            }
            else if (m_encryptionMethod == IPFastMessage.EncryptedDefault)
            {
                outBuf = Encrypt(ref buf,(int) m_MessageLength, false);
            }
            else
            {
                outBuf = Encrypt(ref buf, (int)m_MessageLength, true);
            }

            return (int)m_MessageLength;

		}

       
        /// <summary>
        /// This adds a new sub packet to this messge
        /// </summary>
        /// <param name="subPacket">Sub packet to add</param>
        public void Add(SubPacketBase subPacket)
        {
            m_SubPacketList.Add(subPacket);
        }

        /// <summary>
        /// Gets all of the sub packets for a certain sub packet type
        /// </summary>
        /// <typeparam name="T">The sub packet type to look for</typeparam>
        /// <returns>A list of results.  This list can be empty</returns>
        public List<T> GetSubpackets<T>() where T : SubPacketBase
        {
            List<T> results = new List<T>();
            foreach (SubPacketBase subPacket in this.SubPackets)
            {
                if (subPacket is T)
                {
                    results.Add((T)subPacket);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns if this message IPFast multipath polling with no data
        /// </summary>
        /// <returns>True, if this is a multipath poll</returns>
        public bool IsMultipathPollOnly()
        {
            if (m_SubPacketList.Count == 0)
            {
                return true;
            }

            if (m_SubPacketList.Count == 1)
            {
                if (m_SubPacketList[0] is SubPacketInfo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns if this message IPFast multipath polling contains only sub packet info
        /// </summary>
        /// <returns>True, if this is a multipath poll with info sub packet</returns>
        public bool IsInfoPoll()
        {
            if (m_SubPacketList.Count == 1)
            {
                if (m_SubPacketList[0] is SubPacketInfo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Is this a bidirectional confirmation message
        /// </summary>
        public bool IsBiDirectionalConfirmation()
        {
            foreach (SubPacketBase sub in m_SubPacketList)
            {
                if (sub.Command == IPFastCommandType.AlterParameter)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A path reset occurs when we receive many time polls without cleanly resetting to the ignore timestamp
        /// </summary>
        public bool IsPathReset()
        {
            if (this.IsMultipathPollOnly())
            {
                if (!this.IgnoreTimestamp)
                {
                    // The cast assumes a non-ignore poll always carries a time report link
                    // command; any other type throws InvalidCastException.
                    return ((IPFastLinkCommandTimeReport)this.LinkCommand).RetryCount >= 2;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifies the two checksum bytes of the message
        /// </summary>
        /// <param name="buf">The buffer to compute the checksum in</param>
        /// <param name="nPayloadSize">The length of the message</param>
        /// <param name="isEncrypted">Indicates if the message is encrypted</param>
        /// <returns>True, if the checksum is valid</returns>
        private static bool VerifyChecksum(byte[] buf, int nPayloadSize, bool isEncrypted)
        {
            bool bResult = true;

            byte checksum1 = buf[(int)IPFastMessage.Header.CryptIntegrity];
            byte checksum2 = buf[(int)IPFastMessage.Header.CryptIntegrityByte2];

            // Add the checksum together (ignoring overflow)
            if (isEncrypted)
            {
                byte byteChkSum1;
                byte byteChkSum2;

                int BYTES_OFFSET = 3;
                // The sum starts after byte 2, so neither the header style nor the checksum bytes
                // are part of it.
                CalcChecksum(buf, nPayloadSize - BYTES_OFFSET, BYTES_OFFSET, out byteChkSum1, out byteChkSum2);

                if ((checksum1 != byteChkSum1) || (checksum2 != byteChkSum2))
                {
                    return false;
                }
            }
            else if ((checksum1 != 0) && (checksum2 != 0))
            {
                return false;
            }

            return bResult;
        }

        /// <summary>
        /// Calculate the checksum for a message
        /// </summary>
        /// <param name="buf">The current message buffer which will be used to calculate the checksum</param>
        /// <param name="nPayloadSize">The length of the message</param>
        /// <param name="nChecksumOffset">Location in the byte array indicating the index of the first byte of the checksum</param>
        /// <param name="byteChkSum1">Result: Checksum byte 1</param>
        /// <param name="byteChkSum2">Result: Checksum byte 2</param>
        static void CalcChecksum(byte[] buf, int nPayloadSize, int nChecksumOffset, out byte byteChkSum1, out byte byteChkSum2)
        {
            byteChkSum1 = 0;
            byteChkSum2 = 0;
            // Note, this sum is not overflow checked
            ushort chkSum = 0;
            for (int i = 0; i < nPayloadSize; i++)
            {
                // The ushort sum wraps modulo 65536, e.g. 300 bytes of 0xFF give 76500 - 65536 =
                // 10964.
                chkSum += (ushort)(buf[nChecksumOffset + i] & 0xff);
            }

            byte[] chk = System.BitConverter.GetBytes(chkSum);

            // Set response values
            byteChkSum1 = chk[1];
            byteChkSum2 = chk[0];
        }

        /// <summary>
        /// Returns a byte array that is a copy of the original raw message.  The difference here
        /// is that bytes 0 through 2 are cleaned out 
        /// </summary>
        /// <returns>Copy of the original message</returns>
        public Comms.Receiver.RawMessage GetTxRawMessage()
        {
            // Building the transmit message rewrites m_MessageLength and the saved raw copy as a
            // side effect.
            byte[] temp;
            int length = this.ToBuf(out temp);
            return new RawMessage(temp, 0, length, this.RemoteEndPoint, this.ReceiverID);
        }
        #endregion
	}

    /// <summary>
    /// Class to create write messages
    /// </summary>
    [Serializable()]
    public class IPFastMessageWrite : IPFastMessage
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public IPFastMessageWrite()
            : base()
        {
            ReceivedDateTime = System.DateTime.Now.ToUniversalTime();
            // Outgoing messages default to the server clock and generic encryption unless the
            // caller changes them.
            TimeStamp = TimestampHandler.ServerTimeStamp;
            m_encryptionMethod = IPFastMessage.EncryptedDefault;
        }
    }
}
