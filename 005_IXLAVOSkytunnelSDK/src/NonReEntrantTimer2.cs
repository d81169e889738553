/*
 * Wraps a System.Threading.Timer that is only ever armed one-shot and is re-armed after each
 * callback. _ensureWillNextRunAtUTC is the deadline by which the next run should happen (from the
 * period or EnsureWillRunWithin), and _neverRunBeforeUTC is an earliest allowed time set from a
 * due time; SetupTimer arms the timer for the later of the two. Every state change happens under
 * _lock, and while the callback runs SetupTimer does nothing, leaving RunCallback to re-arm in its
 * finally block.
 */
using Client;
using System;
using System.Threading;

namespace IXLAVO.Skytunnel.SDK
{
    public class NonReEntrantTimer2 : IDisposable
    {
        private readonly TimerCallback _callback;
        private readonly Timer _timer;
        private int _periodMs;
        private MonotonicTime _ensureWillNextRunAtUTC = MonotonicTime.MinValue;
        private MonotonicTime _neverRunBeforeUTC = MonotonicTime.MinValue;
        private readonly object _lock = new object();
        private bool _running;

        public NonReEntrantTimer2(TimerCallback callback, string name, object state = null, int period = -1)
        {
            _callback = callback;
            // Created disarmed; every later Change passes an infinite period, so each arming fires
            // at most once.
            _timer = new Timer((o) => RunCallback(o), state, Timeout.Infinite, Timeout.Infinite);
            // With the default period of -1 (Timeout.Infinite) the deadline becomes MinValue and
            // the timer stays disarmed.
            ChangePeriod(period);
        }

        public void ChangePeriod(int period)
        {
            lock (_lock)
            {
                _periodMs = period;
                // For example, period 5000 at time T gives a deadline of T+5s, replacing any
                // sooner deadline from EnsureWillRunWithin.
                _ensureWillNextRunAtUTC = CalculateNextWillRun(MonotonicTime.Now);
                SetupTimer();
            }
        }

        public void ChangeDueTime(int dueTime)
        {
            var now = MonotonicTime.Now;
            lock (_lock)
            {
                // -1 clears the earliest-run bound; for example, dueTime 2000 means no run before
                // now+2s, even if the period deadline is sooner.
                if (dueTime == -1)
                {
                    _neverRunBeforeUTC = MonotonicTime.MinValue;
                }
                else
                {
                    _neverRunBeforeUTC = now + TimeSpan.FromMilliseconds(dueTime);
                }
                SetupTimer();
            }
        }

        public void Change(int due, int period)
        {
            var now = MonotonicTime.Now;
            lock (_lock)
            {
                _periodMs = period;
                _ensureWillNextRunAtUTC = CalculateNextWillRun(now);
                _neverRunBeforeUTC = due != -1 ? now + TimeSpan.FromMilliseconds(due) : MonotonicTime.MinValue;

                SetupTimer();
            }
        }

        /// <summary>
        /// Only brings the next run earlier; a later request leaves the stored time unchanged.
        /// </summary>
        public void EnsureWillRunWithin(TimeSpan runWithin)
        {
            var when = MonotonicTime.Now + runWithin;
            lock (_lock)
            {
                // MinValue means no deadline is pending, so any request is taken; with a deadline
                // 10s away, a 1s request moves it to 1s and a 30s request is ignored.
                if (_ensureWillNextRunAtUTC == MonotonicTime.MinValue || when < _ensureWillNextRunAtUTC)
                {
                    _ensureWillNextRunAtUTC = when;
                    SetupTimer();
                }
            }
        }

        private void RunCallback(object o)
        {
            // Taken before the callback, so the next deadline counts from the start of the run:
            // with period 1000 and a 300 ms callback, the next run is due about 700 ms after it
            // returns.
            var now = MonotonicTime.Now;
            lock (_lock)
            {
                _running = true;
            }
            try
            {
                _callback(o);
            }
            finally
            {
                lock (_lock)
                {
                    _running = false;
                    // This overwrites any deadline set by EnsureWillRunWithin while the callback
                    // ran, replacing it with one period after this run started.
                    _ensureWillNextRunAtUTC = CalculateNextWillRun(now);
                    SetupTimer();
                }
            }
        }

        private void SetupTimer()
        {
            // While a callback runs, RunCallback re-arms the timer once it returns.
            if (_running)
            {
                return;
            }
            var callAt = MonotonicTime.MinValue;
            // On a tie the deadline wins. Clearing _neverRunBeforeUTC here means a due time delays
            // a single run only.
            if (_neverRunBeforeUTC > _ensureWillNextRunAtUTC)
            {
                callAt = _neverRunBeforeUTC;
                _neverRunBeforeUTC = MonotonicTime.MinValue;
            }
            else
            {
                callAt = _ensureWillNextRunAtUTC;
            }

            // Both values are MinValue, so nothing is scheduled and the timer is disarmed.
            if (callAt == MonotonicTime.MinValue)
            {
                try
                {
                    // Swallowing ObjectDisposedException lets calls after Dispose, including a
                    // running callback's finally block, end quietly.
                    _ = _timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
                catch (ObjectDisposedException)
                {
                }
                return;
            }

            long dueTimeMs = callAt.TickCount - MonotonicTime.Now.TickCount;
            // An overdue time is clamped to 0 so the run fires at once; Timer.Change would throw
            // on a negative value other than -1.
            if (dueTimeMs < 0)
            {
                dueTimeMs = 0;
            }
            try
            {
                _ = _timer.Change(dueTimeMs, Timeout.Infinite);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private MonotonicTime CalculateNextWillRun(MonotonicTime now)
        {
            // Timeout.Infinite maps to MinValue, which SetupTimer reads as no periodic deadline.
            return _periodMs != Timeout.Infinite ? now + TimeSpan.FromMilliseconds(_periodMs) : MonotonicTime.MinValue;
        }

        public void Dispose()
        {
            // Timer.Dispose() does not wait for a callback that is already running.
            _timer.Dispose();
        }
    }
}
