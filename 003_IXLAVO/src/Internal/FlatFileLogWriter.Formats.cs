namespace Internal
{
	internal partial class FlatFileLogWriter
	{
		/// <summary>
		/// Names the per-day folder; Lumberjack reads these folder names back as dates.
		/// </summary>
		public const string FilenameTimestampFormat = "yyyy_MM_dd";

		/// <summary>
		/// File name from prefix, UTC minute and suffix: "Event 2020-01-31 1405.log".
		/// </summary>
		public const string LogFileFormat = "{0} {1}.{2}";
	}
}
