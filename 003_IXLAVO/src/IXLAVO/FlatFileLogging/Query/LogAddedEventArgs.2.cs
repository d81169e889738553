/*
 * Event data carrying the LogRecord that was added, fixed at construction.
 */
using System;

namespace IXLAVO.FlatFileLogging.Query
{
	[Serializable]
	public class LogAddedEventArgs : EventArgs
	{
		public LogAddedEventArgs( LogRecord record )
		{
			this.Record = record;
		}

		public LogRecord Record
		{
			get;
			private set;
		}
	}
}
