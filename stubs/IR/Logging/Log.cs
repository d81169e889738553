// Stand-in for the maker's logging library (IR.Logging), which the first commit lacks. It is the one
// implementation behind every name the parts use for it: IXLAVO.Logging and the service's Logger
// hand their calls on to it. Lines go to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace IR.Logging
{
    public enum LogLevel
    {
        ALL = 0,
        DEBUG = 1,
        Debug = DEBUG,
        INFO = 2,
        Info = INFO,
        WARN = 3,
        Warn = WARN,
        Warning = WARN,
        ERROR = 4,
        Error = ERROR,
        ERR = ERROR,
        Exception = 5,
    }

    public static class Log
    {
        /// <summary>Messages below this level are dropped.</summary>
        public static LogLevel Threshold = LogLevel.INFO;

        public static void Write(LogLevel level, string format, params object[] args)
        {
            if (level < Threshold)
                return;
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1,-9} {2}",
                DateTime.Now, level, Format(format, args)));
        }

        public static void WriteException(LogLevel level, Exception ex, string format, params object[] args)
        {
            Write(level, "{0}: {1}", Format(format, args), ex);
        }

        static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
                return format;
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format ?? string.Empty, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(", ", args);
            }
        }
    }

    /// <summary>
    /// Times a block: the message is written when the block ends, with its duration.
    /// </summary>
    public class AutoLog : IDisposable
    {
        readonly Stopwatch m_watch = Stopwatch.StartNew();
        readonly LogLevel m_level;
        string m_message;
        int m_warnAfterMS = int.MaxValue;
        int m_ignoreBelowMS;

        public AutoLog(LogLevel level, string format, params object[] args)
        {
            m_level = level;
            m_message = args == null || args.Length == 0 ? format : string.Format(format, args);
        }

        public void WarningIfLongerThanMS(int ms) { m_warnAfterMS = ms; }

        public void IgnoreIfShorterThanMS(int ms) { m_ignoreBelowMS = ms; }

        public void AppendToMessage(string text) { m_message += text; }

        public void Dispose()
        {
            long elapsed = m_watch.ElapsedMilliseconds;
            if (elapsed < m_ignoreBelowMS)
                return;
            Log.Write(elapsed > m_warnAfterMS ? LogLevel.WARN : m_level, "{0} ({1} ms)", m_message, elapsed);
        }
    }
}
