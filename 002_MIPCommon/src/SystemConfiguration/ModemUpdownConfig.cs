/*
 * Derives half-duplex idle time from the serial port's baud rate.
 */
using System;
using IR.Util;

namespace MIPCommon.SystemConfiguration
{
	[Serializable]
	public class ModemUpdownConfig
	{
		public ModemUpdownConfig()
		{
			this.SerialPortConfig = new SerialSettings();
		}
		public SerialSettings SerialPortConfig { get; set; }
		public double GetHalfDuplexIdleMS(int nChars)
		{
			// At 9600 baud and 10 characters: 10/9600 × 10 × 1000 ≈ 10.4 ms.
			return (10f / SerialPortConfig.BaudRate) * nChars * 1000f;//convert to milliseconds
		}

		public static ModemUpdownConfig CreateDefaultConfig()
		{
			return new ModemUpdownConfig();
		}
	}
}
