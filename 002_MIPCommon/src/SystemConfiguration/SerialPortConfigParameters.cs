/*
 * Holds serial-port settings, with defaults of COM1, 9600 baud and 8 data bits. It converts them
 * to and from a six-field semicolon-separated string ordered port, baud, data bits, parity, stop
 * bits, handshake, with the three enums written as integers.
 */
using System;
using MIPCommon.RS232;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class SerialPortConfigParameters
    {
        private string m_strPortName = "COM1";
        private int m_nBaudRate = 9600;
        private int m_nDataBits = 8;
        private Parity m_parity;
        private StopBits m_stopBits;
        private Handshake m_handShake;

        public SerialPortConfigParameters()
        { }

        public string PortName
        {
            get { return m_strPortName; }
            set { m_strPortName = value; }
        }

        public int BaudRate
        {
            get { return m_nBaudRate; }
            set { m_nBaudRate = value; }
        }

        public int DataBits
        {
            get { return m_nDataBits; }
            set { m_nDataBits = value; }
        }

        public Parity Parity
        {
            get { return m_parity; }
            set { m_parity = value; }
        }

        public StopBits StopBits
        {
            get { return m_stopBits; }
            set { m_stopBits = value; }
        }

        public Handshake Handshake
        {
            get { return m_handShake; }
            set { m_handShake = value; }
        }

        public override string ToString()
        {
            string strValue;

            // Example: port COM3 at 19200 baud, 8 data bits and all three enums 0 gives
            // "COM3;19200;8;0;0;0". A port name containing ';' would shift every later field when
            // read back.
            strValue = String.Format("{0};{1};{2};{3};{4};{5}", m_strPortName, m_nBaudRate, m_nDataBits, (int)m_parity, (int)m_stopBits, (int)m_handShake);

            return strValue;
        }

        public void FromString(string strValue)
        {
            // A null string throws, and a string with fewer than six fields throws
            // IndexOutOfRangeException; any extra fields are ignored.
            string[] strArray = strValue.Split(';');

            m_strPortName = strArray[0];
            // TryParse results are not checked. A field that fails to parse sets its value to 0
            // instead of keeping the previous one, and the enums then become their 0 value.
            bool success = Int32.TryParse(strArray[1], out m_nBaudRate);
            success = Int32.TryParse(strArray[2], out m_nDataBits);
            Int32 nValue = 0;
            success = Int32.TryParse(strArray[3], out nValue);
            m_parity = (Parity)nValue;
            success = Int32.TryParse(strArray[4], out nValue);
            m_stopBits = (StopBits)nValue;
            success = Int32.TryParse(strArray[5], out nValue);
            m_handShake = (Handshake)nValue;
        }
    }
}
