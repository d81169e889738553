/*
 * Wraps one LogRecord as serializable event arguments; the record is fixed at construction and
 * read-only afterwards.
 */
using IXLAVO.Util;
using System;
using IXLAVO.Util.Serialization;
using System.Xml.Serialization;

namespace IXLAVO.FlatFileLogging.Query
{
    [Serializable]
	public class LogAddedEventArgs : EventArgs
	{
		public LogAddedEventArgs(LogRecord record)
		{
			Record = record;
		}

		public LogRecord Record { get; private set; }
	}
}
