/*
 * Reads log files from a root folder laid out as client, prefix and date directories, decodes each
 * file as UTF-16 lines and parses the lines into log records. GetFilesByPrefix_CurrentThread
 * narrows the tree by client code, severity prefix, date and hourly time slot, and yields one lazy
 * group of files per date. GetLogEnum_CurrentThread streams entries from those paths through
 * ReadFileEntries and ReadLines. TryGetTimeRange, FilterRecords and BuildIndex consume that
 * pipeline, and the directory listing and file reading happen only as results are iterated. Files
 * that throw while being read yield no entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IXLAVO.FlatFileLogging.Index;
using Internal;

namespace IXLAVO.FlatFileLogging.Query
{
	public class Lumberjack
	{
		//---------------------------------- F I E L D S -----------------------------------------------------------------------------------
		private const int c_MaxQueries = 10000;

		/// <summary>
		/// Child directory names are cut from full paths by removing this length plus one
		/// separator, so the value should not end with a separator.
		/// </summary>
		private string c_LogFolder = string.Empty;

		//---------------------------------- P R O P E R T I E S -----------------------------------------------------------------------------------

		//---------------------------------- C O N S T R U C T O R S -----------------------------------------------------------------------------------
		public Lumberjack( string logFolder )
		{
			c_LogFolder = logFolder;
		}

		//---------------------------------- M E T H O D S -----------------------------------------------------------------------------------
		internal bool TryGetTimeRange( ELogLevel level, out DateTime a_minUTCTime, out DateTime a_maxUTCTime )
		{
			List<LogFileInfo> files = new List<LogFileInfo>();
			// Only this level is enabled, so only files whose prefix maps from it are found.
			LogFilterImpl filter = new LogFilterImpl( new LogQueryParams()
			{
				SeverityFilter = new List<ELogLevel>(){ level }
			} );
			// Flattening keeps the ascending date-then-time order that the non-forward query
			// produces.
			files = GetFilesByPrefix_CurrentThread( filter ).SelectMany( x => x ).ToList();

			// An empty result is reported as the inverted range MaxValue..MinValue.
			if( files.Count == 0 )
			{
				a_minUTCTime = DateTime.MaxValue;
				a_maxUTCTime = DateTime.MinValue;
				return false;
			}

			// Records are not passed through ShouldHide here, so the range covers every record in
			// the matching files. The minimum is the first record of the earliest file, taken
			// without comparing times.
			var toEnum = GetLogEnum_CurrentThread(
				files.Select( x => x.FilePath ) ).
				Select( x => x.TheLog );

			if( !toEnum.Any() )
			{
				a_minUTCTime = DateTime.MaxValue;
				a_maxUTCTime = DateTime.MinValue;
				return false;
			}

			LogRecord log = toEnum.First();
			a_minUTCTime = log.UtcTime;

			//Each log file has a specific, well-defined name and lives in a directory named for its
			//client, prefix and date.  With well-known file paths, we can assume a specific timeframe
			//and query to see if any matches exist, without enumerating the entire contents of the database.

			//The query starts with the file that has the LATEST timestamp, and works backward
			while( files.Count > 0 )
			{
				// All remaining files that share the latest slot time, across clients, are taken
				// together and removed. If they hold no records, the next older slot is tried. For
				// example, with slots at 10:00 and 11:00 and empty 11:00 files, the maximum comes
				// from the 10:00 files.
				var filesClosest = files.OrderByDescending( x => x.Time ).GroupBy( x => x.Time ).First().ToList();
				filesClosest.ForEach( x => files.Remove( x ) );

				toEnum = GetLogEnum_CurrentThread(
					filesClosest.Select( x => x.FilePath ) ).Select( x => x.TheLog );

				if( toEnum.Any() )
				{
					// The maximum is the last record of the last file in that slot group.
					log = toEnum.Last();
					a_maxUTCTime = log.UtcTime;
					return true;
				}
			}

			a_maxUTCTime = DateTime.MinValue;
			return false;
		}

		/// <summary>
		/// Lazy: files are read only when the result is enumerated. Records come in ascending date
		/// and time order, and records hidden by the filter are dropped.
		/// </summary>
		internal IEnumerable<LogRecord> FilterRecords( LogFilterImpl filter )
		{
			IEnumerable<LogFileInfo> files = new List<LogFileInfo>();
			files = GetFilesByPrefix_CurrentThread( filter ).SelectMany( x => x );

			var otherFiles = files
				.Select( x => x.FilePath );

			IEnumerable<LogRecord> toRet =
				GetLogEnum_CurrentThread(
					otherFiles ).
					Select( x => x.TheLog ).
					Where( x => !filter.ShouldHide( x ) );

			return toRet;
		}

		internal LogQueryIndex BuildIndex( LogFilterImpl filter )
		{
			//Watch for early end!
			IEnumerable<IEnumerable<LogFileInfo>> files = GetFilesByPrefix_CurrentThread( filter, true );
			LogIndexBuilder toRet = new LogIndexBuilder();
			foreach( var groupOfFiles in files )
			{
				// Groups arrive newest date first, and within a group newest slot first. Each
				// group's entries are read across all of its files.
				foreach( var entry in GetLogEnum_CurrentThread( groupOfFiles.Select( f => f.FilePath ) ).Where( e => !filter.ShouldHide( e.TheLog ) ) )
				{
					toRet.AddRecord( entry );
					// The check runs after adding, so the builder holds c_MaxQueries + 1 records
					// when it is marked. The break leaves only this group's entry loop.
					if( toRet.TotalRecords > c_MaxQueries )
					{
						toRet.MarkMaxReached();
						break;
					}
				}
			}

			return toRet.BuildIndex();
		}

		//---------------------------------- P R I V A T E -----------------------------------------------------------------------------------
		internal static List<LineInfo> ReadLines(
			BinaryReader reader,
			long fileByteOffset,
			long byteCount
			)
		{
			List<LineInfo> fileLines = new List<LineInfo>();
			// Any stream over int.MaxValue bytes throws IOException before any text is read.
			reader.BaseStream.Seek( fileByteOffset, SeekOrigin.Begin );
			if( reader.BaseStream.Length > int.MaxValue )
			{
				throw new IOException( "File is too large for IO" );
			}

			// With an offset above zero and a byteCount of long.MaxValue, the sum wraps negative
			// and is clamped. For example, 10 + long.MaxValue becomes long.MaxValue.
			long readEnd = fileByteOffset + byteCount;
			if( readEnd < 0 )
			{
				readEnd = long.MaxValue;
			}

			// At the file start, two bytes are skipped only if they equal
			// FlatFileLogWriter.Utf16Bom; otherwise the reader rewinds so those bytes are read as
			// text.
			if( fileByteOffset == 0 )
			{
				byte[] bom = new byte[2];
				reader.BaseStream.Read( bom, 0, 2 );

				//Can't actually determine before or after the bom read how long it was....so just make assumptions
				if( !bom.SequenceEqual( FlatFileLogWriter.Utf16Bom ) )
				{
					reader.BaseStream.Seek( fileByteOffset, SeekOrigin.Begin );
				}
			}

			StringBuilder line = new StringBuilder();
			long lineStart = reader.BaseStream.Position;
			int ch = -1;
			// The limit is tested against the current line's start, so a line that begins before
			// readEnd is read to its end. Trailing text with no '\n' is never added.
			while( ( ch = reader.Read() ) > -1 && lineStart < readEnd )
			{
				// CR is left out of the text but still counted in ByteCount, because the count is
				// taken from stream positions.
				if( ch == '\r' )
				{
					continue;
				}

				if( ch == '\n' )
				{
					// ByteOffset is the line's start, and ByteCount runs through the '\n'. For
					// example, "ab\r\n" in UTF-16 gives 8 bytes.
					fileLines.Add( new LineInfo()
					{
						ByteCount = (int)( reader.BaseStream.Position - lineStart ),
						ByteOffset = lineStart,
						Text = line.ToString(),
					} );
					lineStart = reader.BaseStream.Position;
					line.Clear();
				}
				else
				{
					line.Append( (char)ch );
				}
			}

			return fileLines;
		}

		internal static List<LineInfo> ReadLines(
			StreamReader sr,
			long fileByteOffset
			)
		{
			List<LineInfo> fileLines = new List<LineInfo>();
			sr.BaseStream.Seek( fileByteOffset, SeekOrigin.Begin );
			if( sr.BaseStream.Length > int.MaxValue )
			{
				throw new IOException( "File is too large for IO" );
			}

			if( fileByteOffset == 0 )
			{
				byte[] bom = new byte[2];
				sr.BaseStream.Read( bom, 0, 2 );

				//Can't actually determine before or after the bom read how long it was....so just make assumptions
				if( !bom.SequenceEqual( FlatFileLogWriter.Utf16Bom ) )
				{
					sr.BaseStream.Seek( fileByteOffset, SeekOrigin.Begin );
				}
			}

			string s = null;
			long seekWhere = sr.BaseStream.Position;
			// For example, "\r\n" in UTF-16 is 4 bytes. Every line is assumed to end with
			// Environment.NewLine.
			int lineSeparatorByteCount = sr.CurrentEncoding.GetByteCount( Environment.NewLine );
			do
			{
				s = sr.ReadLine();
				// Empty lines only advance the running offset and are not recorded.
				if( s == string.Empty )
				{
					seekWhere += lineSeparatorByteCount;
				}
				else if( s != null )
				{
					int bytesForLine = sr.CurrentEncoding.GetByteCount( s );

					// The offset is advanced before the LineInfo is built, so ByteOffset here is
					// the position after the line and its separator, and ByteCount excludes the
					// separator. For example, "ab" after a BOM gives 2 + 4 + 4 = 10.
					seekWhere += bytesForLine + lineSeparatorByteCount;

					fileLines.Add( new LineInfo()
					{
						Text = s,
						ByteOffset = seekWhere,
						ByteCount = bytesForLine,
					} );
				}

			} while( s != null );

			return fileLines;
		}

		/// <summary>
		/// Walks root/client/prefix/date directories. Prefixes are the distinct file prefixes of
		/// the severities whose flag is true.
		/// </summary>
		private IEnumerable<IEnumerable<LogFileInfo>> GetFilesByPrefix_CurrentThread( LogFilterImpl filter, bool sortForward = false )
		{
			//Define a directory filter
			IEnumerable<string> prefixes = filter.SeverityFilter.
				Where( x => x.Value ).
				Select( x => x.Key ).
				Select( x => FlatFileLogWriter.GetFilePrefix( x ) ).
				Distinct().
				Select( x => x.ToString() );

			var prefixAndPath = Directory.EnumerateDirectories( c_LogFolder ).
				Select( x => new { CC = x.Remove( 0, c_LogFolder.Length + 1 ), Path = x } ).		//+1 for '\\'
				Where( x => !filter.ShouldHideClientCode( x.CC ) ).

				SelectMany( x => Directory.EnumerateDirectories( x.Path ), ( x, y ) => new { x.CC, Path = y, FilePrefix = y.Remove( 0, x.Path.Length + 1 ) } ).		//+1 for '\\'

				Where( x =>
				{
					// The parse is case-sensitive, so a prefix directory name must match the enum
					// name exactly.
					if( !Enum.TryParse<ELogFilePrefix>( x.FilePrefix, false, out ELogFilePrefix filePrefix ) ) return false;
					return filter.SeverityFilter.
						Where( s => s.Value ).
						Any( s => filePrefix == FlatFileLogWriter.GetFilePrefix( s.Key ) );
				} );

			//Define a date filter
			var dateFilter = prefixAndPath.
								SelectMany( x => Directory.EnumerateDirectories( x.Path ), ( x, y ) => new { x.CC, Path = y, Date = y.Remove( 0, x.Path.Length + 1 ) } ).		//+1 for '\\'
								Select( x =>
								{
									DateTime date;
									DateTime? dateNullable = null;
									// Date directory names not in yyyy_MM_dd form become null and
									// are dropped. The kept range includes both the UtcFrom and
									// UtcTo calendar dates. Grouping merges one date across all
									// clients and prefixes.
									if( DateTime.TryParseExact( x.Date, "yyyy_MM_dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out date ) ) dateNullable = date;
									return new { x.CC, x.Path, Date = dateNullable };
								} ).
								Where( x => x.Date.HasValue && x.Date.Value.Date <= filter.UtcTo.Date && x.Date.Value.Date >= filter.UtcFrom.Date ).
								GroupBy( x => x.Date );

			//For a forward query, the latest dates come first
			if( sortForward ) dateFilter = dateFilter.OrderByDescending( x => x.Key );
			else dateFilter = dateFilter.OrderBy( x => x.Key );

			foreach( var dateGroup in dateFilter )
			{
				// Per date group, the files matching prefix + "*.log" for each enabled prefix are
				// listed. Create returns null for names its pattern rejects. Files are kept only
				// if their hour slot overlaps the query range.
				IEnumerable<LogFileInfo> logFiles = dateGroup.
					SelectMany( grp => prefixes.SelectMany(
						prefix => Directory.EnumerateFiles( grp.Path, prefix + "*.log" ),
						( prefix, fName ) => LogFileInfo.Create( grp.Path, grp.CC, fName, prefix ) ) ).
					Where( x => x != null ).
					Where( x => x.TimeSlotIntersects( filter.UtcFrom, filter.UtcTo ) );

				if( sortForward ) logFiles = logFiles.OrderByDescending( y => y.Time );
				else logFiles = logFiles.OrderBy( y => y.Time );

				// Each group stays lazy; its directory listings run when the caller iterates it.
				yield return logFiles;
			}
		}

		/// <summary>
		/// Concatenates entries from the paths in the given order, reading each file from offset 0.
		/// </summary>
		private IEnumerable<LogEntry> GetLogEnum_CurrentThread( IEnumerable<string> a_files )
		{
			foreach( var x in a_files )
			{
				foreach( LogEntry entry in ReadFileEntries( x, 0 ) )
				{
					yield return entry;
				}
			}
		}

		/// <summary>
		/// The whole file is read into memory and closed before any entry is yielded.
		/// FileShare.ReadWrite allows writers to keep the file open. Any exception, including the
		/// size check in ReadLines, makes the file yield nothing.
		/// </summary>
		private static IEnumerable<LogEntry> ReadFileEntries( string filePath, long fileByteOffset )
		{
			List<LineInfo> fileLines = null;
			try
			{
				using( FileStream fs = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
				using( BufferedStream bs = new BufferedStream( fs ) )
				using( BinaryReader sr = new BinaryReader( bs, Encoding.Unicode ) )
				{
					fileLines = ReadLines( sr, fileByteOffset, long.MaxValue );
				}
			}
			catch( System.Exception )
			{
				//Nom nom nom on IO exceptions because we are sharing files.
				fileLines = null;
			}

			if( fileLines == null )
			{
				yield break;
			}

			foreach( LineInfo fileLine in fileLines )
			{
				yield return new LogEntry( filePath, fileLine );
			}
		}

		//---------------------------------- N E S T E D   T Y P E S -----------------------------------------------------------------------------------
		internal class LogEntry
		{
			/// <summary>
			/// Pairs a line's location with the record LogRecord.Parse builds from its text.
			/// </summary>
			public LogEntry( string filePath, LineInfo line )
			{
				FilePath = filePath;
				ByteOffset = line.ByteOffset;
				ByteCount = line.ByteCount;
				TheLog = LogRecord.Parse( line.Text );
			}

			public string FilePath { get; private set; }
			public long ByteOffset { get; private set; }
			public int ByteCount { get; private set; }
			public LogRecord TheLog { get; private set; }
		}

		private class LogFileInfo
		{
			/// <summary>
			/// The pattern, the group name and the date format used in Create all come from
			/// EmbeddedStrings lookups.
			/// </summary>
			private static readonly string s_FileNamePattern = string.Format( Internal.EmbeddedStrings.ReadPackedString( 4504 ), Internal.EmbeddedStrings.ReadPackedString( 4561 ) );
			private static Regex s_FileNameRegex = new Regex( s_FileNamePattern );

			public string Dir { get; private set; }
			public string ClientCode { get; private set; }
			public string FileName { get; private set; }
			public string FilePath { get; private set; }
			public string FilePrefix { get; private set; }
			public DateTime Time { get; private set; }

			public static LogFileInfo Create( string dir, string clientCode, string filePath, string filePrefix )
			{
				LogFileInfo info = new LogFileInfo();
				info.Dir = dir;
				info.ClientCode = clientCode;
				info.FilePath = filePath;
				info.FilePrefix = filePrefix;
				// Paths from Directory.EnumerateFiles are dir plus separator plus name, so this
				// remainder starts with the separator, and the regex runs on it.
				info.FileName = filePath.Remove( 0, dir.Length );
				Match match = s_FileNameRegex.Match( info.FileName );
				if( !match.Success )
				{
					return null;
				}

				// The slot time comes from a named group parsed with an exact format and treated
				// as UTC.
				info.Time = DateTime.ParseExact(
					match.Groups[Internal.EmbeddedStrings.ReadPackedString( 4495 )].Value,
					Internal.EmbeddedStrings.ReadPackedString( 2107 ),
					System.Globalization.CultureInfo.InvariantCulture,
					System.Globalization.DateTimeStyles.AssumeUniversal ).ToUniversalTime();
				return info;
			}

			internal bool TimeSlotIntersects( DateTime utcFrom, DateTime utcTo )
			{
				// A file covers one hour from Time. For example, Time 10:00 with a range of
				// 10:30–12:00 intersects, but Time 12:00 with an end of 12:00 does not.
				return Time.AddHours( 1d ) >= utcFrom && Time < utcTo;
			}

			/// <summary>
			/// The same severity test as the prefix directory filter, applied to this file's
			/// prefix.
			/// </summary>
			internal bool MatchesSeverity( LogFilterImpl filter )
			{
				ELogFilePrefix filePrefix;
				if( !Enum.TryParse<ELogFilePrefix>( FilePrefix, false, out filePrefix ) )
				{
					return false;
				}

				return filter.SeverityFilter.
					Where( x => x.Value ).
					Any( x => filePrefix == FlatFileLogWriter.GetFilePrefix( x.Key ) );
			}
		}

		/// <summary>
		/// ByteOffset and ByteCount mean different things depending on which ReadLines overload
		/// produced the value.
		/// </summary>
		internal struct LineInfo
		{
			public string Text;
			public long ByteOffset;
			public int ByteCount;
		}
	}
}
