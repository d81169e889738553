/*
 * Tests for a timer queue, a schedule manager and a bounded blocking queue, run against real time
 * with sleeps, waits and a second thread. The timer tests start each queue before scheduling and
 * stop it at the end. The queue tests check what each `Occurrence` value passed to the constructor
 * does when the queue is full.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Scheduling;
using Xunit;

namespace MIP.Tests
{
    public class SchedulingTests
    {
        [Fact]
        public void TimerQueueFiresAnItemAtItsTime()
        {
            var queue = new TimerQueue();
            queue.Start();
            var fired = new ManualResetEvent(false);
            // The item is due 300 ms after now, and `firedAt` starts at `DateTime.MinValue` so a
            // callback that never runs cannot pass the timing check.
            DateTime due = DateTime.Now.AddMilliseconds(300), firedAt = DateTime.MinValue;
            queue.Schedule(due, state => { firedAt = DateTime.Now; fired.Set(); }, null);

            Assert.True(fired.WaitOne(5000));
            // Allows the callback to run at most 50 ms before its due time, since the two clock
            // readings can differ slightly.
            Assert.True(firedAt >= due.AddMilliseconds(-50));
            queue.Stop();
        }

        [Fact]
        public void CancelledTimerDoesNotFire()
        {
            var queue = new TimerQueue();
            queue.Start();
            bool fired = false;
            DateTime due = DateTime.Now.AddMilliseconds(200);
            var handle = queue.Schedule(due, state => fired = true, null);
            handle.Cancel();
            Thread.Sleep(600);

            Assert.False(fired);
            // The due time has passed by now, so the test expects the cancelled handle to fire
            // within the next 300 ms after rescheduling.
            handle.Reschedule(due);
            Thread.Sleep(300);
            Assert.True(fired);
            queue.Stop();
        }

        class EveryTenthOfASecond : Schedule
        {
            public override ScheduleKind Kind { get { return ScheduleKind.Hourly; } }
            protected override void AppendState(System.Text.StringBuilder builder) { }
            protected override void RestoreState(string state) { }
            /// <summary>
            /// Each occurrence is 100 ms after the time passed in, so the timer keeps recurring
            /// quickly.
            /// </summary>
            public override DateTime? NextOccurrence(DateTime from) { return from.AddMilliseconds(100); }
        }

        [Fact]
        public void ScheduleTimerFiresAgainAfterAThrowingCallback()
        {
            new ScheduleManager().Dispose();

            int runs = 0;
            using (var manager = new ScheduleManager())
            {
                manager.Refresh();
                manager.CreateTimer(new EveryTenthOfASecond(), state => { Interlocked.Increment(ref runs); throw new InvalidOperationException(); }, null);
                // Polls for up to 50 × 100 ms, about 5 seconds, and stops early once two runs are
                // counted, which shows the exception did not end the timer.
                for (int i = 0; i < 50 && runs < 2; i++)
                    Thread.Sleep(100);
            }
            Assert.True(runs >= 2);
        }

        [Fact]
        public void FullQueueDiscardsOldestOrNewestByPolicy()
        {
            var dropOldest = new BoundedBlockingQueue<int>(2, Occurrence.Second);
            var discarded = new List<int>();
            dropOldest.OldestItemDiscarded += (s, e) => discarded.Add(e.QueueItemDiscarded);
            // With capacity 2, the third enqueue still succeeds by dropping item 1, so the queue
            // holds 2 and 3.
            Assert.True(dropOldest.TryEnqueue(1) && dropOldest.TryEnqueue(2) && dropOldest.TryEnqueue(3));
            Assert.Equal(new[] { 1 }, discarded);
            Assert.Equal(2, dropOldest.Dequeue());

            var dropNewest = new BoundedBlockingQueue<int>(2, Occurrence.Fourth);
            dropNewest.NewestItemDiscarded += (s, e) => discarded.Add(e.QueueItemDiscarded);
            dropNewest.TryEnqueue(1);
            dropNewest.TryEnqueue(2);
            Assert.False(dropNewest.TryEnqueue(3));
            // `discarded` is shared with the first queue, so it holds 1 from there, then the
            // refused 3.
            Assert.Equal(new[] { 1, 3 }, discarded);
            Assert.Equal(1, dropNewest.Dequeue());
        }

        [Fact]
        public void FullBlockingQueueWaitsForRoom()
        {
            var queue = new BoundedBlockingQueue<int>(1, Occurrence.Third);
            queue.TryEnqueue(1);
            var writer = new Thread(() => queue.TryEnqueue(2));
            writer.Start();

            // After 300 ms the writer is still blocked on the full queue, and the dequeue below
            // makes room for it.
            Assert.False(writer.Join(300));
            Assert.Equal(1, queue.Dequeue());
            Assert.True(writer.Join(5000));
            Assert.Equal(2, queue.Dequeue());
        }

        [Fact]
        public void ClosedQueueRefusesItems()
        {
            var queue = new BoundedBlockingQueue<int>();
            queue.Close();
            Assert.Throws<ObjectDisposedException>(() => queue.TryEnqueue(1));
        }
    }
}
