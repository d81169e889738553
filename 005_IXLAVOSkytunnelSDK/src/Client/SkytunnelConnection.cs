/*
 * Wraps one connection to a Skytunnel instance. It turns incoming tunnel packets into calls on the
 * owning SkySDK and builds the packets this side sends back. The base class drives the lifecycle:
 * after the handshake this node identifies itself with a NewConnectionRequest, and every packet
 * after that goes through OnSkyTunnelPacket, which dispatches on payload type. Alarm records are
 * split into fixed-size event structs, and each event is reported to the SDK as a signal. The Send
 * methods pack acknowledgements, JSON chunks, modem frames and multipath stats. The only shared
 * state is the SDK and the instance info fixed at construction.
 */
using IXLAVO.Integriti.IntegritiPlatformDefinitions;
using IXLAVO.Logging;
using IXLAVO.Skytunnel.Common;
using IXLAVO.Skytunnel.Common.Messages;
using IXLAVO.Skytunnel.SDK;
using IXLAVO.Util.Extensions;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Client
{
    internal class SkytunnelConnection : SkytunnelClientConnectionBase
    {
        /// <summary>
        /// Owner of this connection: it receives every state change, poll, signal and data
        /// callback, and its Config supplies the handshake identity.
        /// </summary>
        private readonly SkySDK ___Skytunnel_SDK_Skytunnel_SDK;
        private readonly SkyTunnelInstanceInfo __Skytunnel_SDK_Skytunnel_InstanceInfo;

        /// <summary>
        /// Connects to the instance's region-specific domain on its device port without a secure
        /// channel.
        /// </summary>
        public SkytunnelConnection(SkySDK skySDK, SkyTunnelInstanceInfo instanceInfo) : base(hostName: instanceInfo.RegionSpecificDomainName, port: instanceInfo.DevicePort, isSecure:false)
        {
            ___Skytunnel_SDK_Skytunnel_SDK = skySDK;
            __Skytunnel_SDK_Skytunnel_InstanceInfo = instanceInfo;
        }

       
        public SkyTunnelInstanceInfo SkyInstanceInfo => __Skytunnel_SDK_Skytunnel_InstanceInfo;
        public Guid InstanceId => SkyInstanceInfo.ID;
        public string InstanceName => SkyInstanceInfo.InstanceName;

        protected override void OnConnected()
        {
            // Connect and disconnect both call the same handler and pass only this connection,
            // with no state flag.
            ___Skytunnel_SDK_Skytunnel_SDK.HandleConnectionStateChanged(this);
        }

        protected override void OnDisconnected()
        {
            ___Skytunnel_SDK_Skytunnel_SDK.HandleConnectionStateChanged(this);
        }

        protected override void OnHandshakeComplete()
        {
            // The disambiguator falls back to the machine name when the configured value is null,
            // empty or whitespace.
            var request = new NewConnectionRequest
            {
                ConnectionType = NewConnectionRequest.ConnectionTypes.SDK,
                ID = ___Skytunnel_SDK_Skytunnel_SDK.Config.NodeID,
                Version = CurrentSDKVersion(),
                ConnectionDisambiguator = string.IsNullOrWhiteSpace(
                    ___Skytunnel_SDK_Skytunnel_SDK.Config.Disambiguator)
                    ? Environment.MachineName
                    : ___Skytunnel_SDK_Skytunnel_SDK.Config.Disambiguator,
                Name = ___Skytunnel_SDK_Skytunnel_SDK.Config.Name
            }.ToPacket();
            Send(request);
        }

        private string CurrentSDKVersion()
        {
            try
            {
                // GetEntryAssembly can return null, for example when called from unmanaged code.
                // Any exception here, including the resulting null dereference, yields
                // "UnknownSDK" instead of failing the handshake.
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            catch (Exception)
            {
            }
            return "UnknownSDK";
        }

        protected override void OnSkyTunnelPacket(SkytunnelPacket skyPacket)
        {
            try
            {
                // Payload types not listed are dropped silently. An exception from any handler is
                // logged and swallowed here, so it never reaches the base class.
                switch (skyPacket.Header.m_type)
                {
                    case SKY_PACKET_PAYLOAD_T.SKY_ALARM_REC:
                        SendAck(skyPacket, skyPacket.Payload.m_alarm);
                        break;
                    case SKY_PACKET_PAYLOAD_T.MESSAGE:
                        OnSkyControlRecieved(skyPacket);
                        break;
                    case SKY_PACKET_PAYLOAD_T.BINARY:
                        OnBinaryData(skyPacket.PayloadData);
                        break;
                    case SKY_PACKET_PAYLOAD_T.SKY_JSON_REC:
                        OnSkyJsonRecieved(skyPacket);
                        break;
                    case SKY_PACKET_PAYLOAD_T.SKY_MODEM_REC:
                        OnSkyModemRecieved(skyPacket);
                        break;
                    case SKY_PACKET_PAYLOAD_T.SKY_JSON_PING:
                        OnSkyJsonPing(skyPacket);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(LogLevel.Exception, e, "Skytunnel_SDK_Skytunnel_Client.OnSkyTunnelPacket({0})",
                    ToString());
            }
        }

        private void OnSkyJsonPing(SkytunnelPacket obj)
        {
            // The JSON ping is decoded into a BaseMessage and forwarded like any other sky
            // message.
            var packet = SkyUtil.MessageFromPacket<BaseMessage>(obj);
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSkyMessageReceived(this, packet);
        }

        protected override void OnSkyMessage(BaseMessage msg)
        {
            // Message types other than these two are ignored.
            switch (msg.PacketType())
            {
                case SKY_MESSAGE_TYPE.DECODED_MESSAGE:
                    TextMessageReceived((BaseASMessage)msg);
                    break;
                case SKY_MESSAGE_TYPE.ALIVE_MESSAGE_STRUCT:
                    AliveMessagesReceived((AliveMessages)msg);
                    break;
            }
        }

        private void AliveMessagesReceived(AliveMessages m)
        {
            // Each panel in the alive message is reported as a separate poll. Reporting_enabled is
            // the inverse of the message-wide AlarmReportingDisabled flag, so all listed panels
            // get the same value.
            foreach (var panelID in m.panelIDs)
            {
                ___Skytunnel_SDK_Skytunnel_SDK.HandlePollReceived(this, panelID, new SKY_INFO_FLAGS_T
                {
                    Reporting_enabled = !m.AlarmReportingDisabled
                });
            }
        }

        private void TextMessageReceived(BaseASMessage msg)
        {
            // The serial number is passed for both of the first two fields. Alarm records instead
            // pass the receiver id first.
            var messageId = new MessageIdentifier(msg.SerialNumber, msg.SerialNumber, string.Empty,
                (uint)msg.AcknowledgeID);
            // A fast text message produces two signals: first an IRFastMessage built from its
            // fields with the last flag true, then the original message.
            if (msg is IRFastTextMessage)
            {
                var fastText = (IRFastTextMessage)msg;
                var fast = new IRFastMessage(fastText.MessageTime, fastText.RL.ToString(), fastText.ClientCode,
                    fastText.PanelData, true);
                ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, messageId, fast);
            }
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, messageId, msg);
        }
		
        private void OnSkyModemRecieved(SkytunnelPacket skyPacket)
        {
            ___Skytunnel_SDK_Skytunnel_SDK.HandleModemDataReceived(this, skyPacket);
        }

        private void OnSkyJsonRecieved(SkytunnelPacket skyPacket)
        {
            ___Skytunnel_SDK_Skytunnel_SDK.HandleJsonReceived(this, skyPacket);
        }

        private void OnBinaryData(byte[] data)
        {
        }

        private void OnSkyControlRecieved(SkytunnelPacket skyPacket)
        {
            var controlCommand = skyPacket.Payload;

            // Only the heartbeat control type is acted on; all other control types are ignored.
            switch (controlCommand.m_control.m_generic.m_type)
            {
                case SKY_CONTROL_TYPE_T.ASAGENT_1449_HEARTBEAT:
                    // The serial number is the first 8 bytes as ASCII with NULs trimmed from both
                    // ends, so "1234" padded with four NULs becomes "1234".
                    var panelID = Encoding.ASCII
                        .GetString(skyPacket.Payload.m_control.m_asagent_heartbeat.Clone_m_serial_no(0, 8)).Trim('\0');
                    ___Skytunnel_SDK_Skytunnel_SDK.HandlePollReceived(this, panelID,
                        skyPacket.Payload.m_control.m_asagent_heartbeat.m_info_flags);
                    break;

                default:
                    break;
            }
        }

        private void SendAck(SkytunnelPacket obj, SKY_ALARM_T alarm)
        {
            // The format is decided from the header before any parsing, and records of an unknown
            // format produce no signals.
            var alarmFormat = GetAlarmFormat(obj.Payload.m_alarm);

            if (alarmFormat == AlarmFormat.Unknown)
                return;

            // The below could have been done more neatly by having a constructor in the struct SKY_ALARM_HDR_T that receieved a byte array. However because of limitations of doing operations like Marshal.SizeOf we would have to pregenerate an instance of the struct 
            //OR Add an interface to the struct so that this datatype was accessible. The high performance struct layout doesnt allow this. Any mistakes here would have resulted in major protocol glitches.

            var serialNumber = Encoding.ASCII.GetString(alarm.m_header.Clone_m_serial(0, 8)).Trim('\0');
            // The identifier shared by every event in this record combines the 16-byte receiver
            // id, the 8-byte serial and the header's ack id.
            var messageId = new MessageIdentifier(
                ByteStringConverter.BytesToString(alarm.m_header.Clone_m_receiver_id(0, 16))
                , serialNumber
                , string.Empty
                , alarm.m_header.m_ack_id
                );

            // Events start right after the header, and event i sits at header size + i *
            // m_event_size. For example, with a 32-byte header and an event size of 20, events
            // start at 32, 52, 72.
            var offSetObjectData = Marshal.SizeOf(typeof(SKY_ALARM_HDR_T));
            var payloadData = obj.PayloadData;
            var eventStructSize = GetEventStructSize(alarmFormat);
            for (int i = 0; i < obj.Payload.m_alarm.m_header.m_num_events; i++)
            {
                var offset = offSetObjectData + i * alarm.m_header.m_event_size;
                // The loop stops at the first event that would not fit whole in the payload. With
                // a 100-byte payload, a 20-byte struct and a 32-byte header, offsets up to 80 are
                // read, so events at 32, 52 and 72 are read, and the event at 92 and any later
                // events are dropped.
                if (payloadData == null || offset < 0 || offset > payloadData.Length - eventStructSize)
                    break;
                switch (alarmFormat)
                {
                    case AlarmFormat.ContactId:
                        DispatchCID(messageId, StructSerializer.Deserialize<SKY_ALARM_CID_T>(obj.PayloadData, offset));
                        break;

                    case AlarmFormat.IrFast:
                        DispatchIRFast(messageId, StructSerializer.Deserialize<SKY_ALARM_IRFAST_T>(obj.PayloadData, offset));
                        break;

                    case AlarmFormat.IrFastText:
                        DispatchIRFastText(messageId, StructSerializer.Deserialize<SKY_ALARM_IRFAST_TEXT_T>(obj.PayloadData, offset));
                        break;
                }
            }
        }

        /// <summary>
        /// Unknown formats never reach this method because SendAck returns first, so the default
        /// case serves IrFastText.
        /// </summary>
        private static int GetEventStructSize(AlarmFormat alarmFormat)
        {
            switch (alarmFormat)
            {
                case AlarmFormat.ContactId:
                    return Marshal.SizeOf(typeof(SKY_ALARM_CID_T));
                case AlarmFormat.IrFast:
                    return Marshal.SizeOf(typeof(SKY_ALARM_IRFAST_T));
                default:
                    return Marshal.SizeOf(typeof(SKY_ALARM_IRFAST_TEXT_T));
            }
        }

        private AlarmFormat GetAlarmFormat(SKY_ALARM_T alarm)
        {
            switch (alarm.m_header.m_format)
            {
                case DIGI_FORMAT_T.IRFAST:
                    // An IRFAST record whose declared event size is larger than the plain IRFAST
                    // struct is read as the text variant; an equal or smaller size means plain
                    // IRFAST.
                    if (alarm.m_header.m_event_size > Marshal.SizeOf(typeof(SKY_ALARM_IRFAST_T)))
                        return AlarmFormat.IrFastText;
                    return AlarmFormat.IrFast;

                case DIGI_FORMAT_T.CONTACT_ID:
                    return AlarmFormat.ContactId;

                default:
                    return AlarmFormat.Unknown;
            }
        }

        public void SendAcknowledge(MessageIdentifier msgId, AckTypes ackType)
        {
           
            // The acknowledgement carries the receiver id, serial and controller message id from
            // the identifier, and is marked as coming from a controller.
            var dataOut = new AcknowledgeMessage(ackType, msgId.RxID, msgId.SerialNumber, msgId.ControllerMsgId)
            {
                SrcType = AcknowledgeMessage.SrcTypes.Controller

            }.ToPacket();
            Send(dataOut);
        }
        internal void SendPacketText(string commandId)
        {
            var dataOut = new SkytunnelPacket(commandId, true);
            Send(dataOut);
        }

        internal void SendJsonMessage(MessageIdentifier msgId, string jsonString)
        {

            // The UTF-8 bytes are split into 1440-byte parts, and the loop runs parts + 1 times. A
            // 3000-byte message gives parts = 2 and chunks of 1440, 1440 and 120 bytes, with
            // m_messageTotal 3. An exact multiple, such as 2880 bytes, also runs three times, and
            // the last chunk has zero data bytes.
            var sendMessage = Encoding.UTF8.GetBytes(jsonString);
            var partLen = 1024 + 416;
            var parts = sendMessage.Length / partLen;
            for (var j = 0; j <= parts; j++)
            {
                // A fresh zeroed buffer per chunk means a short final chunk is zero-padded to 1440
                // bytes.
                var dataMessage = new byte[partLen];

                var header = new SKY_JSON_T()
                {
                    m_header = new SKY_JSON_HDR_T()
                    {
                        m_messagePart = (byte)(j + 1),
                        m_messageTotal = (byte)(parts + 1),
                        m_sequence_number = (ushort)msgId.ControllerMsgId,                    }
                };
                header.m_header.Update_m_serial_number(Encoding.ASCII.GetBytes(msgId.SerialNumber));
                Array.Copy(sendMessage, j * partLen, dataMessage, 0, Math.Min(partLen, sendMessage.Length - j * partLen));
                header.Update_m_data(dataMessage);

                // The declared length is the real chunk length plus 12, so the zero padding is not
                // counted in the packet length.
                var skySignalSendBuffLen = Math.Min(partLen, sendMessage.Length - j * partLen) + 12;
                var dataOut = new SkytunnelPacket(SKY_PACKET_PAYLOAD_T.SKY_JSON_REC, StructSerializer.Serialize<SKY_JSON_T>(header), skySignalSendBuffLen, true);
                Send(dataOut);
            }

        }


        internal void SendMultipathStatus(SkySDK.MultiapthStatusUpdate stats)
        {
            // The SDK's status object is copied into the MultiPathStatsUpdate message type so it
            // can be packed.
            var statsDTO = stats.CopyTo<MultiPathStatsUpdate, SkySDK.MultiapthStatusUpdate>();
            Send(statsDTO.ToPacket());
        }



        internal void SendModemData(MessageIdentifier msgId, byte[] frame)
        {

            SKY_MODEM_T message = new SKY_MODEM_T();
            message.m_header.Update_m_serial_number(Encoding.ASCII.GetBytes(msgId.SerialNumber));
            // The frame is copied into a zeroed 1488-byte buffer. A frame longer than 1488 bytes
            // makes Array.Copy throw an ArgumentException.
            byte[] dataMessage = new byte[1488];
            Array.Copy(frame, dataMessage, frame.Length);
            message.Update_m_data(dataMessage);
            byte[] dataout = StructSerializer.Serialize<SKY_MODEM_T>(message);

            // The declared length drops the unused part of the 1488-byte field. For a 100-byte
            // frame, that is the serialized size minus 1388.
            int length = dataout.Length - (1488 - frame.Length);
            
            var dataOut = new SkytunnelPacket(SKY_PACKET_PAYLOAD_T.SKY_MODEM_REC, dataout, length, true);
            Send(dataOut);
        }

        private void DispatchCID(MessageIdentifier msgId, SKY_ALARM_CID_T cid)
        {
            // The CID fields are read as ASCII digit strings and parsed as numbers.
            string prefix = Encoding.ASCII.GetString(cid.Clone_m_prefix() as byte[]);
            string client = Encoding.ASCII.GetString(cid.Clone_m_client() as byte[]);
            string msg = Encoding.ASCII.GetString(cid.Clone_m_msg() as byte[]);
            string group = Encoding.ASCII.GetString(cid.Clone_m_group() as byte[]);
            string point = Encoding.ASCII.GetString(cid.Clone_m_point() as byte[]);
            // The qualifier is the m_event byte taken as one character, so the byte for '1' gives
            // "1" and then the number 1.
            string qualifier = new string((char)cid.m_event, 1);

            // A non-digit field makes Parse throw a FormatException. That exception ends the event
            // loop in SendAck and is logged by OnSkyTunnelPacket, so any later events in the
            // record are lost.
            var contactId = new ContactIDMessage(prefix, client, (ContactIDMessage.EventQualCode)byte.Parse(qualifier),
                ushort.Parse(msg), byte.Parse(group), ushort.Parse(point));
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, msgId, contactId);
        }

        private void DispatchIRFast(MessageIdentifier msgId, SKY_ALARM_IRFAST_T irFast)
        {
            // The record carries no time, so the signal is stamped with the local receive time.
            // The prefix is 2 ASCII bytes, the client is 2 bytes through ByteStringConverter, and
            // the raw data is 10 bytes.
            var prefix = Encoding.ASCII.GetString(irFast.Clone_m_prefix(0, 2));
            var client = ByteStringConverter.BytesToString(irFast.Clone_m_client(0, 2));
            var rawMessage = new IRFastMessage
                (
                    DateTime.Now,
                    prefix,
                    client,
                    irFast.Clone_m_raw(0, 10),
                    false
                );
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, msgId, rawMessage);
        }

        /// <summary>
        /// One text event yields two signals that share the same time, prefix, client and raw data:
        /// first an IRFastMessage with the last flag true, then an IRFastTextMessage that adds the
        /// text.
        /// </summary>
        private void DispatchIRFastText(MessageIdentifier msgId, SKY_ALARM_IRFAST_TEXT_T irFastText)
        {
            var prefix = Encoding.ASCII.GetString(irFastText.Clone_m_prefix(0, 2));
            var client = ByteStringConverter.BytesToString(irFastText.Clone_m_client(0, 2));
            var text = irFastText.text;
            DateTime time = DateTime.Now;
            var data = irFastText.Clone_m_raw(0, 10);

            var rawMessage = new IRFastMessage(time, prefix, client, data, true);
            var irFastTextMessage = new IRFastTextMessage(time, prefix, client, data, text);
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, msgId, rawMessage);
            ___Skytunnel_SDK_Skytunnel_SDK.HandleSignalReceived(this, msgId, irFastTextMessage);
        }

        /// <summary>
        /// Format of an alarm record as chosen by GetAlarmFormat. It selects both the struct size
        /// used for bounds checks and the dispatch method.
        /// </summary>
        private enum AlarmFormat
        {
            Unknown,
            ContactId,
            IrFast,
            IrFastText,
        }
    }
}
