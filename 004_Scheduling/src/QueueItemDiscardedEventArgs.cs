/*
 * Event data carrying one queue item of type T, which callers assign through the settable property
 * after the parameterless constructor runs.
 */
using System;

namespace Scheduling
{
    public class QueueItemDiscardedEventArgs<T> : EventArgs
    {
        public QueueItemDiscardedEventArgs()
        {
        }

        public T QueueItemDiscarded
        {
            get
            {
                return this.queueItemDiscarded;
            }
            set
            {
                this.queueItemDiscarded = value;
            }
        }

        /// <summary>
        /// Holds default(T) until the property is set.
        /// </summary>
        private T queueItemDiscarded;
    }
}
