using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using Internal;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// Settings object whose constructor enables every prefix except None with default retention,
	/// so a fresh instance logs all groups.
	/// </summary>
	[Serializable]
	public class LogSettings
	{
		public LogSettings()
		{
			this.LogFolder = Log.LoggingFolder;
			this.LogFileSuffix = "log";

			this.LogSettignsPerLevel = new Dictionary<ELogFilePrefix, LogFileSettings>();

			// create one setting per level
			foreach (var value in Enum.GetValues(typeof(ELogFilePrefix)).Cast<ELogFilePrefix>().Where(x => x != ELogFilePrefix.None) )
			{
				// Each entry's LogFilePrefix equals its dictionary key; the serialized list relies
				// on that to rebuild the dictionary.
				LogSettignsPerLevel[value] = new LogFileSettings { LogFilePrefix = value };
			}
		}

		// these are the paths and file settings that make sense to override programmatically
		public string LogFolder { get; set; }
		public string LogFileSuffix { get; set; }
		
		// field to support saving settings only
		List<LogFileSettings> logSettingsPerLevel;

		// the log file has a special case in which there are different settings per log file loggin level
		// the underlying dictionary is not serialized
		// you need to override LogSettingsPerLevel_Serialzied and do the conversion
		// in order to hide the correct members in the property grid, use DisplayName instead of Browable(true)
		[DisplayName("Log Settings per Level")]
		public List<LogFileSettings> LogSettingsPerLevel_Serialzied
		{
			// Reading also caches the list in the field, so a later OnDeserializedFromFile sees
			// the current entries.
			get { return logSettingsPerLevel = LogSettignsPerLevel.Select(x => x.Value).ToList();}
			// ToDictionary throws on a duplicate prefix; OnDeserializedFromFile tolerates
			// duplicates instead.
			set { this.logSettingsPerLevel = value; LogSettignsPerLevel = value.ToDictionary(x => x.LogFilePrefix, x => x); }
		}

		public void OnDeserializedFromFile()
		{
			// Duplicate prefixes keep the last entry; if the list was never set this throws on
			// null.
			this.LogSettignsPerLevel = logSettingsPerLevel.GroupBy(x => x.LogFilePrefix).Select(x => x.Last()).ToDictionary(x => x.LogFilePrefix, x => x);
		}

		[XmlIgnore, Browsable(false)] // browse prevents this from being edited
		public Dictionary<ELogFilePrefix, LogFileSettings> LogSettignsPerLevel { get; private set; }
	}
}
