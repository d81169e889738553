/*
 * Keeps the timers it creates, all sharing one TimerQueue. When the system clock changes, every
 * timer is rescheduled. Refresh starts the queue once. Stop unsubscribes from the clock event and
 * shuts the queue down.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading;
using Microsoft.Win32;

namespace Scheduling {
    public class ScheduleManager : IDisposable {
        private List<ScheduleTimer> timers = new List<ScheduleTimer>();
        private TimerQueue timerQueue = new TimerQueue();
        private bool queueStarted;

        public ScheduleManager() {
            SystemEvents.TimeChanged += SystemEvents_TimeChanged;
        }

        public void Refresh() {
            // Guards against starting the queue a second time.
            if (queueStarted) return;
            queueStarted = true;
            timerQueue.Start();
        }
        
        public void Dispose() {
            Stop();
        }

        public void Stop() {
            SystemEvents.TimeChanged -= SystemEvents_TimeChanged;
            timerQueue.Shutdown();
        }

        public ScheduleTimer CreateTimer(Schedule schedule, TimerCallback callback, object state) {
            var timer = new ScheduleTimer(this, schedule, callback, state, timerQueue);
            timers.Add(timer);
            // The timer is scheduled as soon as it is registered, before it is returned.
            timer.Reschedule();
            return timer;
        }

        public bool RemoveTimer(ScheduleTimer timer) {
            // Returns false if the timer was not registered. A removed timer is no longer
            // rescheduled on clock changes.
            return timers.Remove(timer);
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e) {
            foreach (var timer in timers) {
                timer.Reschedule();
            }
        }
    }
}
