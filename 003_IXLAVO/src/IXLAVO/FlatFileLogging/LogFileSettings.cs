/*
 * Per-prefix log file options, defaulting to enabled, 45 days kept and a 10000 KB size limit;
 * ToString shows the prefix's display name.
 */
using System;
using Internal;

namespace IXLAVO.FlatFileLogging
{
	[Serializable]
	public class LogFileSettings
	{
		public LogFileSettings()
		{
			MaxFileSizeKB = 10000;
			KeepLogForDays = 45;
			Enabled = true;
		}

		[System.ComponentModel.Browsable(false), Obsolete]
		public int MaxFileSizeKB { get; set; }

		[System.ComponentModel.Browsable(false)]
		public ELogFilePrefix LogFilePrefix { get; set; }
		public bool Enabled { get; set; }

		public int KeepLogForDays { get; set; }

		/// <summary>
		/// A shallow copy fully separates the two objects, since every property holds a value type.
		/// </summary>
		public object Clone() { return MemberwiseClone(); }

		public string GetFilePrefixStr() { return LogFilePrefix.ToString(); }
		public override string ToString()
		{
			return EnumTextHelper.GetDisplayNameValue(LogFilePrefix);
		}
	}
}
