using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLAVO.FlatFileLogging.Query
{
	/// <summary>
	/// Parameters for defining the scope of log records that should be provided for a log file search.
	/// </summary>
	[Serializable]
	public class LogQueryParams
	{
		/// <summary>
		/// Defaults to show all severity levels, all timestamps from beginning of time to end of time
		/// </summary>
		public LogQueryParams()
		{
			//Initialize them to allow every possible value by default, so that any range has to be narrowed,
			// and the client doesn't need to initialize them with all values in the enums, which would be inconvenient
			UtcFrom = DateTime.MinValue; UtcTo = DateTime.MaxValue;
			// An empty device list is the default; whether empty means every device or none
			// depends on how the filter reads it.
			DeviceFilter = new List<Guid>();
			// Every severity value starts selected, so a caller narrows the list by removing
			// entries rather than adding them all.
			SeverityFilter = Enum.GetValues(typeof(ELogLevel)).Cast<ELogLevel>().ToList();
			// Every direction starts selected, so a caller can narrow the list without first
			// naming every value.
			DirectionFilter = Enum.GetValues(typeof(EDirection)).Cast<EDirection>().ToList();
			// Every reporting format starts selected, so an unchanged query still returns records
			// of all formats.
			ReportingFormatFilter = Enum.GetValues(typeof(EReportingFormat)).Cast<EReportingFormat>().ToList();
			// Records marked hidden from the UI stay out of results unless a caller sets this to
			// true.
			ShowHiddenFromUI = false;
		}

		#region Filters
		/// <summary>
		/// Return only Records within this date range.
		/// </summary>
		public DateTime UtcFrom { get; set; }
		/// <summary>
		/// Return only Records within this date range.
		/// </summary>
		public DateTime UtcTo { get; set; }
		/// <summary>
		/// Return Records where the message and parameters contain this string.
		/// </summary>
		public String MessageFilter { get; set; }
		/// <summary>
		/// Return Records where the Source field contains this string.
		/// </summary>
		public String SourceFilter { get; set; }
		/// <summary>
		/// Return Records where the Category string contains this string.
		/// </summary>
		public String CategoryFilter { get; set; }
		/// <summary>
		/// Return Records where the ClientCode string contains this string.
		/// </summary>
		public String ClientCodeFilter { get; set; }
		/// <summary>
		/// Return Records where the ProtocolData field contains this string.
		/// </summary>
		public String ProtocolDataFilter { get; set; }
		/// <summary>
		/// Return Records where the RawData contains this string.
		/// </summary>
		public String RawDataFilter { get; set; }
		/// <summary>
		/// Return Records where the RemoteEndPoint contains this string.
		/// </summary>
		public String RemoteEndPointFilter { get; set; }
		/// <summary>
		/// Return Records where the ReceiverID  contains this string.
		/// </summary>
		public String ReceiverIDFilter { get; set; }
		/// <summary>
		/// Return Records where the Path contains this string. See Device.PathProperty
		/// </summary>
		public string PathFilter { get; set; }
		/// <summary>
		/// Return records only where Severity level is among this list.
		/// </summary>
		public List<ELogLevel> SeverityFilter { get; set; }
		/// <summary>
		/// Return only records where DirectionFilter is among this list.
		/// </summary>
		public List<EDirection> DirectionFilter { get; set; }
		/// <summary>
		/// Return only records where ReportingFormatFilter is among this list.
		/// </summary>
		public List<EReportingFormat> ReportingFormatFilter { get; set; }
		/// <summary>
		/// Return only Records that were logged by devices with these GUIDs
		/// </summary>
		public List<Guid> DeviceFilter { get; set; }
		/// <summary>
		/// Records that have "ShowInUI=False" will be only included and returned if this is True.
		/// </summary>
		public bool ShowHiddenFromUI { get; set; }
		#endregion
	}	
}
