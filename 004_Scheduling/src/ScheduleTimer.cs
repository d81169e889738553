using System;

namespace Scheduling
{
	public class ScheduleTimer : IDisposable
	{
		#region fields
		private ScheduleManager manager;
		private Schedule rule;
		private System.Threading.TimerCallback topLevelCallback;
		private TimerQueue.TimerHandle timerHandle;
		private volatile bool disposed;
		#endregion fields
		#region constructors
		internal ScheduleTimer(ScheduleManager manager, Schedule rule, System.Threading.TimerCallback timerCallback, object state, TimerQueue queue)
		{
			this.manager = manager;
			this.rule = rule;
			this.topLevelCallback = timerCallback;

			// get the first time at which this rule will run
			DateTime? nextScheduledDate = this.rule.NextOccurrence(DateTime.Now);

			if(nextScheduledDate != null)
			{
				// if there's an applicable time...
				// this is the actual timer handle that will trigger the callback for the first time at the proper time
				this.timerHandle = queue.Schedule( // schedule a one-time event
					nextScheduledDate.Value, // at the time the rule should next run
					new System.Threading.TimerCallback(this.InternalTimerCallback), // with an internal timer callback...
					state);
			}
			else
			{
				// if there's no applicable time...
				// create a new timer and just leave this timer unscheduled; it will be scheduled when the rule changes...
				this.timerHandle = queue.Schedule(new System.Threading.TimerCallback(this.InternalTimerCallback), state);
			}
		}
		#endregion constructors
		#region properties

		/// <summary>
		/// Returns the rule used to configure this timer and determine the next time at which it should run.
		/// </summary>
		public Schedule Rule
		{
			get { return this.rule; }
			set
			{
				// Setting the rule recomputes the due time at once. If the new rule has no next
				// time, the timer is cancelled.
				this.rule = value;
				this.Reschedule();
			}
		}
		#endregion properties
		#region methods

		/// <summary>
		/// Causes this timer to immediately compute its next scheduled time based on the current
		/// time and the contained rule; the timer is cancelled if there is no next time.
		/// </summary>
		public void Reschedule()
		{
			// The next time is taken from the clock after the callback has run. A long callback
			// therefore shifts the basis point later.
			DateTime? nextScheduledDate = this.rule.NextOccurrence(DateTime.Now);

			if(nextScheduledDate != null)
			{
				this.timerHandle.Reschedule(nextScheduledDate.Value);
			}
			else
			{
				this.timerHandle.Cancel();
			}
		}

		/// <summary>
		/// Moves this timer to the given time.
		/// </summary>
		public void Reschedule(DateTime dueTime)
		{
			this.timerHandle.Reschedule(dueTime);
		}

		/// <summary>
		/// Cancels this timer if it has not yet elapsed.
		/// </summary>
		public void Cancel()
		{
			this.timerHandle.Cancel();
		}
		#endregion methods
		#region event handler methods

		private void InternalTimerCallback(object state)
		{
			// Runs on a thread-pool thread while the handle's lock is held. Reschedule afterwards
			// works from DateTime.Now, so the rule must return a time after its basis point; it
			// runs even when the callback throws.
			try
			{
				this.topLevelCallback(state);
			}
			finally
			{
				if(!this.disposed)
					this.Reschedule(); // at the end of our callback, reschedule it for our next callback
			}
		}
		#endregion event handler methods

		#region IDisposable Members

		public void Dispose()
		{
			// The timer leaves the manager first and is then cancelled. A dispatch already in
			// flight still runs unless its sequence has changed.
			this.disposed = true;
			this.manager.RemoveTimer(this);
			this.timerHandle.Dispose();
		}
		#endregion
	}
}
