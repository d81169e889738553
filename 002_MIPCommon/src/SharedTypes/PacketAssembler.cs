/*
 * Splits a raw serial byte stream into data bytes and in-band control commands. ProcessBytes runs
 * a three-state machine: ordinary bytes go straight to AssembledByte, while the escape byte starts
 * a control sequence whose next byte picks a parser. Each parser moves the shared m_index counter
 * on by one byte per call. After its last parameter, it stores the value through a property setter
 * that logs it, then calls Reset to return to Data. State, m_controlChar, m_index and m_baudBytes
 * survive between calls, so a command may be split across buffers.
 */
using System;
using System.Diagnostics;
using System.Linq;
using MIPCommon.RS232;

namespace MIPCommon.SharedTypes
{
    internal class PacketAssembler
    {
        /// <summary>
        /// Members must keep their declared order, because the Escaping case moves on with State++
        /// and relies on Control coming right after Escaping.
        /// </summary>
        internal enum EPacketAssemblyState : int
        {
            Data,
            Escaping,
            Control
        }
                
        /// <summary>
        /// Used by the parameterless constructor; the other constructor accepts any byte as the
        /// escape.
        /// </summary>
        internal const byte DEFAULT_ESCAPE_CHAR = 0x61;
        internal PacketAssembler() : this(DEFAULT_ESCAPE_CHAR) { }
        private byte[] m_baudBytes = new byte[4];
        /// <summary>
        /// Starts true and nothing in this class changes it, so every Log call writes to Trace.
        /// </summary>
        private bool m_traceEnabled = true;
        internal PacketAssembler(byte escape)
        {
            EscapeChar = escape;
            // Starts in Data state with m_index at zero, so the first byte is treated as data
            // unless it equals the escape byte.
            Reset();
        }

        /// <summary>
        /// Raised from the BaudRate setter before the new rate is stored, so a handler reading
        /// BaudRate still sees the previous rate; not raised when the rate equals the current one.
        /// </summary>
        internal EventHandler<BaudRateChangingEventArgs> BaudRateChanging;

        /// <summary>
        /// Receives each data byte synchronously from inside ProcessBytes, including the escape
        /// byte when it arrives escaped by CTL_ESCAPE.
        /// </summary>
        internal EventHandler<PacketAssemblerEventArgs> AssembledByte;
        private void OnAssembledByte(byte b)
        {
            // Copies the delegate to a local, so a handler removed between the null check and the
            // call cannot turn into a null invocation.
            EventHandler<PacketAssemblerEventArgs> handler = AssembledByte;
            if ( handler != null )
            {
                handler(this, new PacketAssemblerEventArgs(b));
            }
        }

        internal byte EscapeChar { get; private set; }
        internal EPacketAssemblyState State { get; private set; }

        private byte m_lcd;
        /// <summary>
        /// Set by both the CTL_SET_LCD and CTL_SET_LCD_SIM parsers; the setter only logs before
        /// storing.
        /// </summary>
        public byte Lcd
        {
            get { return m_lcd; }
            private set
            {
                NotifyLcdChanging(value);    //STU Command, not for the Sky control panel
                m_lcd = value;
            }
        }

        private void NotifyLcdChanging(byte lcd)
        {
            Log("Parsed set command: CTL_SET_LCD {0}", lcd);
        }

        private byte m_sim;
        /// <summary>
        /// Unlike the other settings its setter is public, and it logs before storing whether the
        /// value comes from ParseLcdAndSim or from a caller.
        /// </summary>
        public byte Sim
        {
            get { return m_sim; }
            set { NotifySimChanging(value); m_sim = value; }
        }

        private void NotifySimChanging(byte value)
        {
            Log("Received Command CTL_SET_SIM {0}", value);
        }

        private byte m_ledRate;
        public byte LedRate
        {
            get { return m_ledRate; }
            private set { NotifyLedRateChanging(value); m_ledRate = value; }
        }

        private void NotifyLedRateChanging(byte value)
        {
            Log("Received Command CTL_SET_LED_RATE {0}", value);
        }

        private int m_baudRate;
        public int BaudRate
        {
            get { return m_baudRate; }
            private set
            {
                NotifyBaudRateChanging(value);
                m_baudRate = value;
            }
        }

        private void NotifyBaudRateChanging(int value)
        {
            // A repeated CTL_SET_BAUD with the current rate is dropped silently, with no log and
            // no event. Before any baud command the stored rate is 0, so a command carrying 0 also
            // raises nothing.
            if ( value == BaudRate )
            {
                return;
            }
            Log("Received Command CTL_SET_BAUD {0}", value);
            EventHandler<BaudRateChangingEventArgs> handler = BaudRateChanging;
            if ( handler != null )
            {
                handler(this, new BaudRateChangingEventArgs(value));
            }
        }

        private byte m_hardwareFlowControl;
        public byte HardwareFlowControl
        {
            get { return m_hardwareFlowControl; }
            private set { NotifyHardwareFlowControlChanging(value); m_hardwareFlowControl = value; }
        }

        private void NotifyHardwareFlowControlChanging(byte value)
        {
            Log("Received Command CTL_SET_RS232_HW_FLOW {0}", value);
        }

        /// <summary>
        /// Parity and StopBits hold the raw byte cast to their enum, so a byte outside the defined
        /// values is stored as is without error.
        /// </summary>
        private MIPCommon.RS232.Parity m_parity;
        public MIPCommon.RS232.Parity Parity
        {
            get { return m_parity; }
            private set { NotifyParityChanging(value); m_parity = value; }
        }

        private void NotifyParityChanging(MIPCommon.RS232.Parity value)
        {
            Log("Parsed set command: CTL_SET_RS232_PARITY {0}", value.ToString());
        }

        private MIPCommon.RS232.StopBits m_stopBits;
        public MIPCommon.RS232.StopBits StopBits
        {
            get { return m_stopBits; }
            private set { NotifyStopBitsChanging(value); m_stopBits = value; }
        }

        private void NotifyStopBitsChanging(MIPCommon.RS232.StopBits value)
        {
            Log("Parsed set command: CTL_SET_RS232_STOPBITS {0}", value.ToString());
        }

        /// <summary>
        /// Control codes that may follow the escape byte; any other code is logged and dropped by
        /// the default branch in ProcessBytes.
        /// </summary>
        internal const byte CTL_ESCAPE = 0x00;
        internal const byte CTL_SET_LCD_SIM = 0x01;
        internal const byte CTL_SET_LCD = 0x02;
        internal const byte CTL_SET_LED_RATE = 0x03;
        internal const byte CTL_SET_BAUD = 0x10;
        internal const byte CTL_SET_RS232 = 0x11;

        /// <summary>
        /// Ends every command, complete or failed, by returning to Data and clearing the parameter
        /// index shared by all parsers.
        /// </summary>
        private void Reset()
        {
            State = EPacketAssemblyState.Data;
            m_index = 0;
        }

        /// <summary>
        /// Only the first count bytes of buffer are read: a count larger than the buffer stops at
        /// its end, and zero or a negative count reads nothing. Example with the default escape:
        /// the bytes 0x10, escape, 0x03, 0x05 emit AssembledByte(0x10), then set LedRate to 5 and
        /// return to Data.
        /// </summary>
        internal void ProcessBytes(byte[] buffer, int count)
        {
            foreach ( byte b in buffer.Take(count) )
            {
                switch ( State )
                {
                    case EPacketAssemblyState.Data:
                        if ( b == EscapeChar )
                        {
                            State = EPacketAssemblyState.Escaping;
                        }
                        else
                        {
                            OnAssembledByte(b);
                        }
                        break;
                    case EPacketAssemblyState.Escaping:
                        // The control byte is kept because later parameter bytes arrive in Control
                        // state and must be routed to the same parser.
                        m_controlChar = b;
                        State++; //From escaping to control
                        // The control byte itself is passed on, so each parser's index-0 branch
                        // uses up this byte and real parameters start at index 1.
                        goto case EPacketAssemblyState.Control;
                    case EPacketAssemblyState.Control:
                        switch ( m_controlChar )
                        {  //Do stuff with these control messages (think audio codec messages)
                            case CTL_ESCAPE:
                                // Forwards the escape byte itself, so an escaped escape byte
                                // reaches consumers as data.
                                OnAssembledByte(EscapeChar);   //we notify this for the FPU test bed
                                // An escaped escape takes only one byte after the escape, so the
                                // parser goes back to Data at once.
                                Reset();
                                break;
                            case CTL_SET_LCD_SIM:
                                ParseLcdAndSim(b);
                                break;
                            case CTL_SET_LCD:
                                ParseLcd(b);
                                break;
                            case CTL_SET_LED_RATE:
                                ParseLedRate(b);
                                break;
                            case CTL_SET_BAUD:
                                ParseBaud(b);
                                break;
                            case CTL_SET_RS232:
                                ParseRs232Settings(b);
                                break;
                            default:
                                // An unknown code is dropped along with the sequence it began, and
                                // the bytes after it are treated as plain data again.
                                Log("Received Unknown Control Character: {0}  Resetting parser.", b, m_index);
                                Reset();
                                break;
                            //Don't handle other control messages locally
                        }
                        break;
                    default:
                        Log("STU->CMD SPI Protocol Error: In invalid State: {0}", State.ToString());
                        Reset();
                        goto case EPacketAssemblyState.Data;
                }
            }
        }

        /// <summary>
        /// Expects the escape, CTL_SET_RS232, then hardware flow control, parity and stop bits, one
        /// byte each. Each setting is stored as soon as its byte arrives, so earlier settings stay
        /// in place if the stream stops mid-command.
        /// </summary>
        private void ParseRs232Settings(byte b)
        {
            if ( m_index == 0 )
            {
                m_index++;
            }
            else if ( m_index == 1 )
            {
                HardwareFlowControl = b;
                m_index++;
            }
            else if ( m_index == 2 )
            {                               //set parity
                Parity = (MIPCommon.RS232.Parity)b;
                m_index++;
            }
            else if ( m_index == 3 )
            {
                StopBits = (MIPCommon.RS232.StopBits)b;
                Reset();
            }
            else
            {
                Log("CTL_SET_RS232 parse error at index {0}", m_index);
                Reset();
            }
        }

        /// <summary>
        /// Expects the escape, CTL_SET_BAUD, then four rate bytes that fill m_baudBytes in the
        /// order they arrive.
        /// </summary>
        private void ParseBaud(byte b)
        {
            if ( m_index == 0 )
            {                               //Count parameter byte number	parameter xor(0xff) xor(0xff<<7) xor(0xff <<15 ) xor( 0xff<<23) family as it was before
                m_index++;
            }
            else if ( m_index >= 1 && m_index < 5 )
            {                               /* parse the four bytes of the baud rate */
                m_baudBytes[ m_index - 1 ] = b;
                if ( m_index < 4 )
                {
                    m_index++;
                }
                else
                {
                    // BitConverter uses the machine byte order; on a little-endian machine the
                    // bytes 0x00, 0xC2, 0x01, 0x00 give 0x0001C200, which is 115200.
                    BaudRate = BitConverter.ToInt32(m_baudBytes, 0);
                    Reset();
                }
            }
            else
            {
                Log("CTL_SET_OBCS_BAUD parse error at index {0}", m_index);
                Reset();
            }
        }

        /// <summary>
        /// One-parameter command: the escape, CTL_SET_LED_RATE, then the rate byte.
        /// </summary>
        private void ParseLedRate(byte b)
        {
            if ( m_index == 0 )
            {                               //Count parameter byte number	parameter
                m_index++;
            }
            else if ( m_index == 1 )
            {
                LedRate = b;
                Reset();
            }
            else
            {
                Log("CTL_SET_LED_RATE parse error at index {0}", m_index);
                Reset();
            }
        }

        /// <summary>
        /// Same one-byte shape as the LED rate command, with the byte stored in Lcd.
        /// </summary>
        private void ParseLcd(byte b)
        {
            if ( m_index == 0 )
            {                               //Count parameter byte number	parameter xor(0xff) 
                m_index++;
            }
            else if ( m_index == 1 )
            {                               //One byte payload to LCD	
                Lcd = b;
                Reset();
            }
            else
            {
                Log("CTL_SET_LCD parse error at index {0}", m_index);
                Reset();
            }
        }

        /// <summary>
        /// Two parameters in order, the LCD byte then the SIM byte; Lcd is already updated if the
        /// sequence ends before the SIM byte arrives.
        /// </summary>
        private void ParseLcdAndSim(byte b)
        {
            if ( m_index == 0 )
            {                               //Count parameter byte number	parameter xor(0xff) 
                m_index++;
            }
            else if ( m_index == 1 )
            {                               //One byte payload to LCD	
                Lcd = b;
                m_index++;
            }
            else if ( m_index == 2 )
            {                               //SIM select
                Sim = b;
                Reset();
            }
            else
            {
                Log("CTL_SET_LCD parse error at index {0}", m_index);
                Reset();
            }
        }

        /// <summary>
        /// Counts the bytes used so far in the current control sequence, with 0 meaning the control
        /// byte itself; shared by all parsers and cleared by Reset.
        /// </summary>
        private int m_index; //for control states message parsing logic
        private byte m_controlChar; //For parsing controls    
        private void Log(string msg, params object[] args)
        {
            if ( m_traceEnabled )
            {
                // String.Format throws FormatException if msg refers to more arguments than are
                // supplied; extra arguments are ignored.
                System.Diagnostics.Trace.WriteLine(String.Format(msg, args));
            }
        }
    }
}
