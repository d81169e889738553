using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IXLAVO.FlatFileLogging;

namespace Internal
{
	/// <summary>
	/// Hands log records to the per prefix file writers, which are written on a background thread.
	/// </summary>
	class AsyncLogDispatcher : IDisposable
	{
		/// <summary>
		/// Worker wakes at least every 500 ms even when nothing is signalled.
		/// </summary>
		const int SlowMonitorIntervalMs = 500;
		const int WriteSuccessIgnoreTimerIntervalMs = 5000;
		const int MinTimeExpectedToWriteAllLogsMs = 150;
		const int MaxTimeExpectedToWriteAllRecorcsMs = 1000;

		ulong sequenceNumber;

		Thread workerThread;
		bool shouldExit;

		LogSettings logSettings;
		LogSettings pendingLogSettings;
		bool logSettingsChanged;

		/// <summary>
		/// One writer per prefix, all serviced by the single worker thread.
		/// </summary>
		Dictionary<ELogFilePrefix, FlatFileLogWriter> perLogFileHandlers = new Dictionary<ELogFilePrefix, FlatFileLogWriter>();

		// timer for checking whether or not to write the log buffer
		AutoResetEvent timerHasElapsed = new AutoResetEvent(false);

		public AsyncLogDispatcher(LogSettings logSettings)
		{
			// Both fields start at the same instance, so no reconfiguration runs until a new one
			// is assigned.
			this.logSettings = this.pendingLogSettings = logSettings;

			// create one thread and manage many files, we don't want to create a thread per file
			// and this is not a busy contended log file
			foreach (var perLevelLogSetting in logSettings.LogSettignsPerLevel.Values)
			{
				perLogFileHandlers.Add(perLevelLogSetting.LogFilePrefix, new FlatFileLogWriter(logSettings, perLevelLogSetting.LogFilePrefix));
			}

			workerThread = new Thread(WorkerThreadMethod)
			{
				Name = "FlatFileLog Worker",
				Priority = ThreadPriority.Lowest,
				IsBackground = true
			};
			workerThread.Start();
		}

		public LogSettings CurrentSettings
		{
			get { return this.pendingLogSettings; }
			set
			{
				this.pendingLogSettings = value;
				// Applied by the worker on its next pass, not on the calling thread.
				this.logSettingsChanged = true;
			}
		}

		public void UpdateSettings(LogSettings logSettings)
		{
			this.CurrentSettings = logSettings;
		}

		public void Enqueue(LogRecord value)
		{
			// just log it, don't block the thread

			value.SequenceNumber = this.sequenceNumber++;

			// Throws if the event type maps to a prefix with no writer.
			perLogFileHandlers[FlatFileLogWriter.GetFilePrefix(value.EventType)].Enqueue(value);

			// alert worker that a record is ready to be logged
			bool signalled = timerHasElapsed.Set();

			Log.WriteRecord(value); 
		}

		void WorkerThreadMethod()
		{
			try
			{

				bool shouldExitImmediateley = false;
				while (!shouldExitImmediateley)
				{
					bool timeToWrite = timerHasElapsed.WaitOne(SlowMonitorIntervalMs);

					// Normal passes give writers 150 ms; the final pass gives 1000 ms to flush.
					int continueWritingIntervalMs = MinTimeExpectedToWriteAllLogsMs;

					// This makes it so we shut down as soon as this value is set.
					if (shouldExit)
					{
						// The loop runs one more full write pass after shutdown is requested, then
						// stops.
						shouldExitImmediateley = true;
						continueWritingIntervalMs = MaxTimeExpectedToWriteAllRecorcsMs;
					}

					int numberOfRecordsInBothQueues = 0;

					CheckIfLogSettingsChanged();

					foreach (var logPerFileHandler in perLogFileHandlers.Values)
					{
						numberOfRecordsInBothQueues += logPerFileHandler.WriteBatch(continueWritingIntervalMs);
					}
				}
			}
			// this is a concern at shutdown
			catch (ThreadInterruptedException)
			{
			}
		}

		void CheckIfLogSettingsChanged()
		{
			if (!logSettingsChanged)
				return;

			// logSettingsChanged is never cleared here, so writers are reconfigured on every later
			// pass.
			this.logSettings = this.pendingLogSettings;

			foreach(var fileHandler in perLogFileHandlers.Values)
			{
				fileHandler.Configure(logSettings);
			}
		}

		public void Dispose()
		{
			// Set before signalling so the woken worker sees it on that pass.
			shouldExit = true;

			bool signalled = timerHasElapsed.Set();// causes worker thread to quit

			// wait for background thread to finish writing the log queue
			if (!workerThread.Join(WriteSuccessIgnoreTimerIntervalMs))
			{
				IXLAVO.Logging.Log.Write(IXLAVO.Logging.LogLevel.Error, Log.LoggingFolder);
				workerThread.Interrupt();
				workerThread.Join();
			}

			// Writers are disposed only after the worker stopped.
			foreach (var fileHandler in this.perLogFileHandlers.Values)
				fileHandler.Dispose();

			this.perLogFileHandlers.Clear();

			timerHasElapsed.Close();
			timerHasElapsed = null;
		}
	}
}
