using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Scheduling
{

    /// <summary>
    /// Runs timer callbacks on a dedicated worker thread, ordered by their due time.
    /// </summary>
    public class TimerQueue2 : System.IDisposable
    {
        private long nextTimerId;

        private Thread workerThread;

        private bool stopRequested;

        /// <summary>
        /// The list is ordered by due time, so Values[0] is always the earliest slot. It also
        /// serves as the lock for all queue state.
        /// </summary>
        private SortedList<long, TimerQueue2.TimeSlot> slots = new SortedList<long, TimerQueue2.TimeSlot>();

        public TimerQueue2() : this(false) { }

        public TimerQueue2(bool startImmediately)
        {
            workerThread = new Thread(Run);
            workerThread.Name = "TimerQueue2";
            if (startImmediately)
            {
                workerThread.Start();
            }
        }

        /// <summary>
        /// Start thread to enable queue
        /// </summary>
        public void Start()
        {
            workerThread.Start();
        }

        /// <summary>
        /// Requests the worker thread to stop.
        /// </summary>
        public void Stop()
        {
            lock (slots)
            {
                // Only a started, live thread is signalled. On an unstarted thread, stopRequested
                // stays false.
                if (workerThread.ThreadState == ThreadState.Running || workerThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    stopRequested = true;
                    Monitor.PulseAll(slots);
                }
            }
        }

        /// <summary>
        /// Clears all pending timers and prepares a new worker thread. Call Start() to run it.
        /// </summary>
        public void Restart()
        {
            lock (slots)
            {
                stopRequested = false;
                slots.Clear();
                // A Thread cannot be started again once it has run, so a new one is created.
                workerThread = new Thread(Run);
                workerThread.Name = "TimerQueue2";
                Monitor.PulseAll(slots);
            }
        }

        #region High-resolution timer support

        private long NewTimerId()
        {
            // Interlocked keeps ids unique across threads, and the first id is 1.
            return Interlocked.Increment(ref nextTimerId);
        }

        private long Now()
        {
            return UniqueIdGenerator.NextId;
        }

        #endregion

        /// <summary>
        /// Create a milli-second precision timer. Use Dispose to terminate a Timer.
        /// </summary>
        /// <param name="delayMS">Number of milli-seconds from now to when Callback is invoked.</param>
        /// <param name="callback">Method to invoke when timer expires.</param>
        /// <param name="state">Argument to callback - doesn't have to be a string.</param>
        /// <returns>Instance of a Timer class to allow for prolonging or canceling the timeout event.</returns>
        public QueueTimer Schedule(long delayMS, TimerCallback callback, object state)
        {
            // The due time is Now() plus a delay in milliseconds, so Now() has to count in
            // milliseconds for the delay to mean that.
            long timerSignalTime = Now() + delayMS;
            QueueTimer t = new QueueTimer(
                this,
                timerSignalTime,
                NewTimerId(),    // Unique timer Id
                callback,
                state);
            Enqueue(t);
            return t;
        }

        public QueueTimer Schedule(Timestamp ts, TimerCallback callback, object state)
        {
            // ts.Value is taken as the absolute due time, with no offset from Now().
            long timerSignalTime = ts.Value;
            QueueTimer t = new QueueTimer(
                this,
                timerSignalTime,
                NewTimerId(),    // Unique timer Id
                callback,
                state);
            Enqueue(t);
            return t;
        }

        /// <summary>
        /// Create timer without starting it. Use Arm() to schedule it.
        /// </summary>
        public QueueTimer CreateTimer(TimerCallback callback, object state)
        {
            // The due time and id stay -1 until Arm assigns them.
            return new QueueTimer(this, callback, state);
        }

		/// <summary>
		/// Requests the worker thread to stop.
		/// </summary>
        public void Dispose()
        {
            Stop();
        }

        private void Enqueue(TimerQueue2.ITimerEntry entry)
        {
            lock (slots)
            {
                // Timers with the same due time share one slot, keyed by their ids. Example: Now()
                // 5000 plus a delay of 200 gives key 5200.
                if (!slots.ContainsKey(entry.DueTime))
                {
                    slots.Add(entry.DueTime, new TimerQueue2.TimeSlot(entry.DueTime));
                }
                slots[entry.DueTime].AddTimer(entry);
                // This wakes the worker so it recalculates its wait against a possibly earlier
                // head.
                Monitor.PulseAll(slots);
            }
        }

        private void Remove(TimerQueue2.ITimerEntry entry)
        {
            lock (slots)
            {
                // If the worker already took the slot, nothing is removed here. An emptied slot
                // stays in the list and fires nothing when it comes due.
                if (slots.ContainsKey(entry.DueTime))
                {
                    TimerQueue2.ITimerEntry i = slots[entry.DueTime].TakeTimer(entry.Period);
                }
            }
        }

        private void RescheduleEntry(TimerQueue2.ITimerEntry entry, long delayMS)
        {
            long num = Now() + delayMS;
            // When the due time is unchanged, the entry keeps its slot and id and nothing is
            // requeued.
            if (num == entry.DueTime)
            {
                return;
            }
            lock (slots)
            {
                if (slots.ContainsKey(entry.DueTime))
                {
                    TimerQueue2.ITimerEntry o = slots[entry.DueTime].TakeTimer(entry.Period);
                }
                entry.DueTime = num;
                // This fresh id makes Fire ignore any copy of this entry left in a slot that the
                // worker has already removed from the list.
                entry.Period = NewTimerId();
                // This runs while the lock is held. Monitor is reentrant on the same thread, so
                // Enqueue's lock does not block.
                Enqueue(entry);
            }
        }

        private void WaitForSignal()
        {
            // Wait releases the lock on slots until Enqueue or Stop calls PulseAll.
            bool flag = Monitor.Wait(slots);
            if (stopRequested || workerThread != Thread.CurrentThread)
            {
                // The exception unwinds Run through its catch, which ends the worker thread.
                throw new OperationCanceledException("Thread Disposed");
            }
        }

        private void WaitForSignal(long timeoutMs)
        {
            bool flag = Monitor.Wait(slots, (int)timeoutMs);
            if (stopRequested || workerThread != Thread.CurrentThread)
            {
                throw new OperationCanceledException("Thread Disposed");
            }
        }

        private void Run()
        {
            try
            {
                while (!stopRequested)
                {
                    TimerQueue2.TimeSlot slot;
                    lock (slots)
                    {
                        if (workerThread != Thread.CurrentThread)
                        {
                            throw new OperationCanceledException("Thread Disposed");
                        }
                        while (slots.Count == 0)
                        {
                            WaitForSignal();
                        }
                        long num;
                        // This is recomputed after every wake, because an Enqueue may have put an
                        // earlier slot at index 0. Example: due 1250 and now 1200 means the worker
                        // waits 50.
                        while ((num = slots.Values[0].GetTicksUntilDue(Now())) > 0L)
                        {
                            WaitForSignal(num);
                        }
                        slot = slots.Values[0];
                        slots.RemoveAt(0);
                    }
                    // Callbacks run after the lock is released, so other threads can schedule,
                    // move or cancel timers while a slot fires.
                    slot.FireTimers();
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Automatic Timer class for timing events with millisecond precision.
        /// To create and start, use TimerQueue2.Schedule() and specify a delay in MS and a callback to be invoked at timeout.
        /// To cancel use the timer's Cancel() or Dispose() method.
        /// To prolong a timer, use the timer's Arm(delay) method.
        /// </summary>
        public class QueueTimer : ITimerEntry, IDisposable
        {
            private TimerQueue2 queue;

            private TimerCallback callback;

            private object state;

            private bool armed;

            /// <summary>
            /// Invoked from TimerQueue2.Schedule().
            /// Creates a very high precision timer to signal or extend timers into the future.
            /// </summary>
            /// <param name="queue">Parent TimerQueue2 queue of this timer.</param>
            /// <param name="timerSignalTime">High precision Tick when this timer is supposed to expire and signal.</param>
            /// <param name="id">Unique Id to identify this timer instance to use when resetting the signal time during the queue's run loop.</param>
            /// <param name="callback">Method to invoke when timer expires.</param>
            /// <param name="state">Argument to callback - doesn't have to be a string.</param>
            internal QueueTimer(TimerQueue2 queue, long timerSignalTime, long id, TimerCallback callback, object state)
                : this(queue, callback, state)
            {
                dueTime = timerSignalTime;
                timerId = id;
                armed = true;
            }

            private long dueTime = -1;

            private long timerId = -1;

            private object syncRoot = new object();

            /// <summary>
            /// Invoked when a timer is created without being scheduled. The signal time is set when Arm() is invoked.
            /// </summary>
            /// <param name="queue">Parent TimerQueue2 queue of this timer.</param>
            /// <param name="callback">Method to invoke when timer expires.</param>
            /// <param name="state">Argument to callback - doesn't have to be a string.</param>
            internal QueueTimer(TimerQueue2 queue, TimerCallback callback, object state)
            {
                this.queue = queue;
                this.callback = callback;
                this.state = state;
            }

            long TimerQueue2.ITimerEntry.DueTime
            {
                get
                {
                    return dueTime;
                }
                set
                {
                    dueTime = value;
                }
            }

            long TimerQueue2.ITimerEntry.Period
            {
                get
                {
                    return timerId;
                }
                set
                {
                    timerId = value;
                }
            }

            void TimerQueue2.ITimerEntry.Fire(long id)
            {
                // Arm takes this same lock, so a call to Arm from another thread waits for a
                // running callback to finish.
                lock (syncRoot)
                {
                    armed = false;
                    // Rescheduling gives the timer a new id. A slot the worker already took still
                    // holds the old id, so the callback is skipped here, and a moved timer does
                    // not fire at its old time.
                    if (timerId == id)
                    {
                        callback(state);
                    }
                }
            }

            /// <summary>
            /// Returns true while this timer is scheduled and has neither fired nor been canceled. Arm() enables it again.
            /// </summary>
            public bool IsArmed
            {
                get
                {
                    object obj = syncRoot;
                    bool flag = false;
                    bool result;
                    try
                    {
                        Monitor.Enter(obj, ref flag);
                        result = armed;
                    }
                    finally
                    {
                        if (flag)
                        {
                            Monitor.Exit(obj);
                        }
                    }
                    return result;
                }
            }

            /// <summary>
            /// Set/Reset timer signal time. The callback will be invoked when the delay time is over. If the callback is already invoked once, the IsArmed
            /// property will be false and you must first use the Arm() method to 'enable' the timer for the next expiration.
            /// </summary>
            /// <param name="delayMS">Number of milli-seconds from the time Arm() is called to when Callback is invoked.</param>
            public void Arm(long delayMS)
            {
                object obj = syncRoot;
                bool flag = false;
                try
                {
                    Monitor.Enter(obj, ref flag);
                    armed = true;
                    queue.RescheduleEntry(this, delayMS);
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }

            /// <summary>
            /// Same as Arm but without taking the timer's lock, so it can be invoked from the callback.
            /// </summary>
            public void Reschedule(long delayMS)
            {
                armed = true;
                queue.RescheduleEntry(this, delayMS);
            }

            /// <summary>
            /// Stops future execution of the queue item represented by this Timer object. No effect if invoked after timer's callback is invoked once.
            /// </summary>
            public void Cancel()
            {
                armed = false;
                queue.Remove(this);
            }

            /// <summary>
            /// Stops future execution of the queue item represented by this Timer object. No effect if invoked after timer's callback is invoked once.
            /// </summary>
            public void Dispose()
            {
                Cancel();
            }
        }

        /// <summary>
        /// Holds the timers that share one due time.
        /// </summary>
        private class TimeSlot
        {
            private long dueTime;
            private Dictionary<long, TimerQueue2.ITimerEntry> timers = new Dictionary<long, TimerQueue2.ITimerEntry>();

            /// <summary>
            /// Invoked by TimerQueue2.Enqueue() with the due time of the slot.
            /// </summary>
            public TimeSlot(long key)
            {
                dueTime = key;
            }

            private delegate void FireDelegate(long taskID);

            /// <summary>
            /// Invoked by sorted list execution queue to invoke callback methods for expired tasks.
            /// </summary>
            public void FireTimers()
            {
                foreach (KeyValuePair<long, TimerQueue2.ITimerEntry> keyValuePair in timers)
                {
                    // Each timer receives the key it was stored under, and Fire compares that key
                    // with its current id.
                    DelegateInvoker.Invoke(new TimerQueue2.TimeSlot.FireDelegate(keyValuePair.Value.Fire), new object[]
                    {
                        keyValuePair.Key
                    });
                }
            }

            /// <summary>
            /// Invoked by the TimerQueue2's queue methods to insert the queue task into the internal data structure in constant time.
            /// </summary>
            public void AddTimer(TimerQueue2.ITimerEntry item)
            {
                // Dictionary.Add throws on a duplicate id; ids from NewTimerId are distinct.
                timers.Add(item.Period, item);
            }

            /// <summary>
            /// Invoked by the TimerQueue2's queue methods to remove a task from the internal data structure in constant time. This is used to reset
            /// the due time of a timer. The timer is removed and re-inserted.
            /// </summary>
            public TimerQueue2.ITimerEntry TakeTimer(long id)
            {
                if (!timers.ContainsKey(id))
                {
                    // This returns null when the id is absent from this slot.
                    return null;
                }
                TimerQueue2.ITimerEntry result = timers[id];
                bool flag = timers.Remove(id);
                return result;
            }

            /// <summary>
            /// Computes how long the thread in TimerQueue2.Run() will be set to sleep.
            /// </summary>
            public long GetTicksUntilDue(long highResolutionCurrentTimeMs)
            {
                // A result of zero or less means the slot is due, and the worker fires it.
                return dueTime - highResolutionCurrentTimeMs;
            }
        }

        private interface ITimerEntry
        {
            long DueTime
            {
                get;
                set;
            }

            long Period
            {
                get;
                set;
            }

            void Fire(long id);
        }
    }
}
