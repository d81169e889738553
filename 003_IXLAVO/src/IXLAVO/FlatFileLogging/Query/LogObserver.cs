using System;

namespace IXLAVO.FlatFileLogging.Query
{
	/// <summary>
	/// can run queries against a log file, and follow along with new records being appended by real-time devices
	/// </summary>
	public class LogObserver
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LogObserver() : this(new LogFilterImpl()) { }
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="param"></param>
		public LogObserver(LogFilterImpl param)
		{
			// The filter is held by reference, so changes a caller makes to it after construction
			// apply to later records.
			Params = param;
		}
		LogFilterImpl Params { get; set; }

		// Events
		/// <summary>
		/// new record posted to the observed log, and passed the filter specs.
		/// </summary>
		public event EventHandler<LogAddedEventArgs> LogAdded;
		void OnLogAdded(LogRecord r)
		{
			// Copying the delegate first keeps a handler that unsubscribes on another thread from
			// leaving a null between the check and the call.
			var handler = LogAdded;
			if (handler != null)
				handler(this, new LogAddedEventArgs(r));
		}
		/// <summary>
		/// Called when the observer is done registering events and should shut down
		/// </summary>
		public event EventHandler ObserverClosed;
		void OnObserverClosed()
		{
			var handler = ObserverClosed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
        /// <summary>
        /// User is done with the observer. Stop monitoring and cancel any pending events 
        /// </summary>
        public virtual void Close()
		{
			// This only raises ObserverClosed; subclasses that override Close do any actual
			// shutdown.
			OnObserverClosed();
		}

		// input
		internal void Publish(LogRecord src)
		{
            // Records the filter hides are dropped here, so LogAdded only ever sees records that
            // pass.
            if (Params.ShouldHide(src))
                return;

            OnLogAdded(src);
		}
	}
}
