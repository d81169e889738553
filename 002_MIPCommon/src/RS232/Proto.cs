/*
 * Decodes a byte stream in which an escape byte introduces in-band control sequences. Ordinary
 * bytes go out through DataByteReceived, and control sequences become serial line settings. Parse
 * walks each byte through a three-state machine; the byte after the escape becomes m_command and
 * selects a Parse* helper, which uses m_controlIndex to track its position and calls Reset when
 * the sequence ends. State and index live in fields, so a sequence may be split across Parse
 * calls. Each decoded value goes through a property setter that traces the new value, and a
 * changed baud rate also raises BaudRateChanging.
 */
using IR.Logging;
using System;
using System.Collections.Generic;
using System.Linq;


namespace MIPCommon.RS232
{
    internal class ProtocolParser
    {
        internal const byte DefaultEscapeChar = 97;
        internal EventHandler<DataByteEventArgs> DataByteReceived;
        internal EventHandler<MIPCommon.RS232.BaudRateChangingEventArgs> BaudRateChanging;
        private byte m_escapeChar;
        private ParserState m_state;
        private byte m_signalState;
        private byte m_signalMask;
        private byte m_lineState;
        private int m_baudRate;
        private byte m_dataBits;
        private MIPCommon.RS232.Parity m_parity;
        private MIPCommon.RS232.StopBits m_stopBits;
        /// <summary>
        /// Command byte read right after the escape; it is only read while State is Control.
        /// </summary>
        private byte m_command;
        /// <summary>
        /// Position within the current control sequence; 0 is the command byte itself, so the first
        /// payload byte is at index 1.
        /// </summary>
        private int m_controlIndex;
        /// <summary>
        /// Uses the same escape value as DefaultEscapeChar.
        /// </summary>
        internal ProtocolParser()
          : this((byte)97)
        {
        }

        /// <summary>
        /// Holds the four baud rate bytes until the last one arrives; it is reused for every baud
        /// rate sequence.
        /// </summary>
        private byte[] m_baudRateBytes = new byte[4];
        private bool m_captureTraffic = true;

        internal ProtocolParser(byte escapeChar)
        {
            EscapeChar = escapeChar;
            // Starts in Data state with index 0, so the first byte is treated as data unless it
            // equals the escape.
            Reset();
        }

        private void OnDataByte(byte dataByte)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a call through null.
            EventHandler<DataByteEventArgs> handler = DataByteReceived;
            if (handler == null)
                return;
            handler(this, new DataByteEventArgs(dataByte));
        }

        internal byte EscapeChar
        {
            get
            {
                return m_escapeChar;
            }
            private set
            {
                m_escapeChar = value;
            }
        }

        internal ParserState State
        {
            get
            {
                return m_state;
            }
            private set
            {
                m_state = value;
            }
        }

        public byte SignalState
        {
            get
            {
                return m_signalState;
            }
            private set
            {
                // The trace runs before the field changes, so the getter still returns the old
                // value during it.
                OnSignalStateChanging(value);
                m_signalState = value;
            }
        }

        private void OnSignalStateChanging(byte newValue)
        {
            WriteTrace(A.ResourceStrings.ReadString(7526), newValue);
        }

        public byte SignalMask
        {
            get
            {
                return m_signalMask;
            }
            // Unlike the other decoded line properties, this setter is public; it traces the same
            // way.
            set
            {
                OnSignalMaskChanging(value);
                m_signalMask = value;
            }
        }

        private void OnSignalMaskChanging(
          byte newValue)
        {
            WriteTrace(
              A.ResourceStrings.ReadString(7555), 
              newValue);
        }

        public byte LineState
        {
            get
            {
                return m_lineState;
            }
            private set
            {
                OnLineStateChanging(value);
                m_lineState = value;
            }
        }

        private void OnLineStateChanging(
          byte newValue)
        {
            WriteTrace(
              A.ResourceStrings.ReadString(7594), 
              newValue);
        }

        public int BaudRate
        {
            get
            {
                return m_baudRate;
            }
            private set
            {
                // OnBaudRateChanging runs before assignment, so its comparison and any
                // BaudRateChanging handler still see the old rate.
                OnBaudRateChanging(value);
                m_baudRate = value;
            }
        }

        private void OnBaudRateChanging(
          int newValue)
        {
            // Only a rate that differs from the current one is traced and announced; since
            // m_baudRate starts at 0, the first nonzero rate decoded raises the event.
            if (newValue == BaudRate)
                return;
            WriteTrace(
              A.ResourceStrings.ReadString(7623), 
              newValue);
            EventHandler<MIPCommon.RS232.BaudRateChangingEventArgs> handler = BaudRateChanging;
            if (handler == null)
                return;
            handler(this, new MIPCommon.RS232.BaudRateChangingEventArgs(newValue));
        }

        public byte DataBits
        {
            get
            {
                return m_dataBits;
            }
            private set
            {
                OnDataBitsChanging(value);
                m_dataBits = value;
            }
        }

        private void OnDataBitsChanging(
          byte newValue)
        {
            WriteTrace(
              A.ResourceStrings.ReadString(7652),
              newValue);
        }

        public MIPCommon.RS232.Parity Parity
        {
            get
            {
                return m_parity;
            }
            private set
            {
                OnParityChanging(value);
                m_parity = value;
            }
        }

        private void OnParityChanging(
          MIPCommon.RS232.Parity newValue)
        {
            WriteTrace(
              A.ResourceStrings.ReadString(7681),
              newValue.ToString());
        }

        public MIPCommon.RS232.StopBits StopBits
        {
            get
            {
                return m_stopBits;
            }
            private set
            {
                OnStopBitsChanging(value);
                m_stopBits = value;
            }
        }

        private void OnStopBitsChanging(
          MIPCommon.RS232.StopBits newValue)
        {
            WriteTrace(
              A.ResourceStrings.ReadString(7706), 
              newValue.ToString());
        }

        /// <summary>
        /// Ends any control sequence by returning to Data and index 0; m_command keeps its old
        /// value, which is only read after the next escape sets it again.
        /// </summary>
        private void Reset()
        {
            State = ParserState.Data;
            m_controlIndex = 0;
        }

        internal void Parse(byte[] data, int count)
        {
            // Only the first count bytes are read; a count above data.Length reads the whole
            // array.
            using (IEnumerator<byte> enumerator = data.Take<byte>(count).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    byte b = enumerator.Current;
                    switch (State)
                    {
                        case ParserState.Data:
                            if (b == EscapeChar)
                            {
                                State = ParserState.Escaping;
                                continue;
                            }
                            OnDataByte(b);
                            continue;
                        // The command byte falls through to the command switch below with
                        // m_controlIndex still 0, so each helper consumes the command byte as its
                        // first step.
                        case ParserState.Escaping:
                            m_command = b;
                            State = ParserState.Control;
                            break;
                        // Each later byte of a sequence also reaches the command switch, which
                        // routes it by the stored m_command.
                        case ParserState.Control:
                            break;
                        // Handles any State value outside the three named ones: it traces the
                        // state, resets, then treats the byte as in Data state.
                        default:
                            WriteTrace(A.ResourceStrings.ReadString(7800), State.ToString());
                            Reset();
                            if (b == EscapeChar)
                            {
                                State = ParserState.Escaping;
                                continue;
                            }
                            OnDataByte(b);
                            continue;
                    }
                    // Example with escape E: the bytes E, 3, 5 move Data to Escaping on E; 3 is
                    // stored and ParseLineState moves the index from 0 to 1; 5 sets LineState to 5
                    // and resets.
                    switch (m_command)
                    {
                        // An escape followed by 0 yields the escape value as a data byte and ends
                        // the sequence.
                        case 0:
                            OnDataByte(EscapeChar);
                            Reset();
                            break;
                        case 1:
                            ParseSignalStateAndMask(b);
                            break;
                        case 2:
                            ParseSignalState(b);
                            break;
                        case 3:
                            ParseLineState(b);
                            break;
                        case 16:
                            ParseBaudRate(b);
                            break;
                        case 17:
                            ParseLineSettings(b);
                            break;
                        // An unknown command is traced with its byte and index and the sequence is
                        // dropped, so the next byte is read as data.
                        default:
                            WriteTrace(A.ResourceStrings.ReadString(7735), b, m_controlIndex);
                            Reset();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sequence layout is command, data bits, parity, stop bits. Parity and stop bits are cast
        /// straight from the byte, so a value with no named enum member is stored as that number.
        /// </summary>
        private void ParseLineSettings(byte dataByte)
        {
            if (m_controlIndex == 0)
            {
                ++m_controlIndex;
            }
            else if (m_controlIndex == 1)
            {
                DataBits = dataByte;
                ++m_controlIndex;
            }
            else if (m_controlIndex == 2)
            {
                Parity = (MIPCommon.RS232.Parity)dataByte;
                ++m_controlIndex;
            }
            else if (m_controlIndex == 3)
            {
                StopBits = (MIPCommon.RS232.StopBits)dataByte;
                Reset();
            }
            else
            {
                // An index past the end of the sequence is traced and the parser resets; the other
                // helpers end the same way.
                WriteTrace(A.ResourceStrings.ReadString(7823),
                    m_controlIndex);
                Reset();
            }
        }

        /// <summary>
        /// Sequence layout is command, then four bytes forming an Int32 in BitConverter's platform
        /// byte order. On a little-endian machine the bytes 0x80, 0x25, 0x00, 0x00 give 0x2580,
        /// which is 9600.
        /// </summary>
        private void ParseBaudRate(byte dataByte)
        {
            if (m_controlIndex == 0)
            {
                ++m_controlIndex;
            }
            else if (m_controlIndex >= 1 && m_controlIndex < 5)
            {
                m_baudRateBytes[m_controlIndex - 1] = dataByte;
                // Indexes 1 to 3 store their byte and wait; index 4 stores the last byte in slot 3
                // and decodes the rate.
                if (m_controlIndex < 4)
                {
                    ++m_controlIndex;
                    return;
                }
                BaudRate = BitConverter.ToInt32(m_baudRateBytes, 0);
                Reset();
            }
            else
            {
                WriteTrace(A.ResourceStrings.ReadString(7884),
                    m_controlIndex);
                Reset();
            }
        }

        /// <summary>
        /// Sequence layout is the command, then one byte that becomes LineState.
        /// </summary>
        private void ParseLineState(byte dataByte)
        {
            if (m_controlIndex == 0)
            {
                ++m_controlIndex;
            }
            else if (m_controlIndex == 1)
            {
                LineState = dataByte;
                Reset();
            }
            else
            {
                WriteTrace(A.ResourceStrings.ReadString(7949),
                    m_controlIndex);
                Reset();
            }
        }

        /// <summary>
        /// Same two-byte layout as ParseLineState, but the byte becomes SignalState.
        /// </summary>
        private void ParseSignalState(byte dataByte)
        {
            if (m_controlIndex == 0)
            {
                ++m_controlIndex;
            }
            else if (m_controlIndex == 1)
            {
                SignalState = dataByte;
                Reset();
            }
            else
            {
                WriteTrace(A.ResourceStrings.ReadString(8014),
                    m_controlIndex);
                Reset();
            }
        }

        /// <summary>
        /// Sequence layout is command, signal state, signal mask; SignalState is set before the
        /// mask byte is read.
        /// </summary>
        private void ParseSignalStateAndMask(byte dataByte)
        {
            if (m_controlIndex == 0)
            {
                ++m_controlIndex;
            }
            else if (m_controlIndex == 1)
            {
                SignalState = dataByte;
                ++m_controlIndex;
            }
            else if (m_controlIndex == 2)
            {
                SignalMask = dataByte;
                Reset();
            }
            else
            {
                WriteTrace(A.ResourceStrings.ReadString(8097),
                    m_controlIndex);
                Reset();
            }
        }

        /// <summary>
        /// Writes to System.Diagnostics.Trace only while m_captureTraffic is set; string.Format
        /// throws if the format refers to more arguments than are given.
        /// </summary>
        private void WriteTrace(
          string
          format,
          params object
          [] args)
        {
            if (!m_captureTraffic)
                return;
            System.Diagnostics.Trace.WriteLine(string.Format(format,
                args));
        }

        /// <summary>
        /// In Data, bytes pass through; in Escaping, the parser waits for the command byte; in
        /// Control, bytes go to that command's helper.
        /// </summary>
        internal enum ParserState
        {
            Data,
            Escaping,
            Control,
        }
    }

    /// <summary>
    /// Carries one decoded data byte to DataByteReceived handlers; the value is fixed at
    /// construction.
    /// </summary>
    internal class DataByteEventArgs : EventArgs
    {
        private byte m_dataByte;

        internal DataByteEventArgs(
          byte dataByte)
        {
            DataByte = dataByte;
        }

        internal byte DataByte
        {
            get
            {
                return m_dataByte;
            }
            private set
            {
                m_dataByte = value;
            }
        }
    }
}
