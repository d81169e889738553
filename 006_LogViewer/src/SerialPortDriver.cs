using System;
using System.IO.Ports;
using IR.Util;

namespace LogViewer
{
    /// <summary>
    /// A local serial port (8 data bits, no parity, one stop bit) read and written in blocks.
    /// While not monitoring it reads nothing and writes nothing.
    /// </summary>
    public class SerialPortDriver
    {
        private SerialPort m_port;

        public void StartMonitoring(SerialSettings config)
        {
            m_port = new SerialPort(config.PortName, config.BaudRate, Parity.None, 8, StopBits.One);
            m_port.Open();
        }

        public void StopMonitoring()
        {
            if (m_port != null)
            {
                m_port.Close();
            }
        }

        private bool IsOpen { get { return m_port != null && m_port.IsOpen; } }

        public int BytesToRead { get { return IsOpen ? m_port.BytesToRead : 0; } }

        public bool CTS { get { return IsOpen && m_port.CtsHolding; } }

        public bool DSR { get { return IsOpen && m_port.DsrHolding; } }

        /// <summary>
        /// Up to count bytes that have already arrived, or null when none have.
        /// </summary>
        public byte[] Read(int count)
        {
            int available = Math.Min(count, BytesToRead);
            if (available == 0)
            {
                return null;
            }
            byte[] data = new byte[available];
            Array.Resize(ref data, m_port.Read(data, 0, available));
            return data;
        }

        /// <summary>
        /// Nothing is written for null or an empty block.
        /// </summary>
        public void Write(byte[] data)
        {
            if (IsOpen && data != null && data.Length > 0)
            {
                m_port.Write(data, 0, data.Length);
            }
        }
    }
}
