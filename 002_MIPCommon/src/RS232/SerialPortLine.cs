/*
 * Turns a raw serial byte stream into ASCII text lines, and sends strings followed by a configured
 * terminator. Bytes arriving through the base class's OnRxBuffer are copied into a fixed-size line
 * buffer. Each receive terminator, or a full buffer, flushes it first as raw bytes to
 * OnBufferTerminated and then as a string to OnReceivedLine, both meant for subclasses to
 * override. The buffer and its fill length persist between calls, so one line may span several
 * reads.
 */
using System;

namespace MIPCommon.RS232
{
    public class SerialPortException : System.ApplicationException
    {
        public SerialPortException(string desc) : base(desc)
        {
        }

        public SerialPortException(Exception e) : base(e.Message)
        {
        }
    }

    public abstract class SerialPortLine : SerialPort
    {
        /// <summary>
        ///     Internal line buffer
        /// </summary>
        private byte[] m_rxLineBuffer;

        private int m_rxLineBufferLength;
        private SerialLineSettings m_settings = new SerialLineSettings();

        public SerialPortLine(SerialLineSettings settings) : base(settings)
        {
            m_settings = settings;
            // The buffer size is taken once from the settings here, so later changes to
            // rxBufferSize do not resize it.
            m_rxLineBuffer = new byte[m_settings.rxBufferSize];
        }

        public ASCII NewLine
        {
            // Writes into the settings object shared with the base class, so a new terminator
            // applies to the bytes that follow.
            get => m_settings.rxTerminator;
            set => m_settings.rxTerminator = value;
        }

        /// <summary>
        ///     Send/write/transmit data to device
        /// </summary>
        /// <param name="toSend">Null terminating string to send</param>
        public void Send(string toSend)
        {
            // The size is the text's ASCII byte count plus the terminator length. For example,
            // "AB" with a two-character terminator gives 4 bytes: text at 0–1 and terminator at
            // 2–3.
            var nSizeBuffer = (uint)System.Text.Encoding.ASCII.GetByteCount(toSend);
            if (m_settings.txTerminator != null) nSizeBuffer += (uint)m_settings.txTerminator.Length;
            var buffer = new byte[nSizeBuffer];
            var iBuff = System.Text.Encoding.ASCII.GetBytes(toSend, 0, toSend.Length, buffer, 0);
            foreach (var aByte in m_settings.txTerminator) buffer[iBuff++] = (byte)aByte;
            Send(buffer);
        }

        /// <summary>
        ///     RX Buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="length"></param>
        protected override void OnRxBuffer(byte[] buffer, int length)
        {
            var iBuff = 0;
            // Only min(buffer.Length, length) bytes are read, so a length larger than the array is
            // clipped.
            while (iBuff < Math.Min(buffer.Length, length))
            {
                var received = buffer[iBuff];
                // The byte is stored before the terminator test, so the terminator is part of the
                // reported line.
                m_rxLineBuffer[m_rxLineBufferLength++] = received;
                if (received == (byte)m_settings.rxTerminator)
                    OnReceivedLine();
                else if (m_rxLineBufferLength >= m_rxLineBuffer.Length) OnReceivedLine();

                iBuff++;
            }
        }

        private void OnReceivedLine()
        {
            OnBufferTerminated(m_rxLineBuffer, m_rxLineBufferLength);
            var completeLine = System.Text.Encoding.ASCII.GetString(m_rxLineBuffer, 0, m_rxLineBufferLength);
            // The length is reset before the string handler runs, so the buffer is empty for the
            // next incoming bytes.
            m_rxLineBufferLength = 0;
            OnReceivedLine(completeLine);
        }

        protected virtual void OnBufferTerminated(byte[] buffer, int length)
        {
        }

        protected virtual void OnReceivedLine(string strLine)
        {
        }
    }


    public class SerialLineSettings : SerialPortSettings
    {
        public ASCII rxTerminator = ASCII.CR;
        public ASCII[] rxFilter = new ASCII[0];
        public int transactTimeout = 500;
        public ASCII[] txTerminator = new ASCII[0];
    }
}
