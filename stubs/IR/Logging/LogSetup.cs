// Stand-in for the maker's path-management library (CSCommon.Path_Management): where a program's log goes.
// The log itself is IR.Logging's; this adds a file for its lines.
using System;
using System.Diagnostics;
using System.IO;

namespace CSCommon.Path_Management
{
    public static class LogSetup
    {
        /// <summary>
        /// Sends the log's lines also to logName.log in the company's and product's folder under
        /// the user's local application data.
        /// </summary>
        public static void Initialize(string company, string product, string logName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), company, product);
            Directory.CreateDirectory(folder);
            Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(folder, logName + ".log")));
            Trace.AutoFlush = true;
        }
    }
}
