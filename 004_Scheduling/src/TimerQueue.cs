using System;
using System.Collections.Generic;
using System.Threading;

namespace Scheduling
{
	/// <summary>
	/// Runs every scheduled callback from one background thread. Timers due at the same moment
	/// share one bucket, and buckets are kept in due-time order.
	/// </summary>
	public class TimerQueue
	{
		#region fields
		private long callbackCount = 0;
		private Thread timerMainLoopThread; // used to run the main loop asynchronously
		private bool terminating = false;
		#endregion fields
		#region queue fields
		/// <summary>
		/// Sorted by due time, so Values[0] is always the earliest bucket. Each key maps to exactly
		/// one bucket.
		/// </summary>
		private SortedList<DateTime, TimeBucket> buckets = new SortedList<DateTime, TimeBucket>();
		private object syncRoot = new object(); // used to synchronize
		#endregion queue fields
		#region constructors

		/// <summary>
		/// Constructs a new TimerQueue that waits until Start() is called.
		/// </summary>
		public TimerQueue()
			: this(false)
		{
		}

		/// <summary>
		/// Constructs a new TimerQueue.
		/// </summary>
		/// <param name="startTimerLoopImmediately">
		/// Specifies whether the object should immediately start running the scheduler's main loop and 
		/// start firing callbacks when timers are scheduled, or whether it should just initialize and
		/// wait until Start() is called.
		/// </param>
		public TimerQueue(bool startTimerLoopImmediately)
		{
			// The thread is created once and can be started only once. Calling Start() twice, or
			// after constructing with true, throws ThreadStateException.
			this.timerMainLoopThread = new Thread(this.MainLoop);
			this.timerMainLoopThread.Name = "PrecisionTimer.MainLoop";
			// As a background thread it does not keep the process alive.
			this.timerMainLoopThread.IsBackground = true;

			if(startTimerLoopImmediately)
			{
				this.timerMainLoopThread.Start();
			}
		}
		#endregion constructors
		#region methods
		#region public methods

		/// <summary>
		/// Starts the timer thread and allows the TimerQueue to start firing the callbacks of scheduled timers.
		/// </summary>
		public void Start()
		{
			this.timerMainLoopThread.Start();
		}

		/// <summary>
		/// Terminates the internal scheduling thread at the next possible moment, preventing any more timer
		/// callbacks from going out. Waits up to five seconds for said thread to terminate.
		/// </summary>
		public void Stop()
		{
			lock(this.syncRoot)
			{
				// The flag is set under the lock and PulseAll wakes the main loop. This way a loop
				// blocked in Monitor.Wait sees it at once instead of waiting out its timeout.
				this.terminating = true;
				Monitor.PulseAll(this.syncRoot);
			}

			// Returns when the loop thread exits or after 5000 ms, whichever comes first; a loop
			// thread that was never started is not waited for.
			bool terminated = !this.timerMainLoopThread.IsAlive || this.timerMainLoopThread.Join(5000); // waits until our thread has terminated before attempting to return.
		}

		private long CreateUniqueID() {
			// Interlocked keeps IDs unique across threads. The first ID is 1, so it never matches
			// the -1 of an unscheduled handle.
			return Interlocked.Increment(ref this.callbackCount);
		}

		/// <summary>
		/// Schedules a new timer (similar to the one found in System.Threading) to fire once at the specified time.
		/// </summary>
		/// <param name="dueTime">The time at which the timer should elapse.</param>
		/// <param name="timerCallback">The delegate that will be called.</param>
		/// <param name="state">The state object to pass through to the delegate when called.</param>
		/// <returns>A timer handle object that can be used to terminate or reschedule the timer.</returns>
		public TimerHandle Schedule(DateTime dueTime, TimerCallback timerCallback, object state)
		{
			TimerHandle handle = new TimerHandle(this, dueTime, CreateUniqueID(), timerCallback, state);
			this.InsertEntry(handle);
			return handle;
		}

		/// <summary>
		/// Creates a new unscheduled timer (similar to the one found in System.Threading) which can later be assigned a specific schedule.
		/// </summary>
		/// <param name="timerCallback">The delegate that will be called.</param>
		/// <param name="state">The state object to pass through to the delegate when called.</param>
		/// <returns>A timer handle object that can be used to terminate or reschedule the timer.</returns>
		public TimerHandle Schedule(TimerCallback timerCallback, object state)
		{
			return new TimerHandle(this, timerCallback, state);
		}

		/// <summary>
		/// Shuts the timer down; same as Stop().
		/// </summary>
		public void Shutdown()
		{
			this.Stop();
		}
		#endregion public methods
		#region private helper methods

		private void InsertEntry(ITimerEntry entry)
		{
			lock(this.syncRoot)
			{
				// Entries with equal due times go into the same bucket. Within that bucket their
				// sequence numbers tell them apart.
				if(!this.buckets.ContainsKey(entry.DueTime2))
					this.buckets.Add(entry.DueTime2, new TimeBucket(entry.DueTime2));

				this.buckets[entry.DueTime2].Add(entry);

				// Wakes the main loop so it rechecks which bucket is earliest; the new entry may
				// be due sooner.
				Monitor.PulseAll(this.syncRoot);
			}
		}

		private void RemoveEntry(ITimerEntry entry)
		{
			lock(this.syncRoot)
			{
				// If no bucket exists for this due time, nothing happens. A bucket emptied here
				// stays queued, and when its time comes RunAll simply finds nothing to run.
				if(!this.buckets.ContainsKey(entry.DueTime2))
					return;

				this.buckets[entry.DueTime2].Take(entry.Sequence2);
			}
		}

		private void RescheduleEntry(ITimerEntry entry, DateTime newDueTime)
		{
			lock(this.syncRoot)
			{
				// Returns without touching the queue when the entry is still queued at the new time;
				// a cancelled or fired entry is queued again.
				if(newDueTime == entry.DueTime2 && this.buckets.ContainsKey(newDueTime) && this.buckets[newDueTime].Holds(entry.Sequence2)) // if the requested reschedule time is the same time the entry is already scheduled for
					return; // there's nothing to do

				// first see if we can find the current entry and remove it
				if(this.buckets.ContainsKey(entry.DueTime2))
				{
					this.buckets[entry.DueTime2].Take(entry.Sequence2);
				}

				// now update our entry
				entry.DueTime2 = newDueTime;
				// A fresh sequence means that if a run was already dispatched under the old
				// number, Run ignores it. Monitor is re-entrant, so the nested lock in InsertEntry
				// does not block.
				entry.Sequence2 = CreateUniqueID();

				// and insert it in the queue
				this.InsertEntry(entry);
			}
		}
		#endregion private helper methods

		#region thread methods
		private void MainLoop()
		{
			try {
				while(!this.terminating) {
					TimeBucket nextBucket;
					
					lock(this.syncRoot)
					{
						while(this.buckets.Count == 0)
						{
							this.WaitForChange();
						}

						TimeSpan timeToWait;
						// DateTime.Now is local wall-clock time. A bucket whose deadline has
						// already passed falls through at once.
						while((timeToWait = this.buckets.Values[0].TimeUntil(DateTime.Now)).TotalMilliseconds > 0)
						{
							// wait until DueTime, or until something changes in the schedule;
							// we have to wait for milliseconds since the underlying Monitor.Wait doesn't accept
							// precision larger than milliseconds.
							this.WaitForChange((long)Math.Min(1000, timeToWait.TotalMilliseconds));
						}

						nextBucket = this.buckets.Values[0];
						// The bucket is removed under the lock but run after the lock is released.
						// Callbacks can therefore call Schedule or Reschedule without waiting on
						// this thread.
						this.buckets.RemoveAt(0);
					}

					nextBucket.RunAll();
				}
			} catch(OperationCanceledException) {
				return;
			}
		}

		/// <summary>
		/// Blocks until something in the schedule has changed, such that the next entry has the possibility
		/// of being different than it was a moment ago.
		/// </summary>
		private void WaitForChange()
		{
			// The caller must hold syncRoot. Wait releases the lock while blocked and reacquires
			// it before returning.
			bool signalled = Monitor.Wait(this.syncRoot); // wait until we're signalled
			if(this.terminating)
				throw new OperationCanceledException("The PrecisionTimer is shutting down.");
		}

		/// <summary>
		/// Blocks until something in the schedule has changed, such that the next entry has the possibility
		/// of being different than it was a moment ago, or until the maximum specified amount of time has elapsed.
		/// </summary>
		private void WaitForChange(long milliseconds)
		{
			bool signalled = Monitor.Wait(this.syncRoot, (int)milliseconds);
			if(this.terminating)
				throw new OperationCanceledException("The PrecisionTimer is shutting down.");
		}
		#endregion thread methods
		#endregion methods

		#region class TimeBucket
		/// <summary>
		/// A bucket, used to store timer events that are due at the same time. No sorting is done on the entries.
		/// </summary>
		private class TimeBucket
		{
			private DateTime deadline;
			private Dictionary<long, ITimerEntry> ticketLookup = new Dictionary<long, ITimerEntry>();

			public TimeBucket(DateTime deadline)
			{
				this.deadline = deadline;
			}

			public void RunAll()
			{
				// Each entry is dispatched asynchronously via BeginInvoke with its sequence as
				// taskID. Entries in one bucket run in no set order.
				foreach(KeyValuePair<long, ITimerEntry> kvp in this.ticketLookup)
				{
					IAsyncResult result = new RunTask(kvp.Value.Run).BeginInvoke(kvp.Key, null, null);
				}
			}

			public void Add(ITimerEntry entry)
			{
				this.ticketLookup.Add(entry.Sequence2, entry);
			}

			public bool Holds(long ticket)
			{
				return this.ticketLookup.ContainsKey(ticket);
			}

			public ITimerEntry Take(long ticket)
			{
				// An unknown ticket returns null and leaves the bucket unchanged.
				if(!this.ticketLookup.ContainsKey(ticket))
					return null;

				ITimerEntry entry = this.ticketLookup[ticket];
				bool success = this.ticketLookup.Remove(ticket);

				return entry;
			}

			public TimeSpan TimeUntil(DateTime targetTime)
			{
				// Positive while the deadline is later than targetTime. Example: deadline 10:00:05
				// and target 10:00:00 give +5 s.
				return this.deadline - targetTime;
			}

			private delegate void RunTask(long taskID);
		} // TimeBucket
		#endregion TimeBucket

		#region class TimerHandle
		/// <summary>
		/// Allows you to reschedule or cancel a scheduled timer action. All timer entries are created by
		/// calling TimerQueue.Schedule().
		/// </summary>
		public class TimerHandle : ITimerEntry, IDisposable
		{
			#region fields
			private TimerQueue scheduler;
			private TimerCallback timerCallback;
			private object state;
			private bool hasBeenScheduled = false;
			private DateTime dueTime = DateTime.MinValue;
			/// <summary>
			/// Stays -1 until the handle is scheduled, and dueTime stays MinValue. In that state
			/// Cancel finds no bucket and does nothing.
			/// </summary>
			private long sequence = -1;
			private object syncRoot = new object();
			#endregion fields

			#region constructors
			internal TimerHandle(TimerQueue scheduler, DateTime dueTime, long uniqueID, TimerCallback timerCallback, object state)
				: this(scheduler, timerCallback, state)
			{
				this.dueTime = dueTime;
				this.sequence = uniqueID;
				this.hasBeenScheduled = true;
			}

			// used when creating an unscheduled timer
			internal TimerHandle(TimerQueue scheduler, TimerCallback timerCallback, object state)
			{
				this.scheduler = scheduler;
				this.timerCallback = timerCallback;
				this.state = state;
			}
			#endregion constructors
			#region properties

			DateTime ITimerEntry.DueTime2 {
				get { return this.dueTime; }
				set { this.dueTime = value; }
			}
			long ITimerEntry.Sequence2 {
				get { return this.sequence; }
				set { this.sequence = value; }
			}
			#endregion

			#region methods
			// using the explicit-interface-implementation, we prevent callers from using the Run() method outside
			// of the TimerQueue class.
			void ITimerEntry.Run(long taskID)
			{
				lock(this.syncRoot) {
					// Clears IsPending before the check, so a stale run also clears it. The
					// callback runs while holding this lock, which means IsPending blocks until
					// the callback returns.
					this.hasBeenScheduled = false;

					// A run dispatched before a Reschedule carries the old sequence, so it does
					// nothing here.
					if(this.sequence == taskID)
						this.timerCallback(this.state);
				}
			}

			public bool IsPending
			{
				get
				{
					lock(this.syncRoot) {
						return this.hasBeenScheduled;
					}
				}
			}

			public void Reschedule(DateTime newDueTime)
			{
				this.hasBeenScheduled = true;
				this.scheduler.RescheduleEntry(this, newDueTime);
			}

			public void Cancel()
			{
				this.hasBeenScheduled = false;
				// A cancelled handle can be queued again later with Reschedule.
				this.scheduler.RemoveEntry(this);
			}

			public void Dispose()
			{
				this.Cancel();
			}
			#endregion methods
		}
		#endregion TimerHandle

		/// <summary>
		/// DueTime2 picks the bucket and Sequence2 picks the slot inside it. Both are changed only
		/// inside RescheduleEntry, while the entry is out of the queue.
		/// </summary>
		private interface ITimerEntry
		{
			DateTime DueTime2 { get; set; }
			long Sequence2 { get; set; }
			void Run(long taskID);
		}
	}
}
