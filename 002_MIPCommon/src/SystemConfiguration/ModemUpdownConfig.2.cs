/*
 * Holds a modem's serial settings and derives, from the baud rate, how long a half-duplex line
 * stays idle for a given character count.
 */
using System;

using IXLAVO.FlatFileLogging;
using IR.Util;



namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class ModemUpdownConfig
    {
        public ModemUpdownConfig()
        {
            SerialPortConfig = new SerialSettings();
        }

        public SerialSettings SerialPortConfig { get; set; }

        public double GetHalfDuplexIdleMS(int nChars)
        {
            // This is 10 bit times per character: at 9600 baud, 96 characters give 10/9600*96*1000
            // = 100 ms.
            return (10f / SerialPortConfig.BaudRate) * nChars * 1000f;
        }

        public static ModemUpdownConfig CreateDefaultConfig()
        {
            return new ModemUpdownConfig();
        }
    }
}
