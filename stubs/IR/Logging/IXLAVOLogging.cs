// Stand-in: the logging library under the name 003 uses, IXLAVO.Logging. Each call is handed on to
// IR.Logging, the one implementation.
using System;

namespace IXLAVO.Logging
{
    public enum LogLevel
    {
        ALL = IR.Logging.LogLevel.ALL,
        DEBUG = IR.Logging.LogLevel.DEBUG,
        Debug = DEBUG,
        INFO = IR.Logging.LogLevel.INFO,
        Info = INFO,
        WARN = IR.Logging.LogLevel.WARN,
        Warn = WARN,
        Warning = WARN,
        ERROR = IR.Logging.LogLevel.ERROR,
        Error = ERROR,
        ERR = ERROR,
        Exception = IR.Logging.LogLevel.Exception,
    }

    public static class Log
    {
        public static void Write(LogLevel level, string format, params object[] args)
        {
            IR.Logging.Log.Write((IR.Logging.LogLevel)level, format, args);
        }

        public static void WriteException(LogLevel level, Exception ex, string format, params object[] args)
        {
            IR.Logging.Log.WriteException((IR.Logging.LogLevel)level, ex, format, args);
        }
    }

    public class AutoLog : IR.Logging.AutoLog
    {
        public AutoLog(LogLevel level, string format, params object[] args)
            : base((IR.Logging.LogLevel)level, format, args)
        {
        }
    }
}
