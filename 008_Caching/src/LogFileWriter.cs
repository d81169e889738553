using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Collections.Concurrent;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections.Generic;

namespace Caching
{
    /// <summary>
    /// Drains queued entries into a per-app daily CSV file in LogDir, sharing files and settings
    /// with other processes through a named mutex.
    /// </summary>
    class LogFileWriter : IDisposable
    {
        const int MaxWriteFailCount = 10;
        public const string LogRegistryPath = @"Software\Contoso\Integriti\Log";
        private string AppName;
        private Mutex _accessFileAndRegistryMutex;
        private string LogDir;
        private int LogMaxMb;
        private bool FiltersActive;
        private HashSet<string> _filterOutCategories = new HashSet<string>();
        private HashSet<string> _onlyLogTheseCategories = new HashSet<string>();
        /// <summary>
        /// Both timers start at construction, so the first registry reload and size check come only
        /// after their intervals have passed.
        /// </summary>
        TimeSource _lastReadRegistryTime = TimeSource.Now;
        TimeSource _lastCheckDirSizeTime = TimeSource.Now;
        /// <summary>
        /// Starts at MinValue so the first failure is always reported.
        /// </summary>
        TimeSource _lastWriteFailReportTime = TimeSource.MinValue;

        /// <summary>
        /// Queue shared by the writing threads, guarded by locking on the queue itself
        /// </summary>
        private Queue<LogEntry> Backlog = new Queue<LogEntry>();

        /// <summary>
        /// If the mutex cannot be created, the writer still works, but file access is then not
        /// synchronized across processes.
        /// </summary>
        public LogFileWriter(string pAppName, string pLockName)
        {
            AppName = pAppName;
            try
            {
                var security = new MutexSecurity();
                // The mutex gets a world-access descriptor so processes running under other
                // accounts can open the same lock name.
                security.SetSecurityDescriptorSddlForm(SecurityDescriptors.GetWorldAccessSddl());
                bool createdNew;
                _accessFileAndRegistryMutex = new Mutex(false, pLockName, out createdNew, security);
            }
            catch (Exception e)
            {
                Trace.WriteLine(String.Format("Exception creating mutex {0} {1} {2} {3}", pLockName, e.GetType(), e.Message, e.StackTrace));
            }

            // Runs after the mutex is set up, although the settings read here does not take the
            // lock.
            LoadImmutableSettings();
        }

        /// <summary>
        /// FF FE is the little-endian UTF-16 mark, matching the Encoding.Unicode bytes written for
        /// each line.
        /// </summary>
        static byte[] ByteOrderMark = new byte[] { 255, 254 };  // Unicode utf-16

        public static string CommonLogRoot
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OpenGate\logs"); }
        }

        void LoadImmutableSettings()
        {
            try
            {
                LogDir = (string)RegistryAccess.GetValue(Registry.LocalMachine, LogRegistryPath, "Directory", Path.Combine(CommonLogRoot, "Logger"));
                LogDir = LogDir.Replace('/', '\\').TrimEnd('\\');
                // Registry value casts assume DWORD values; a value of another type throws and
                // leaves the earlier settings in place.
                LogMaxMb = (int)RegistryAccess.GetValue(Registry.LocalMachine, LogRegistryPath, AppName + "MaxMb", 10000);
                var hrs = (int)RegistryAccess.GetValue(Registry.LocalMachine, LogRegistryPath, AppName + "Hrs", 1);
                // An Hrs value of zero switches to allow-list mode, where only categories listed
                // in Flog are written.
                FiltersActive = hrs != 0;
                var flog = (string)RegistryAccess.GetValue(Registry.LocalMachine, LogRegistryPath, "Flog", "");
                // The categories filtered out while filters are active come from their own value.
                var fnolog = (string)RegistryAccess.GetValue(Registry.LocalMachine, LogRegistryPath, "Fnolog", "");
                // Entries are separated by ';'; empty pieces are dropped, so an empty value gives
                // an empty set.
                _filterOutCategories = new HashSet<string>(fnolog.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                _onlyLogTheseCategories = new HashSet<string>(flog.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Trace.WriteLine(String.Format("Exception in LoadImmutableSettings directory {0} {1} {2} {3}", AppName, e.GetType(), e.Message, e.StackTrace));
            }
            // incase of a null or empty logging directory, default to the system temp dir
            if (LogDir == null || LogDir.Length < 2)
            {
                LogDir = Environment.ExpandEnvironmentVariables("%TEMP%");
            }

            // CreateDirectory failures are not caught here, so they reach the constructor or
            // WriteBatch caller.
            if (!Directory.Exists(LogDir))
            {
                var dirinf = Directory.CreateDirectory(LogDir);
            }
        }

        /// <summary>
        /// Log up to pCount lines in the Backlog to the log directory
        /// </summary>
        /// <param name="pCount">maximum number of lines taken from the backlog</param>
        /// <returns>how many lines were queued again for a later attempt</returns>
        public int WriteBatch(int pCount)
        {
            //  expensive to read regkeys every time
            if (TimeSource.IsAfter(TimeSource.Now, TimeSource.Add(_lastReadRegistryTime, new TimeSpan(0, 0, MaxWriteFailCount))))
            {
                LoadImmutableSettings();
                _lastReadRegistryTime = TimeSource.Now;
            }
            // Prunes old files at most once every five minutes.
            if (TimeSource.IsAfter(TimeSource.Now, TimeSource.Add(_lastCheckDirSizeTime, new TimeSpan(0, 5, 0))))
            {
                ManageLogSize();
                _lastCheckDirSizeTime = TimeSource.Now;
            }

            List<LogEntry> aboutToWrite = new List<LogEntry>();
            List<string> toWriteList = new List<string>();

            // Entries are copied out under the lock so the slow filtering and file I/O run without
            // blocking EnqueueEntry.
            lock (Backlog)
            {
                for (int count=0; count < pCount && Backlog.Count > 0; count++)
                {
                    aboutToWrite.Add(Backlog.Dequeue());
                }
            }
            for(int i = 0; i < aboutToWrite.Count; )
            {
                var line = aboutToWrite[i];
                bool remove = false;

                #region Decide whether to keep or remove this line
                // In allow-list mode (Hrs is 0), entries with an empty category are always
                // dropped.
                if (!FiltersActive && line.Category.Equals(String.Empty))
                {
                    remove = true;
                }
                // without active filters, only log these categories
                else if (!FiltersActive && !_onlyLogTheseCategories.Contains(line.Category))
                {
                    remove = true;
                }
                // with active filters, filter out these categories
                else if (FiltersActive && _filterOutCategories.Contains(line.Category))
                {
                    remove = true;
                }

                #endregion

                if (remove)
                {
                    // Removing in place keeps aboutToWrite index-aligned with toWriteList, which
                    // lets written lines be trimmed from the front later.
                    aboutToWrite.RemoveAt(i);
                    continue;
                }
                else
                {
                    toWriteList.Add(FormatLogLineFromStream(line));
                    i++;    // only move to next line if we kept the line
                }

            }

            // Dropped entries are not counted as retries, so a batch where everything was filtered
            // returns 0.
            if (toWriteList.Count == 0)
                return 0; // no lines added successfully to list of strings to write

            // Write returns a prefix count: lines up to the first failure, so the first N entries
            // are the written ones.
            int countOfLinesWritten = Write(toWriteList);

            // remove all the written lines
            aboutToWrite.RemoveRange(0, Math.Min(countOfLinesWritten, aboutToWrite.Count));

            // if any lines remain, add back to backlog so they can be tried again after time
            if (aboutToWrite.Count == 0)
                return 0;

            int lineWriteAttemptsRemain = 0;    // how many messages will we try to write again later (all lines that remain un-written below max attempts)
            lock (Backlog)
            {
                // Retries are skipped entirely while the backlog holds 50000 or more entries, so
                // those lines are lost.
                if (Backlog.Count < 50000)
                {
                    foreach (var line in aboutToWrite)
                    {
                        // Each entry is retried at most MaxWriteFailCount (10) times before it is
                        // dropped.
                        if (line.WriteAttempts < MaxWriteFailCount)
                        {
                            line.WriteAttempts++;
                            Backlog.Enqueue(line);
                            lineWriteAttemptsRemain++;
                        }
                    }
                }
            }

            return lineWriteAttemptsRemain;
        }

        /// <summary>
        /// The field order matches the format string: level as an int, a 12-hour time, then an ISO
        /// timestamp with offset, app, category, filter number and message, then the line end.
        /// </summary>
        static string FormatLogLineFromStream(LogEntry pLine)
        {
            return String.Format("{0},AUDIT.,{1:hh:mm:ss.fff},{2:yyyy-MM-ddTHH:mm:ss.fffK},{3},{4},{5},{6}\r\n",
                        (int)pLine.Level, pLine.Time, pLine.Time, pLine.AppName, Clean(pLine.Category), pLine.FilterNumber, Clean(pLine.Message));
        }

        /// clean values of characters that will break csv parsing
        static string Clean(string s)
        {
            // Only "\r\n" pairs are replaced, so a lone '\r' or '\n' passes through. Commas become
            // '~' so the column count stays the same.
            return s.Replace("\r\n", " ").Replace("\t", "").Replace(",", "~");
        }

        int Write(List<string> pWriteLines)
        {
            int linesWritten = 0;
            // use a mutex to synchronize reading/writing of the same file with other processes
            // if the mutex could not be created, go on without synchronization
            try { if (_accessFileAndRegistryMutex != null) _accessFileAndRegistryMutex.WaitOne(); }
            catch (AbandonedMutexException)
            {
                // respond to AbandonedMutexException which has been thrown when waitOne() didn't succeed because another thread that owed the mutex has terminated without releasing it.
                //  This indicates at least one synchronized resource (or state) of the mutex is potentially left shutdown by the defunct thread.
            }

            // The file name uses local time with ddMMyyyy, for example App_05032024.csv, so a new
            // file starts at local midnight.
            var fileName = String.Format("{0}{1}.csv", AppName, DateTime.Now.ToString("_ddMMyyyy"));
            try
            {
                var fullPath = Path.Combine(LogDir, fileName);
                // create file if it doesn't exist
                if (ValidateFileSecure(fullPath))
                {
                    // FileShare.Read lets readers open the log while it is being appended.
                    using (var fs = File.Open(fullPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                    {
                        // seek to end
                        var length = fs.Seek(0, SeekOrigin.End);

                        // finally do the write of all the desired lines
                        foreach (var line in pWriteLines)
                        {
                            var bytes = System.Text.Encoding.Unicode.GetBytes(line);
                            fs.Write(bytes, 0, bytes.Length);
                            linesWritten++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failure reports share one timestamp with ManageLogSize and are limited to one
                // per second.
                if (TimeSource.IsAfter(TimeSource.Now, TimeSource.Add(_lastWriteFailReportTime, TimeSpan.FromSeconds(1))))
                {
                    _lastWriteFailReportTime = TimeSource.Now;
                    var errMessage = String.Format("FileLogger failed to write {0}, {1}. Wrote {2} of {3} lines, could not access the log at {4}.", fileName, e.Message, linesWritten, pWriteLines.Count, LogDir);
                    Trace.WriteLine(errMessage);
                    Log.Write(CacheLevel.Level3, errMessage, new object[0]);
                }

                // actual return value of lines written is whatever we reached before exception. could actually be zero.
            }
            finally
            {
                // don't forget to release the relevant mutexes
                if (_accessFileAndRegistryMutex != null) _accessFileAndRegistryMutex.ReleaseMutex();
            }
            return linesWritten;
        }

        #region ensure files exist in the file system
        /// <summary>
        /// Returns true if the file already existed or was just created with a BOM, and false only
        /// when creation threw.
        /// </summary>
        static bool ValidateFileSecure(string pFullPath)
        {
            if (File.Exists(pFullPath))
                return true;

            try
            {       // create file if it doesn't exist
                using (FileStream fs = File.Open(pFullPath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // The descriptor is built but never applied to the file, so the new file takes
                    // the folder's inherited permissions.
                    FileSecurity fsc = new FileSecurity();
                    fsc.SetSecurityDescriptorSddlForm(SecurityDescriptors.GetWorldAccessSddl());
                    fs.Write(ByteOrderMark, 0, ByteOrderMark.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(String.Format("Error returning false from {0}  {1} ", pFullPath, e.Message));
                return false;
            }
        }
        #endregion

        bool ManageLogSize()
        {
            try { if (_accessFileAndRegistryMutex != null) _accessFileAndRegistryMutex.WaitOne(); }
            catch (AbandonedMutexException)
            {
                // respond to AbandonedMutexException which has been thrown when waitOne() didn't succeed because another thread that owed the mutex has terminated without releasing it.
                //  This indicates at least one synchronized resource (or state) of the mutex is potentially left shutdown by the defunct thread.
            }
            try
            {
                // delete older log files
                var dir = new DirectoryInfo(LogDir);

                if (!dir.Exists)
                {
                    return false;
                }

                long totalSize = 0;

                // Only this app's CSV files count toward the limit; other apps' files in the
                // shared folder are ignored.
                var files = new List<FileInfo>(dir.GetFiles(String.Format("{0}*.csv", AppName)));

                // Sorted newest first, so the end of the list holds the oldest files.
                files.Sort((x, y) => y.LastWriteTime.CompareTo(x.LastWriteTime));

                foreach (var fi in files)
                {
                    totalSize += fi.Length;
                }

                // The limit is LogMaxMb megabytes; the oldest files go first, which can include
                // today's file once it alone passes the limit.
                while (totalSize > 1024L * 1024 * LogMaxMb && files.Count > 0)
                {
                    var deleteDescendingByLastWriteTime = files[files.Count - 1];

                    // The size is subtracted even if the delete fails, so the loop always ends
                    // once the list is empty.
                    totalSize -= deleteDescendingByLastWriteTime.Length;

                    files.RemoveAt(files.Count - 1);

                    try
                    {
                        File.Delete(deleteDescendingByLastWriteTime.FullName);
                    }
                    catch (FileNotFoundException)
                    { }
                }

                return true;
            }
            catch (Exception e)
            {
                if (TimeSource.IsAfter(TimeSource.Now, TimeSource.Add(_lastWriteFailReportTime, TimeSpan.FromSeconds(1))))
                {
                    _lastWriteFailReportTime = TimeSource.Now;
                    var errMessage = String.Format("FileLogger Unable to manage LogSize {0}  {1}  {2} ", LogDir, AppName, e.Message);
                    Log.Write(CacheLevel.Level3, errMessage, new object[0]);
                    Trace.WriteLine(errMessage);
                }
                return false;
            }
            finally
            {
                // don't forget to release the relevant mutexes
                if (_accessFileAndRegistryMutex != null) _accessFileAndRegistryMutex.ReleaseMutex();
            }
        }

        public void Dispose()
        {
            if (_accessFileAndRegistryMutex != null)
                _accessFileAndRegistryMutex.Close();
        }

        /// <summary>
        /// Once more than 100000 entries are queued, only the oldest 100 and the most recent 100
        /// are kept, plus the new line, and the middle entries are discarded.
        /// </summary>
        internal void EnqueueEntry(LogEntry pLine)
        {
            var removedCount = 0;
            lock (Backlog)
            {
                // lock is because dequeues and enqueues cannot happen at same time.
                // Backlog is used as a synchronization point within this class, as it is specifically WRITTEN to in multiple times
                if (Backlog.Count > 100000)
                {
                    Queue<LogEntry> toKeep = new Queue<LogEntry>();
                    for (var i = 0; i < 100; i ++)
                    {
                        toKeep.Enqueue(Backlog.Dequeue());
                    }

                    while (Backlog.Count > 100) // remove backlog down to 100 lines
                    {
                        Backlog.Dequeue();
                        removedCount++;
                    }

                    while (toKeep.Count > 0)
                    {
                        Backlog.Enqueue(toKeep.Dequeue());
                    }
                }
                Backlog.Enqueue(pLine);
            }
            if (removedCount > 0)
            {
                // The drop report is logged one level below the incoming entry, or at Level2 when
                // the entry is Level1.
                var reportLevel = pLine.Level == CacheLevel.Level1 ? CacheLevel.Level2 : pLine.Level - 1;
                Log.Write(reportLevel, "FileLogger backlog dropped {0} lines, Backlog full with logs at level {1}", new object[] { removedCount, pLine.Level });
            }
        }

    }
}
