using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Internal;
using IXLAVO.FlatFileLogging.Index;
using IXLAVO.FlatFileLogging.Query;

namespace IXLAVO.FlatFileLogging
{
	/// <summary>
	/// Logging entry point.
	/// </summary>
	public static class Log
	{
		/// <summary>
		/// Set only by Init and cleared only by Shutdown; every record queued through LogEvent goes
		/// here first.
		/// </summary>
		private static AsyncLogDispatcher s_logAppenderThread ;
		/// <summary>
		/// Set only by Init. Shutdown leaves it set, so observers, queries and WriteRecord keep
		/// working after the appender is released.
		/// </summary>
		private static LogObserverHub s_logWorkerThread ;

		/// <summary>
		/// Failures here are only traced, so the type initializer never throws and LogSourceName is
		/// always at least the placeholder.
		/// </summary>
		static Log()
		{
			LogSourceName = "__UNNAMED__" ;

			try
			{
				Process cp = Process.GetCurrentProcess() ;
				if(cp != null)
				{
					// Removes ".vshost" from the process name, so "MyApp.vshost" is logged as
					// "MyApp".
					if(cp.ProcessName != null && cp.ProcessName.Length > 0)
						LogSourceName = cp.ProcessName.Replace( ".vshost", "" ) ;
				}

				// Can return null when the entry point is unmanaged, so the attribute checks are
				// skipped.
				Assembly ea = Assembly.GetEntryAssembly() ;
				if(null != ea)
				{
					// See if the entry assembly has a no-logging tag attached.
					NoLoggingAttribute dontLog = (NoLoggingAttribute)Attribute.GetCustomAttribute( ea , typeof( NoLoggingAttribute ) ) ;
					// The no-logging attribute only skips the LogSourceName attribute below. The
					// process-name source stays, and Init can still be called.
					if( dontLog != null )
						return ;

					// See if the entry assembly has a LogSourceName attribute attached.
					LogSourceNameAttribute lsName = (LogSourceNameAttribute)Attribute.GetCustomAttribute( ea , typeof( LogSourceNameAttribute ) ) ;
					if( lsName != null )
						LogSourceName = lsName.Name ;
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine( $"Exception {ex.GetType()}: {ex.Message}\nStack Trace: {ex.StackTrace}" ) ;
			}
		}

		/// <summary>
		/// Gets or sets the log source name for the calling process.
		/// </summary>
		/// <remarks>
		/// <param>See Also: <see cref="LogSourceNameAttribute"/>.</param>
		/// </remarks>
		public static string LogSourceName { get ; set ; }

		/// <summary>
		/// The default log root, used when LogSettings names no folder of its own.
		/// </summary>
		public static string LoggingFolder { get { return System.IO.Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), "OpenGate", "logs" ) ; } }

		/// <summary>
		/// Initializes the log with the given LogSettings.
		/// </summary>
		/// <param name="settings"> The settings to apply.</param>
		public static void Init( LogSettings settings )
		{
			// Exceptions are traced and swallowed. If the dispatcher constructor fails, both
			// fields stay as they were and later calls throw InvalidOperationException.
			try
			{
				// Spin the appender thread.
				s_logAppenderThread = new AsyncLogDispatcher( settings ) ;
				s_logWorkerThread = new LogObserverHub( settings ) ;

				// Replaces any name set by the static constructor or the LogSourceName attribute,
				// and falls back to "UNKNOWN" when no name resolves.
				LogSourceName = SourceNameResolver.ResolveSourceName( Process.GetCurrentProcess().Id ) ?? "UNKNOWN" ;
			}
			catch (Exception ex)
			{
				Trace.WriteLine( $"Exception {ex.GetType()}: {ex.Message}\nStack Trace: {ex.StackTrace}" ) ;
			}
		}

		/// <summary>
		/// Logs a LogRecord. Used by AsyncLogDispatcher.
		/// </summary>
		/// <remarks>
		/// Do not use outside of <see cref="AsyncLogDispatcher"/>.
		/// Use the <see cref="LogEvent(string, ELogLevel, EDirection, string, string, string, string, string, string, Guid, string)"/>
		/// version of LogEvent to queue log messages.
		/// </remarks>
		/// <param name="r">The log record to append.</param>
		internal static void WriteRecord( LogRecord r )
		{
			// Checks the observer hub, not the appender, because records are handed to the hub for
			// dispatch.
			if( s_logWorkerThread == null )
				throw new InvalidOperationException( "The log has not been initialized." ) ;
			
			s_logWorkerThread.Dispatch( r ) ;
		}

		/// <summary>
		/// Creates a log observer with the given filter parameters.
		/// </summary>
		/// <param name="param">The filter parameters for this observer.</param>
		/// <returns>The created log observer.</returns>
		/// <remarks>
		/// This will merge all queued LogRecords before creating the LogObserver.
		/// </remarks>
		public static LogObserver CreateObserver( LogFilterImpl param ) 
		{
			if(s_logWorkerThread == null)
				throw new InvalidOperationException("The log has not been initialized.");

			return s_logWorkerThread.Subscribe( param );
		}

		/// <summary>
		/// Returns a list of log records conforming to the given log filter.
		/// </summary>
		/// <param name="query">The log filter parameters.</param>
		/// <returns>Returns a list of log records conforming to the given log filter.</returns>
		/// <remarks>
		/// This will merge all queued LogRecords before performing the query.
		/// </remarks>
		public static IEnumerable<LogRecord> PerformSingleQuery( LogFilterImpl query )
		{
			if(s_logWorkerThread == null)
				throw new InvalidOperationException("The log has not been initialized.");

			return s_logWorkerThread.Query( query );
		}

		/// <summary>
		/// Creates a log query index.
		/// </summary>
		/// <param name="query">The query parameters.</param>
		/// <returns>The created query index.</returns>
		/// <remarks>This will merge all queued LogRecords before performing the creation of the index.</remarks>
		public static LogQueryIndex CreateQueryIndex( LogFilterImpl query )
		{
			if(s_logWorkerThread == null)
				throw new InvalidOperationException("The log has not been initialized.");

			return s_logWorkerThread.BuildIndex( query );
		}

		/// <summary>
		/// Gets the date range of the log records on disk.
		/// </summary>
		/// <param name="logType">The ELogLevel to check for.</param>
		/// <param name="first">Will be set to the first recorded event date for the given ELogLevel.</param>
		/// <param name="last">Will be set to the last recorded event date for the given ELogLevel.</param>
		/// <returns>Returns true if both first and last are valid DateTime values.</returns>
		public static bool GetLogDateRange( ELogLevel logType, out DateTime first, out DateTime last )
		{
			if(s_logWorkerThread == null)
				throw new InvalidOperationException("The log has not been initialized.");

			return s_logWorkerThread.TryGetTimeRange( logType, out first, out last );
		}

		/// <summary>
		/// Releases all resources used by the Log.
		/// </summary>
		public static void Shutdown()
		{
			// Calling this more than once does nothing after the first call, and LogEvent throws
			// after it until Init runs again.
			if(s_logAppenderThread == null)
				return;

			s_logAppenderThread.Dispose();
			s_logAppenderThread = null;
		}

		#region Compatability with CWICommon ICWILogger ILogger Implementations
		///<inheritdoc/>
		public static void LogEvent( string clientCode, ELogLevel eventType, EDirection direction, string path,
			string messageStr, string rawMessageData, string protocolData, string remoteEndPoint,
			string receiverID, Guid deviceID, string serialNumber)
		{
			// Uses a null-safe default for every extended field. The local time zone is applied
			// and the record is not hidden from the UI.
			LogEvent( clientCode, serialNumber, eventType, direction, path, messageStr, rawMessageData, protocolData,
				remoteEndPoint, receiverID, deviceID, EReportingFormat.None, EActionNames.None, "", "", "", "", "",
				"", TimeZoneInfo.Local, false ) ;
		}

		/// <inheritdoc cref="LogEvent(string, ELogLevel, EDirection, string, string, string, string, string, string, Guid, string)"/>
		public static void LogEvent( string clientCode, string serialNumber ,ELogLevel eventType, EDirection direction, string path,
			string messageStr, string rawMessageData, string protocolData, string remoteEndPoint,
			string receiverID, Guid deviceID, EReportingFormat reportingFormat, EActionNames actionName,
			string who, string what, string where, string alarmEventName, string eventAreaNum, string eventPointStr,
			TimeZoneInfo localTimeZone, bool bHideFromUI)
		{
			// Throws before the try block, so an uninitialized log is not traced here.
			if(s_logAppenderThread == null)
				throw new InvalidOperationException("The log has not been initialized.");

			try
			{
				// A null, empty or whitespace client code is stored as "none".
				LogRecord rec = new LogRecord(LogSourceName, eventType, messageStr,
					(string.IsNullOrWhiteSpace(clientCode) ? "none" : clientCode), "",
					direction, protocolData, rawMessageData, remoteEndPoint, receiverID, path, deviceID,
					reportingFormat, actionName, who, what, where, alarmEventName, eventAreaNum,
					eventPointStr, localTimeZone, serialNumber, bHideFromUI);

				s_logAppenderThread.Enqueue( rec ) ;
			}
			catch(Exception ex)
			{
				// Traces the failure and rethrows it, so callers still see the exception.
				Trace.WriteLine( $"Exception {ex.Message} when logging message {messageStr} from source {LogSourceName} at level {eventType}" ) ;
				throw ;
			}
		}

		///<inheritdoc/>
		public static void LogException( string clientCode, ELogLevel eventType, EDirection direction,
			string path, string msg, string rawMessageData, string protocolData, string remoteEndPoint,
			string receiverID, Guid deviceID, Exception exc )
		{
			try
			{
				// A null exc throws NullReferenceException here, and that exception is traced and
				// rethrown.
				string str = $"{msg} Exception: {ExceptionMessages(exc)}\nStack Trace: {exc.StackTrace}" ;
					
				// Goes through the short overload, so serial number is "" and every extended field
				// takes its default.
				LogEvent( clientCode, eventType, direction, path, str, rawMessageData, protocolData, remoteEndPoint,
					receiverID, deviceID, "" ) ;
			}
			catch(Exception ex)
			{
				Trace.WriteLine( $"Exception {ex.Message} when logging message {msg} from source {LogSourceName} at level {eventType}" ) ;
				throw ;
			}
		}

		/// <summary>
		/// Joins messages with no separator. An AggregateException contributes only its inner
		/// messages, not its own message.
		/// </summary>
		private static string ExceptionMessages(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			if (ex is AggregateException ae)
				foreach (Exception e in ae.InnerExceptions)
					sb.Append($"{ExceptionMessages(e)}");
			else
				sb.Append(ex.Message);

			if(ex is ReflectionTypeLoadException reEx)
				foreach (Exception e in reEx.LoaderExceptions)
					if (e != null)
						sb.Append($"{ExceptionMessages(e)}");

			// Walks only the first-level InnerException chain. For an AggregateException this
			// repeats the first inner exception's message, which was already added above.
			while( ex.InnerException != null )
			{
				ex = ex.InnerException;
				sb.Append($"{ex.Message}");
			}

			return sb.ToString();
		}
		#endregion
	}
}
