/*
 * Bridges a host's byte stream and a remote passthrough object, acting as a modem that either
 * takes text commands or forwards data. The caller must call ProcessOutgoing repeatedly. Each call
 * moves the session one step forward and handles the host's data for the current state. It then
 * decodes the bytes received since the last call, sends everything queued in outboundBuffer, and
 * checks the heartbeat and receive timeout. The passthrough object's events only fill
 * inboundBuffer and set flags, so all state changes happen inside ProcessOutgoing. Control codes
 * are queued through QueueControl and go out at the next flush; SendControl sends at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using IR.RPC;
using IR.Util;
using MIPCommon.RPCInterfaces.Processor;
using System.Diagnostics;

namespace Modem
{
    public class ModemPassthrough : IDisposable
    {
        /// <summary>
        /// ProcessOutgoing moves from None to Synch, waits in Synch for a SYN, then goes from Start
        /// to ModemCmd or DataPassThru. Received control codes can then switch between ModemCmd and
        /// DataPassThru. FatalError makes IsRunning false, which stops all further processing.
        /// </summary>
        private enum SessionState
        {
            None,
            Synch,
            Start,
            ModemCmd,
            DataPassThru,
            FatalError
        }
        private SessionState state;
        private IStuModemPassThrough passThrough;
        private bool isShutdown;
        private bool isSynchronised;
        /// <summary>
        /// Length of the current run of '+' bytes. It is kept across calls, so a run split over two
        /// ProcessOutgoing calls still counts as one run.
        /// </summary>
        private int plusCount;
        private bool verbose;

        private String status;
        /// <summary>
        /// When false, Start leads straight to DataPassThru and the data is never scanned for '+'
        /// escapes. Call-ending control codes also leave the state unchanged instead of returning
        /// to ModemCmd.
        /// </summary>
        private bool modemCommandsEnabled = true;
        private bool connectionHasClosed;
        // Parsing data
        private StringBuilder commandBuffer = new StringBuilder();
        /// <summary>
        /// Chooses between worded result texts and numeric result codes in GetResultText.
        /// </summary>
        private bool verboseResults = true;
        /// <summary>
        /// Decides whether the command line is echoed back. A change made by a command takes effect
        /// only from the next command on.
        /// </summary>
        private bool echoEnabled = true;
        // Keepalive when connected
        private DateTime nextHeartbeat = DateTime.MinValue;
        // Receive data buffering
        private ByteBuffer outboundBuffer = new ByteBuffer();
        // Transmit data buffering.
        private ByteBuffer inboundBuffer = new ByteBuffer();
        // Watch data timeout.
        private DateTime lastReceived = System.DateTime.Now;

        /// <summary>
        /// The passthrough object is dereferenced at once, so it must not be null. The
        /// LogDataConsoleDisplay argument becomes the modemCommandsEnabled flag.
        /// </summary>
        public ModemPassthrough(bool LogDataConsoleDisplay, IStuModemPassThrough modemPassThrough)
        {
            modemCommandsEnabled = LogDataConsoleDisplay;
            passThrough = modemPassThrough;

            passThrough.ModemDataReceived	+= new EventHandler<ModemDataReceivedEventArgs>(OnModemDataReceived);
			passThrough.ConnectionClosed	+= new EventHandler<EventArgs>(OnConnectionClosed);
            ErrorMessage = "";
            Status = StringTable.Get(2009);
            ConnectionHasClosed = false;
        }

        public event ControlEventHandler MessageRaised;
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed in between
        /// cannot cause a null call.
        /// </summary>
        protected void RaiseMessage(ControlEventArgs e) { var evt = MessageRaised; if (evt != null) evt(this, e); }
        public event EventHandler<ControlEventArgs> StatusChanged;

        private void RaiseStatusChanged(String text)
        {
            var evt = StatusChanged; if (evt != null) evt(this, new ControlEventArgs(text));
        }

        public String ErrorMessage
        {
            set
            {
                // An empty string raises nothing, so the constructor's assignment of "" produces
                // no message.
                if (value == "")
                    return;
                RaiseMessage(new ControlEventArgs(StringTable.Get(54) + value));
            }
        }
        public String Status
        {
            get { return status; }
            // StatusChanged is raised only when the text actually changes.
            set { if (status != value) { status = value; RaiseStatusChanged(status); } }
        }
        public bool Verbose
        {
            get { return verbose; }
            set { verbose = value; }
        }

        public bool IsModemCommandMode
        {
            get { return state == SessionState.ModemCmd; }
        }

        public bool IsDataPassThrough
        {
            get { return state == SessionState.DataPassThru; }
        }

        private void SetState(SessionState newState)
        {
            // The old state's name is read before the assignment, so the message shows both the
            // old and the new state.
            String message = StringTable.Get(73) + state.ToString();
            message = message + StringTable.Get(100) + newState.ToString();
            state = newState;
            RaiseMessage(new ControlEventArgs(message));
        }
        
        private bool IsRunning
        {
            // False after Shutdown, including the one Fail calls, or after any move to FatalError.
            get { return !isShutdown && state != SessionState.FatalError; }
        }

        public EModemPassthroughStartCommandResult StartModem(bool start)
        {
            RaiseMessage(new ControlEventArgs(StringTable.Get(109)));
            if (passThrough != null)
            {
                return passThrough.Start(start);
            }
            // Without a passthrough object, returns the enum value 4 instead of calling Start.
            return (EModemPassthroughStartCommandResult)4;
        }
 
        public void Shutdown()
        {
		    // Setting isShutdown first makes the event handlers, QueueControl and ProcessIncoming
		    // ignore anything that arrives during teardown.
		    RaiseMessage(new ControlEventArgs(StringTable.Get(156)));
            isShutdown = true;

		    if (passThrough != null)
		    {
                // Removal with a new delegate works because delegates compare equal when their
                // target and method match.
                passThrough.ConnectionClosed -= new EventHandler<EventArgs>(OnConnectionClosed);
                passThrough.Stop();
                passThrough.ModemDataReceived -= new EventHandler<ModemDataReceivedEventArgs>(OnModemDataReceived);
                // Once this is null, SendControl does nothing, ProcessOutgoing stops before
                // flushing, and Dispose has nothing to release.
                passThrough = null;
		    }
        }

        public int OutboundCount
        {
            get { return outboundBuffer.Count; }
        }

        public int InboundCount
        {
            get { return inboundBuffer.Count; }
        }

        /// <summary>
        /// Process data from the host and feed back formatted data.
        /// The data returned is fed back to the host.
        /// </summary>
        /// <param name="data">Data from the host destined for the modem.</param>
        /// <returns>Data to forward to the host.</returns>
        public byte[] ProcessOutgoing(byte[] data)
        {
            // After Shutdown or FatalError, every call returns null without touching the buffers.
            if (!IsRunning)
                return null;
		    byte[] reply = null;
    		if (passThrough == null)
		    {
                Fail(StringTable.Get(207));
			    return null;
		    }
		    // In None, Synch and Start the host's data is not looked at, so bytes sent then are
		    // dropped.
		    if (state == SessionState.None)
		    {
                SetState(SessionState.Synch);
                Status = StringTable.Get(244);
                RaiseMessage(new ControlEventArgs(StringTable.Get(285)));
		    }
            else if (state == SessionState.Synch)
            {
                Trace.WriteLine(StringTable.Get(330));
                // isSynchronised is set by OnSynReceived when a SYN packet is decoded later in a
                // ProcessOutgoing call. The move to Start therefore happens on a later call.
                if (isSynchronised)
                {
                    Trace.WriteLine(StringTable.Get(347));
                    Status = StringTable.Get(374);
                    SetState(SessionState.Start);
                }
            }
            else if (state == SessionState.Start)
            {
                if (modemCommandsEnabled)
                {
                    Status = StringTable.Get(437);
                    Status = StringTable.Get(524);
                    SetState(SessionState.ModemCmd);
                }
                else
                {
                    Status = StringTable.Get(437);
                    Status = StringTable.Get(589);
                    RaiseMessage(new ControlEventArgs(StringTable.Get(650)));
                    SetState(SessionState.DataPassThru);
                }
            }
            else if (state == SessionState.ModemCmd)
            {
                // A non-null reply here means the received bytes are not processed in this call.
                // They stay in inboundBuffer until a call that produces no command reply.
                reply = ProcessCommandData(data);
            }
			else if (state == SessionState.DataPassThru)
            {
                Status = StringTable.Get(691);
                byte[] wrapped = null;
                if (modemCommandsEnabled)
                {
                    // Three '+' in a row switch back to command mode. The data block that holds
                    // them is not forwarded.
                    if (IsEscapeSequence(data))
                    {
                        Status = StringTable.Get(748);
                        SetState(SessionState.ModemCmd);
                    }
                    else
                    {
                        wrapped = WrapData(data);
                    }
                }
                else
                {
                    wrapped = WrapData(data);
                }
                // Wrapped packets are queued, not sent at once. They go out with the flush below
                // in this same call.
                outboundBuffer.Append(wrapped);
            }
            if (reply == null)
            {
                var temp = inboundBuffer.TakeAll();
                // ProcessIncoming may change state or throw. On DISCONNECT it throws, so nothing
                // queued in this call is flushed.
                reply = ProcessIncoming(temp);
            }
            var outgoing = outboundBuffer.TakeAll();
            if (outgoing != null && outgoing.Length != 0)
            {
                if (passThrough != null)
                {
                    passThrough.SendData(outgoing);
                    // Any outgoing traffic pushes the next heartbeat 10 seconds ahead, so
                    // heartbeats are sent only on an idle link.
                    nextHeartbeat = DateTime.Now.AddMilliseconds(10000);
                }
            }
            if (isSynchronised)
            {
                // The timeout applies only after synchronisation. If nothing was received for 50
                // seconds, the session becomes FatalError and the TimeoutException leaves this
                // method. lastReceived is reset first, so a later check does not fire again
                // straight away.
                if (lastReceived.AddMilliseconds(50000) < DateTime.Now)
                {
                    Status = StringTable.Get(797);
                    ErrorMessage = Status;

                    lastReceived = System.DateTime.Now;
                    SetState(SessionState.FatalError);
                    throw new System.TimeoutException();
                }
                if (nextHeartbeat < DateTime.Now)
                {
                    // Sent directly instead of queued, because the queue was already flushed
                    // above.
                    SendControl(UpDownControlCode.UPDOWN_CONTROL_HEARTBEAT);
                    nextHeartbeat = DateTime.Now.AddMilliseconds(10000);
                    if (verbose)
                        RaiseMessage(new ControlEventArgs(StringTable.Get(854)));
                }
            }
            return reply;
        }

        /// <summary>
        /// Counts consecutive '+' characters in the data stream.
        /// </summary>
        private int CountPlus(byte value)
        {
            // For the input bytes '+', '+', 'x', '+' the returned counts are 1, 2, 0, 1.
            if (value == (byte)'+')
            {
                plusCount++;
            }
            else
            {
                plusCount = 0;
            }
            return plusCount;
        }

        private bool IsEscapeSequence(byte[] data)
        {
            if (data == null) return false;
            foreach (byte x in data)
            {
                // Fires on the third '+' in a row and clears the count, so a fourth '+' starts a
                // new run.
                if (CountPlus(x) > 2)
                {
                    plusCount = 0;
                    return true;
                }
            }
            return false;
        }

        private void Fail(string message)
        {
            ErrorMessage = message;
            SetState(SessionState.FatalError);
            Status = StringTable.Get(883);
            // Shutdown also stops and clears the passthrough object, so a failed session cannot be
            // restarted with this instance.
            Shutdown();
        }

        private byte[] ProcessCommandData(byte[] data)
        {
            if (data == null){
                return null;
            }
            // Appends the text to commandBuffer and handles only up to the first carriage return.
            // For the buffered text "X\rY" the line "X\r" is processed and "Y" stays for later
            // calls. A second complete line in the buffer waits until the next call.
            var s = System.Text.Encoding.ASCII.GetString(data);
            var sb = commandBuffer.Append(s);
            var all = commandBuffer.ToString();
            int i = all.IndexOf('\r');
            if (i == -1)
            {
                // No carriage return yet, so the text stays buffered and there is no reply.
                return null;
            }
            var p = all.Substring(0, i + 1);
            if (String.IsNullOrEmpty(p))
            {
                return null;
            }
            // Removes the processed line, including its carriage return, from the buffer.
            var sb2 = commandBuffer.Remove(0, i + 1);
            string d = ProcessCommand(p);
            var ret = System.Text.Encoding.ASCII.GetBytes(d);
            return ret;
        }

        private string ProcessCommand(string command)
        {
            // A line of fewer than two characters, such as a lone carriage return, gets no reply.
            if (command.Length < 2)
            {
                return "";
            }
            // Upper-casing and trimming make the matching below case-insensitive and remove the
            // carriage return.
            var t = command.ToUpper().Trim();
            int i = t.IndexOf(StringTable.Get(944));
            if (i == -1)
                return "";
            // Anything before the StringTable.Get(944) marker is dropped. Matching and echo use
            // the text from the marker on.
            string ret = t.Substring(i);
            if (ret.Length == 0)
                return "";
            bool echo = echoEnabled;

            var result = GetResultText(ModemResult.Ok);
            // Two exact-match forms are checked first. Otherwise the checks below test for
            // substrings, each on its own. One line can therefore hang up, change result style,
            // change echo and dial together.
            if (ret == StringTable.Get(944))
            {
                result = GetResultText(ModemResult.Ok);
            }
            else if (ret == StringTable.Get(949))
            {
                QueueControl(UpDownControlCode.UPDOWN_CONTROL_HANGUP);
                result = GetResultText(ModemResult.Ok);
            }
            else
            {
                if (ret.IndexOf(StringTable.Get(956)) > -1)
                {
                    QueueControl(UpDownControlCode.UPDOWN_CONTROL_HANGUP);
                    result = GetResultText(ModemResult.Ok);
                }
                if (ret.IndexOf(StringTable.Get(961)) > -1)
                {
                    // The result style is changed before GetResultText is called, so this
                    // command's own result already uses the new style.
                    verboseResults = false;
                    result = GetResultText(ModemResult.Ok);
                }
                if (ret.IndexOf(StringTable.Get(966)) > -1)
                {
                    verboseResults = true;
                    result = GetResultText(ModemResult.Ok);
                }
                if (ret.IndexOf(StringTable.Get(971)) > -1)
                {
                    echo = false;
                    result = GetResultText(ModemResult.Ok);
                }
                if (ret.IndexOf(StringTable.Get(976)) > -1)
                {
                    echo = true;
                    result = GetResultText(ModemResult.Ok);
                }
                if (ret.IndexOf(StringTable.Get(981)) > -1)
                {
                    QueueControl(UpDownControlCode.UPDOWN_CONTROL_DIAL);
                    Status = StringTable.Get(984);
                    // An empty result means no OK is sent for a dial. The outcome comes later as a
                    // control code handled in ProcessIncoming.
                    result = "";
                }
            }
            string echoText = "";
            // The old echo setting decides whether this line is echoed. A command that turns echo
            // off is still echoed, and one that turns it on is not.
            if (echoEnabled)
            {
                echoText = ret + StringTable.Get(1039);
            }
            echoEnabled = echo;

            return echoText + result;
        }

        /// <summary>
        /// Maps a result to its text. In numeric mode it returns the enum value, so Busy gives "7"
        /// and NoCarrier gives "3". In worded mode a result without a branch gives "".
        /// </summary>
        private string GetResultText(ModemResult result)
        {
            if (verboseResults)
            {
                if (result == ModemResult.Ok)
                {
                    return StringTable.Get(1044);
                }
                else if (result == ModemResult.Connect)
                {
                    return StringTable.Get(1057);
                }
                else if (result == ModemResult.Ringing)
                {
                    return StringTable.Get(1080);
                }
                else if (result == ModemResult.NoCarrier)
                {
                    return StringTable.Get(1097);
                }
                else if (result == ModemResult.NoPanel)
                {
                    return StringTable.Get(1126);
                }
                else if (result == ModemResult.Busy)
                {
                    return StringTable.Get(1145);
                }
                else if (result == ModemResult.NoAnswer)
                {
                    return StringTable.Get(1162);
                }
            }
            else
            {
                return ((int)result).ToString();
            }
            return "";
        }

        public void Hangup()
        {
		    RaiseMessage(new ControlEventArgs(StringTable.Get(1189)));
            SendControl(UpDownControlCode.UPDOWN_CONTROL_DISCONNECT);
        }

        /// <summary>
        /// Only buffers the bytes and stamps the time. Any received data, not only heartbeats,
        /// resets the 50-second receive timeout.
        /// </summary>
        private void OnModemDataReceived(object sender, ModemDataReceivedEventArgs e)
        {
            if (isShutdown)
                return;
            inboundBuffer.Append(e.Data);
            lastReceived = System.DateTime.Now;
        }

        /// <summary>
        /// Set by OnConnectionClosed. Nothing in this class reads it, so callers must poll it.
        /// </summary>
        public bool ConnectionHasClosed 
        {
            get { return connectionHasClosed; }
            set { connectionHasClosed = value; }
        }
        
        private void OnConnectionClosed(object sender, EventArgs e)
        {
            if (isShutdown)
                return;

            ConnectionHasClosed = true;
        }

        /// <summary>
        /// Decodes one ControlSignalPair from the start of the bytes taken from inboundBuffer. The
        /// mode in its primary header decides whether the bytes are a control code, data to return
        /// to the host, or an error.
        /// </summary>
        private byte[] ProcessIncoming(byte[] data)
        {
            if (isShutdown)
                return null;
            byte[] ret = null;
            // Returns null on no input, so a call with nothing received leaves the state
            // unchanged.
            if (data == null)
                return null;
            ControlSignalPair packet = PacketMarshaller.FromBytes<ControlSignalPair>(
                data, 0);
            switch (packet.Primary.Mode)
            {
               
            case ControlMode.Waiting:

                ControlSignalPair controlPacket = PacketMarshaller.FromBytes<ControlSignalPair>(
                data, 0);
                if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_SYN)
                {
                    OnSynReceived();
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_CONNECT)
                {
					RaiseMessage(new ControlEventArgs(StringTable.Get(1269)));
                    SetState(SessionState.DataPassThru);
                    // A connect moves the session to data mode, whatever modemCommandsEnabled is,
                    // and reports the connect result to the host.
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.Connect));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_NO_CARRIER)
                {
                    Status = StringTable.Get(1302);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1323)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoCarrier));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_NO_ANSWER)
                {
                    Status = StringTable.Get(1366);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1385)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoAnswer));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_NO_PANEL)
                {
                    Status = StringTable.Get(1426);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1457)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoPanel));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_DIALLING)
                {
					RaiseMessage(new ControlEventArgs(StringTable.Get(1496)));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_BUSY)
                {
                    Status = StringTable.Get(1513);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1522)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.Busy));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_PANEL_HANGUP)
                {
                    Status = StringTable.Get(1553);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1578)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    // A hangup from the panel is reported to the host as NoCarrier.
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoCarrier));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_ANSWER)
                {
                    Status = StringTable.Get(1625);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1638)));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_ERROR)
                {
                    Status = StringTable.Get(1673);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1684)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    // An error code is reported to the host as NoPanel.
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoPanel));
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_HEARTBEAT)
                {                    
                    // A heartbeat only refreshes the timeout stamp and returns nothing to the
                    // host.
                    lastReceived = System.DateTime.Now;
                    if (verbose)
                    {
                        RaiseMessage(new ControlEventArgs(StringTable.Get(1717)));
                    }
                }
                else if (controlPacket.Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_DISCONNECT)
                {
                    Status = StringTable.Get(1754);
					RaiseMessage(new ControlEventArgs(StringTable.Get(1787)));
                    if (modemCommandsEnabled)
                        SetState(SessionState.ModemCmd);
                    ret = System.Text.Encoding.UTF8.GetBytes(GetResultText(ModemResult.NoCarrier));
                    // Sends DISCONNECT at once, before the exception below leaves ProcessOutgoing.
                    Hangup();
                    throw new Exception(StringTable.Get(1830));
                }
                else
                {
                    // Unknown codes are only traced; the state and the reply stay as they are.
                    Trace.WriteLine(StringTable.Get(1877) + controlPacket.Secondary.Frame.Code.ToString() + StringTable.Get(1886));
                }
                break;
            
            case ControlMode.Active:

                    ControlSignalPair dataPacket = PacketMarshaller.FromBytes<ControlSignalPair>(data, 0);
                    // The payload length is the length in the header minus the header size. If
                    // WrapData packed 100 bytes and the pair is the header plus the 512-byte area,
                    // this gives 100. Values outside 0 to b4.Length give no data.
                    byte[] b4 = dataPacket.Secondary.Raw.GetBytes(0, 512);
				    int ic2 = (dataPacket.Primary.Length -  Marshal.SizeOf<ControlSignal>(
                        dataPacket.Primary));
				    if (ic2 >= 0 && ic2 <= b4.Length)
				    {
				        byte[] b5 = new byte[ic2];
    				    System.Array.Copy(b4, b5, ic2);
    				    ret = b5;
				    }

                break;
            // An Idle packet only raises an error message and returns null.
            case ControlMode.Idle:
                ErrorMessage = StringTable.Get(1913);
                break;
            }
            return ret;
        }

        
        private void OnSynReceived()
        {
            if (isShutdown)
                return;
            // Repeated SYNs are ignored after the first, so SYN_ACK is queued only once per
            // instance.
            if (!isSynchronised)
            {
                RaiseMessage(new ControlEventArgs(StringTable.Get(1964)));
                QueueControl(UpDownControlCode.UPDOWN_CONTROL_SYN_ACK);
                isSynchronised = true;
                // Setting nextHeartbeat to now makes a heartbeat due on the same call's check,
                // right after the SYN_ACK is flushed.
                nextHeartbeat = System.DateTime.Now;
                lastReceived = System.DateTime.Now;
            }
        }

		/// <summary>
		/// Appends a Waiting-mode control packet to outboundBuffer. It is sent at the next flush in
		/// ProcessOutgoing, not at once.
		/// </summary>
		private void QueueControl(UpDownControlCode code)
		{
		    if (isShutdown)
			    return;
            byte[] f = BuildControlPacket(new ControlFrame() { Code = code });
            byte[] c = f;
            outboundBuffer.Append(c);
		}

        private void QueueControl(ControlFrame frame)
        {
            if (isShutdown)
                return;
            byte[] c = BuildControlPacket(frame);
            outboundBuffer.Append(c);
        }

        /// <summary>
        /// Queued, so it takes effect at the next ProcessOutgoing flush. For 115200 baud, High is 1
        /// and Low is 49664.
        /// </summary>
        public void ChangeBaud(int baud)
        {
            // The baud value is split into its high and low 16-bit words.
            QueueControl(new ControlFrame(){Code = UpDownControlCode.UPDOWN_CONTROL_CHANGE_BAUD, Payload = new ControlPayload(){Words = new ControlWordPair{High = (ushort) (baud >> 16), Low = (ushort) (baud & 0xFFFF)}}});
        }

        /// <summary>
        /// Sends at once through the passthrough object and skips the queue. It does nothing after
        /// Shutdown.
        /// </summary>
        private void SendControl(UpDownControlCode code)
		{
		    if (passThrough != null)
		    {
			    if (!isShutdown)
			    {
                    byte[] f = BuildControlPacket(new ControlFrame(){Code = code});
                    byte[] c = f;
				    passThrough.SendData(c);
			    }
		    }
		}

        /// <summary>
        /// Packs host data into Active-mode packets. Each packet's header Length is the full pair
        /// size minus the unused part of the 512-byte area, and that unused count is also passed to
        /// the marshaller.
        /// </summary>
        private byte[] WrapData(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
			ControlSignalPair packet;
			byte[] b;
			int ic;

			packet = new ControlSignalPair();
			packet.Primary.Flags = 0;
            packet.Primary.Mode = ControlMode.Active;
            b = packet.Secondary.Raw.GetBytes(0, 512);

			// Data longer than the 512-byte raw area is sent as several consecutive packets.
			if (data.Length > b.Length)
			{
			    byte[] head = new byte[b.Length];
			    byte[] rest = new byte[data.Length - b.Length];
			    System.Array.Copy(data, head, b.Length);
			    System.Array.Copy(data, b.Length, rest, 0, rest.Length);
			    // Splits the data recursively. For 1200 bytes this gives packets of 512, 512 and
			    // 176 bytes, joined in order.
			    byte[] first = WrapData(head);
			    byte[] next = WrapData(rest);
			    byte[] all = new byte[first.Length + next.Length];
			    System.Array.Copy(first, all, first.Length);
			    System.Array.Copy(next, 0, all, first.Length, next.Length);
			    return all;
			}
			// ic is the unused part of the area. For 100 bytes of data it is 412.
			ic = b.Length - data.Length;
			System.Array.Copy(data, b, data.Length);

            packet.Primary.Length = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ControlSignalPair)) - ic);
            packet.Secondary.Raw.SetBytes(b);

			return PacketMarshaller.ToBytes<ControlSignalPair>(packet, ic);
        }

        private byte[] BuildControlPacket(ControlFrame frame)
        {
			ControlSignalPair packet;
			packet = new ControlSignalPair();
			packet.Primary.Flags = 0;
            // ic is the part of the union the control frame does not use. The header Length leaves
            // it out, in the same way WrapData leaves out unused data bytes.
            int ic = (System.Runtime.InteropServices.Marshal.SizeOf(typeof(ControlUnion)) - Marshal.SizeOf(typeof(ControlFrame)));
            packet.Primary.Length = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ControlSignalPair)) - ic);
            packet.Primary.Mode = ControlMode.Waiting;
            packet.Secondary.Frame = frame;
            return PacketMarshaller.ToBytes<ControlSignalPair>(packet, ic);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Releases the remote object only if passThrough is still set. After Shutdown has cleared
        /// it, nothing is released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(passThrough != null)
                    IR.RPC.Util.ReleaseRemoteObject(passThrough);
            }
        }

        /// <summary>
        /// In numeric result mode these values are sent as text: Ok 0, Connect 1, Ringing 2,
        /// NoCarrier 3, NoPanel 4, Busy 7 and NoAnswer 8.
        /// </summary>
        private enum ModemResult
        {
            Ok,
            Connect,
            Ringing,
            NoCarrier,
            NoPanel,
            Busy = 7,
            NoAnswer
        }
    }
}
