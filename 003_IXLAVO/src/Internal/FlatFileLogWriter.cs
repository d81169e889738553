/*
 * Buffers log records in a locked queue and writes them in batches as UTF-16 text files, one
 * writer per file prefix. Enqueue adds records from any caller, while repeated WriteBatch calls
 * dequeue up to a given count, filter them by category and the enabled flag, and group the rest by
 * client code. Each group is appended to a file under root/client/prefix/timestamp, and records
 * not reported as written go back on the queue with an attempt counter. The same calls refresh the
 * enabled flag from the registry every ten seconds and, every five minutes, delete timestamp
 * folders older than the keep period.
 */
namespace Internal
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security.AccessControl;
    using System.Text;
    using Microsoft.Win32;
    using IXLAVO.FlatFileLogging;

    internal partial class FlatFileLogWriter : IDisposable
    {
        /// <summary>
        /// Seconds between registry refreshes in WriteBatch; the same value also caps how many
        /// times a record is re-queued after a failed write.
        /// </summary>
        const int PollTimeSec = 10;
        public const string SystemSourceName = "System";
        public const string RegistryLogKeyPath = "Software\\ExampleVendor\\Multipath\\Log";
        string _strLogPrefix;
        private string _strLogFolder;
        private string _strLogSuffix;
        private int _logFileSizeMaxBytes;
        private int _logKeepDays;
        private bool _logEnabled;
        private ELogFilePrefix _logFilePrefix;
        /// <summary>
        /// When logging is disabled, records whose category is in this set and not empty are still
        /// written; when enabled, categories in the excluded set below are dropped.
        /// </summary>
        private HashSet<string> _includedCategories = new HashSet<string>();
        private HashSet<string> _excludedCategories = new HashSet<string>();
        /// <summary>
        /// Shared by Enqueue and WriteBatch; every access locks on this queue object itself.
        /// </summary>
        private Queue<LogRecord> EnqueuedLogItems = new Queue<LogRecord>();
        public ELogFilePrefix LogFilePrefix
        {
            get { return _logFilePrefix; }
            private set { _logFilePrefix = value; }
        }
        /// <summary>
        /// DiscardedAlarm shares the AutoSystemMessage file, while None, PathChange and any level
        /// not listed all map to Other.
        /// </summary>
        public static ELogFilePrefix GetFilePrefix(ELogLevel level)
        {
            switch (level)
            {
                case ELogLevel.Poll: return ELogFilePrefix.Poll;
                case ELogLevel.Event: return ELogFilePrefix.Event;
                case ELogLevel.Command: return ELogFilePrefix.Command;
                case ELogLevel.AutoSystemMessage:
                case ELogLevel.DiscardedAlarm:
                    return ELogFilePrefix.AutoSystemMessage;
                case ELogLevel.LossOfCentralPoll: return ELogFilePrefix.LossOfCentralPoll;
                case ELogLevel.STUStateMonitoring: return ELogFilePrefix.STUStateMonitoring;
                default:
                case ELogLevel.None: 
                case ELogLevel.PathChange:
                    return ELogFilePrefix.Other;
            }
        }
        /// <summary>
        /// The prefix is set first because Configure looks up the per-level settings by
        /// LogFilePrefix.
        /// </summary>
        public FlatFileLogWriter(LogSettings settings, ELogFilePrefix logFilePrefix)
        {
            LogFilePrefix = logFilePrefix;
            Configure(settings);
        }

        /// <summary>
        /// UTF-16 little-endian byte order mark written once at the start of each new file,
        /// matching the Encoding.Unicode bytes used for rows.
        /// </summary>
        internal static byte[] Utf16Bom = new byte[] { 255, 254 };

        /// <summary>
        /// Validates the folder, creates it if needed, then copies the settings for this writer's
        /// prefix; it can be called again later to apply new settings.
        /// </summary>
        public void Configure(LogSettings settings)
        {
            if (string.IsNullOrWhiteSpace(settings.LogFolder))
            {
                throw new ArgumentException("Log folder must be provided to LogWriter in LogSettings.");
            }

            _strLogFolder = settings.LogFolder;

            if (!Directory.Exists(_strLogFolder))
            {
                var dir = Directory.CreateDirectory(_strLogFolder);
            }

            // The prefix string names the per-client subfolder and the log file, and forms part of
            // the registry value name read in WriteHeaderInformationSubkey.
            _strLogPrefix = settings.LogSettignsPerLevel[LogFilePrefix].GetFilePrefixStr();
            _strLogSuffix = settings.LogFileSuffix;
            var logSettings = settings.LogSettignsPerLevel[LogFilePrefix];
            _logFileSizeMaxBytes = logSettings.MaxFileSizeKB;
            _logKeepDays = logSettings.KeepLogForDays;
            _logEnabled = logSettings.Enabled;
        }

        /// <summary>
        /// The cleanup timer starts at construction, so the first cleanup runs about five minutes
        /// later; the error timer starts long ago so the first failure gets reported.
        /// </summary>
        private Clock _logWriteTime;
        private Clock _cleanupTime = Clock.Now;
        private Clock _lastFileErrorLoggedTime = Clock.LongAgo;

        /// <summary>
        /// Returns how many records were put back on the queue for retry, or 0 when nothing was
        /// staged or every staged record was written.
        /// </summary>
        public int WriteBatch(int count)
        {
            FlatFileLogExtensions.SetLastEntry(this, "BEGIN");

            // Refreshes the enabled flag from the registry at most once every PollTimeSec seconds.
            if (Clock.IsLater(Clock.Now, Clock.Add(_logWriteTime, new TimeSpan(0, 0, PollTimeSec))))
            {
                WriteHeaderInformationSubkey();
                _logWriteTime = Clock.Now;
            }

            if (Clock.IsLater(Clock.Now, Clock.Add(_cleanupTime, new TimeSpan(0, 5, 0))))
            {
                // Cleanup is wrapped in a timed debug entry that is dropped if shorter than 1.5 s
                // and raised to a warning if longer than 3 s.
                using (var al = new IXLAVO.Logging.AutoLog(IXLAVO.Logging.LogLevel.Debug, "Log folder clean-up for {0} calls.", EnumTextHelper.GetText(LogFilePrefix)))
                {
                    al.WarningIfLongerThanMS(3000);
                    al.IgnoreIfShorterThanMS(1500);
                    al.AppendToMessage(FlatFileLogExtensions.BuildLogReport(this));
                    var isAllOk = PerformCleanup();
                    _cleanupTime = Clock.Now;
                }
            }

            FlatFileLogExtensions.SetLastEntry(this, "BEGIN");

            var clientCodeToPendingLogRowsDict = new Dictionary<string, List<string>>();

            var itemsToWriteToFile = new List<LogRecord>();
            //Move items to local queue (and release lock ASAP).
            lock (EnqueuedLogItems)
            {
                // Takes at most count items; with count 500 and 120 queued, all 120 are moved and
                // the queue is left empty.
                for (int i = 0; i < count && EnqueuedLogItems.Count > 0; i++)
                {
                    itemsToWriteToFile.Add(EnqueuedLogItems.Dequeue());
                }
            }
            FlatFileLogExtensions.SetLastEntry(this, "Dequeued log items to write out. ToWrite={0}", itemsToWriteToFile.Count);

            // The index only advances for kept items, because RemoveAt shifts the next item into
            // slot i; afterwards the list holds exactly the staged items, in the same order as the
            // per-client row lists.
            for (int i = 0; i < itemsToWriteToFile.Count;)
            {
                var item = itemsToWriteToFile[i];

                bool passedLevelFilter = false;
                // A record is removed when logging is off and its category is empty or not
                // included, or when logging is on and its category is excluded.
                if (!_logEnabled && item.Category.Equals(string.Empty)) { passedLevelFilter = true; }
                else if (!_logEnabled && !_includedCategories.Contains(item.Category)) { passedLevelFilter = true; }
                else if (_logEnabled && _excludedCategories.Contains(item.Category))
                {
                    passedLevelFilter = true;
                }

                if (passedLevelFilter)
                {
                    itemsToWriteToFile.RemoveAt(i);
                }
                else
                {
                    try
                    {
                        // Blank client codes are grouped under "General"; the matching step below
                        // must use the same rule to find each record's key.
                        var partitionStr = string.IsNullOrWhiteSpace(item.ClientCode) ? "General" : item.ClientCode;
                        if (!clientCodeToPendingLogRowsDict.ContainsKey(partitionStr))
                        {
                            clientCodeToPendingLogRowsDict[partitionStr] = new List<string>();
                        }
                        clientCodeToPendingLogRowsDict[partitionStr].Add(item.ToRecordLine());
                        i++;
                    }
                    catch (Exception ex)
                    {
                        // A record that fails to format is logged and dropped rather than retried.
                        IXLAVO.Logging.Log.WriteException(IXLAVO.Logging.LogLevel.Error, ex, "Failed to partition a log record by client.", item.ClientCode ?? "<empty>", item.Message ?? "<empty>");
                        itemsToWriteToFile.RemoveAt(i);
                    }
                }
            }

            FlatFileLogExtensions.SetLastEntry(this, "Partitioned log items by client. StagedRows={0} ByClientCode={1}", clientCodeToPendingLogRowsDict.Values.Sum(list => list.Count), clientCodeToPendingLogRowsDict.Count);

            if (clientCodeToPendingLogRowsDict.Count == 0)
            {
                return 0;
            }

            var writtenCountByClient = new Dictionary<string, int>();
            foreach (var clientCode in clientCodeToPendingLogRowsDict.Keys)
            {
                // Each client's rows go to a separate file, so a failure for one client leaves the
                // counts of the others intact.
                writtenCountByClient[clientCode] = WriteLogFile(clientCode, clientCodeToPendingLogRowsDict[clientCode]);
            }

            // For each client, this removes its first N staged records, where N is the count reported
            // as written for that client. Whatever remains is treated as failed and considered for retry.
            for (int i = 0; i < itemsToWriteToFile.Count;)
            {
                // Example: client A staged 5 rows and 3 were written, so A's first three records
                // are removed and the last two stay for retry.
                var key = string.IsNullOrWhiteSpace(itemsToWriteToFile[i].ClientCode) ? "General" : itemsToWriteToFile[i].ClientCode;
                if (writtenCountByClient[key] > 0)
                {
                    writtenCountByClient[key]--;
                    itemsToWriteToFile.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            if (itemsToWriteToFile.Count == 0)
            {
                return 0;
            }

            int retriedCount = 0;
            lock (EnqueuedLogItems)
            {
                // Failed records are re-queued only while fewer than 50000 items are waiting;
                // otherwise they are discarded.
                if (EnqueuedLogItems.Count < 50000)
                {
                    foreach (var item in itemsToWriteToFile)
                    {
                        // A record is retried until WriteAttempts reaches PollTimeSec (10), after
                        // which it is dropped.
                        if (item.WriteAttempts < PollTimeSec)
                        {
                            item.WriteAttempts++;
                            EnqueuedLogItems.Enqueue(item);
                            retriedCount++;
                        }
                    }
                }
            }
            return retriedCount;
        }
        
        /// <summary>Will try to ensure the header information registry key. Will log errors but will NOT throw.</summary>
        private void WriteHeaderInformationSubkey()
        {
            try
            {
                // The value name joins the log source name and the prefix string; when the value
                // is absent, PollModeCode supplies the default, leaving poll logs off and other
                // logs on, and a non-integer value throws into the catch below.
                _logEnabled = (int)RegistryHelper.GetValue(Registry.LocalMachine, @"HKEY_LOCAL_MACHINE\Software\Inner Range\Multipath\Log", Log.LogSourceName + "." + _strLogPrefix, PollModeCode()) != 0; //In case first time default value is used.
            }
            catch (Exception ex)
            {
                IXLAVO.Logging.Log.WriteException(IXLAVO.Logging.LogLevel.Warn, ex, "Failed to write new values to log0 registry key.");
            }
        }

        /// <summary>
        /// Default for the registry enabled value: 0 for the poll log, 1 for all other prefixes.
        /// </summary>
        private int PollModeCode()
        {
            if (LogFilePrefix == ELogFilePrefix.Poll) return 0; //If poll log, 0.            
            return 1; //If event or other log, 1
        }

        /// <returns>Count of items successfully written out.</returns>
        private int WriteLogFile(string clientCode, List<string> logRecords)
        {
            int recordsSuccessfullyWrittenCount = 0;
            // The folder name uses FilenameTimestampFormat, which CleanUpInFolder parses to find
            // each folder's age, so the two must stay the same.
            var timestamp = DateTime.UtcNow.ToString(FilenameTimestampFormat);
            string folder = Path.Combine(_strLogFolder, clientCode, _strLogPrefix, timestamp);
            if (!Directory.Exists(folder)) { Directory.CreateDirectory(folder); }

            // The file name uses a minute-resolution UTC time, so batches written within the same
            // minute append to the same file.
            var filePath = string.Format(LogFileFormat, _strLogPrefix, DateTime.UtcNow.ToString("yyyy-MM-dd HHmm"), _strLogSuffix);
            FlatFileLogExtensions.SetLastEntry(this, "Received a batch of log records for client {0} to save. Client code is {1}.", logRecords.Count, filePath);

            try
            {
                var combinedPath = Path.Combine(folder, filePath);
                // If the file cannot be created, the whole group reports 0 written and is
                // considered for retry.
                var bFileExists = PreCreateLogFile(combinedPath);
                if (!bFileExists) return 0;

                FlatFileLogExtensions.SetLastEntry(this, "Ready to open new log file in FileStream. Path={0}", filePath);
                // FileShare.Read lets other processes read the file while rows are appended.
                using (var logFileFs = File.Open(combinedPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
                {
                    FlatFileLogExtensions.SetLastEntry(this, "Opened new log file in Stream. Path={0}", filePath);
                    // Seeking to the end places new rows after the byte order mark and any rows
                    // written earlier in the same minute.
                    long positionPastHeader = logFileFs.Seek(0, SeekOrigin.End); //Skip the header.

                    foreach (var line in logRecords)
                    {
                        byte[] bytes = Encoding.Unicode.GetBytes(line);
                        logFileFs.Write(bytes, 0, bytes.Length);
                        // The count rises only after a full Write, so after an exception it tells
                        // the caller how many leading rows made it to disk.
                        recordsSuccessfullyWrittenCount++;
                        FlatFileLogExtensions.SetLastEntry(this, "Wrote a log row. Count={0}, Size={1}bytes, Path={2}", recordsSuccessfullyWrittenCount, logRecords.Count, filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Error reports are limited to one per second, sharing the timestamp with
                // PerformCleanup.
                if (Clock.IsLater(Clock.Now, Clock.Add(_lastFileErrorLoggedTime, TimeSpan.FromSeconds(1.0))))
                {
                    _lastFileErrorLoggedTime = Clock.Now;
                    var error = string.Format("Failed to write log file. Path={0}. Error={1} RowsAttemptedToBeWritten={2} Count={3}, Folder={4}",
                      filePath, ex.Message, recordsSuccessfullyWrittenCount, logRecords.Count, _strLogFolder);
                    Trace.WriteLine(error);
                    IXLAVO.Logging.Log.Write(IXLAVO.Logging.LogLevel.Error, error);
                }
            }
            FlatFileLogExtensions.SetLastEntry(this, "Wrote Log File to disk. Count={0} Path={1}", recordsSuccessfullyWrittenCount, filePath);
            return recordsSuccessfullyWrittenCount;
        }

        /// <summary>
        /// Returns true if the file already exists or was just created with the byte order mark,
        /// and false after tracing any error.
        /// </summary>
        private static bool PreCreateLogFile(string path)
        {
            if (System.IO.File.Exists(path)) { return true; }
            try
            {
                using (var fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    var sec = new FileSecurity();
                    sec.SetSecurityDescriptorSddlForm("O:BAG:SYD:PAI(A;;FRFWFA;;;SY)(A;;FR;;;AU)");
                    fs.Write(Utf16Bom, 0, Utf16Bom.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Failed to pre-create log file {0}. Err={1}", path, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Returns false if the root folder is missing or any error escapes; otherwise it visits
        /// each client folder under the root.
        /// </summary>
        private bool PerformCleanup()
        {
            try
            {
                FlatFileLogExtensions.SetLastEntry(this, "BEGIN cleanup for logs folder");
                var directoryInfo = new DirectoryInfo(_strLogFolder);
                if (!directoryInfo.Exists)
                {
                    return false;
                }

                DirectoryInfo[] subDirectoryInfos;
                using (var al = new IXLAVO.Logging.AutoLog(IXLAVO.Logging.LogLevel.Debug, "Enumerating files in folder"))
                {
                    al.IgnoreIfShorterThanMS(500);
                    subDirectoryInfos = directoryInfo.GetDirectories();
                }
                foreach (var subDirectoryInfo in subDirectoryInfos)
                {
                    using (var al = new IXLAVO.Logging.AutoLog(IXLAVO.Logging.LogLevel.Debug, "Cleanup {0}", subDirectoryInfo.FullName))
                    {
                        al.IgnoreIfShorterThanMS(1000);
                        CleanUpInFolder(subDirectoryInfo);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                if (Clock.IsLater(Clock.Now, Clock.Add(_lastFileErrorLoggedTime, TimeSpan.FromSeconds(1.0))))
                {
                    _lastFileErrorLoggedTime = Clock.Now;
                    var error = string.Format("Failed to clean-up old Log-{0} in root directory {1} for {0} Err={2}", _strLogFolder, _strLogPrefix, ex.Message);
                    IXLAVO.Logging.Log.Write(IXLAVO.Logging.LogLevel.Error, error);
                    Trace.WriteLine(error);
                }
                return false;
            }
        }

        /// <summary>
        /// Looks only in client/prefix, sorts its timestamp folders by name and deletes those older
        /// than the keep period; folder names that do not parse are kept.
        /// </summary>
        private void CleanUpInFolder(DirectoryInfo subDirectoryInfo)
        {
            var directoryInfoList = new List<DirectoryInfo>();
            var foldersToDeleteList = new List<DirectoryInfo>();

            DirectoryInfo prefixDir = subDirectoryInfo.GetDirectories(_strLogPrefix).FirstOrDefault();
            if (prefixDir == null) return;

            directoryInfoList.AddRange(prefixDir.GetDirectories());
            directoryInfoList.Sort((x, y) => x.Name.CompareTo(y.Name));
            // The loop stops before the last entry, so the last folder in name order is never
            // deleted, whatever its age.
            for (var i = 0; i < directoryInfoList.Count - 1; i++)
            {
                var directoryInfo = directoryInfoList[i];
                DateTime dateTime;
                if (DateTime.TryParseExact(directoryInfo.Name, FilenameTimestampFormat, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out dateTime))
                {
                    // Example: with a keep period of 7 days, folders from 10 days and 3 days ago
                    // plus today's leave only the 10-day folder marked for deletion.
                    if ((DateTime.UtcNow - dateTime).TotalDays > _logKeepDays)
                    {
                        foldersToDeleteList.Add(directoryInfo);
                    }
                }
            }

            foreach (var folderToDelete in foldersToDeleteList)
            {
                using (new IXLAVO.Logging.AutoLog(IXLAVO.Logging.LogLevel.Debug, "Deleting tree at {0}", folderToDelete.FullName))
                {
                    try
                    {
                        Directory.Delete(folderToDelete.FullName, true);
                        FlatFileLogExtensions.SetLastEntry(this, "END deletion for old sub-directory from logs folder : {0}", folderToDelete.FullName);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        // A folder already removed elsewhere counts as done, and the remaining
                        // folders are still processed.
                        continue;
                    }
                }
            }
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Adds a record under the lock and trims the queue once it holds more than 100000 items.
        /// </summary>
        internal void Enqueue(LogRecord log)
        {
            int droppedCount = 0;
            lock (EnqueuedLogItems)
            {
                // Example with 100001 queued: the oldest 100 are set aside, 99801 are dropped
                // until 100 remain, and the 100 set aside are queued after those, so 201 remain
                // once the new record is added.
                if (EnqueuedLogItems.Count > 100000)
                {
                    IXLAVO.Logging.Log.Write(IXLAVO.Logging.LogLevel.Debug, FlatFileLogExtensions.BuildLogReport(this));
                    var dumpListToTrim = new Queue<LogRecord>();
                    for (int i = 0; i < 100; i++)
                    {
                        dumpListToTrim.Enqueue(EnqueuedLogItems.Dequeue());
                    }
                    while (EnqueuedLogItems.Count > 100)
                    {
                        var dropped = EnqueuedLogItems.Dequeue();
                        droppedCount++;
                    }
                    while (dumpListToTrim.Count > 0)
                    {
                        EnqueuedLogItems.Enqueue(dumpListToTrim.Dequeue());
                    }
                }
                EnqueuedLogItems.Enqueue(log);
            }
            // The dropped count is reported after the lock is released.
            if (droppedCount > 0)
            {
                IXLAVO.Logging.Log.Write(IXLAVO.Logging.LogLevel.Info, "{0} log items totaling {1} characters have been queued but NOT written out yet.", droppedCount, log.EventType);
            }
        }
    }
}
