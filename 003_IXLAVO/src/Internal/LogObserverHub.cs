/*
 * Sends each logged record to every subscribed observer, and passes queries, index builds and
 * time-range lookups to a Lumberjack opened on the settings' log folder. Subscribe adds observers,
 * and RemoveObserver takes one out when it raises ObserverClosed. Both use the same lock on the
 * list.
 */
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Index;
using IXLAVO.FlatFileLogging.Query;
using System.Collections.Generic;
using System.Linq;

using System;

namespace Internal
{
    internal class LogObserverHub
    {

        Lumberjack _ljQuery;
        List<LogObserver> _observers = new List<LogObserver>();

        internal LogObserverHub(LogSettings settings)
        {
            _ljQuery = new Lumberjack(settings.LogFolder);
        }

        internal void Dispatch(LogRecord record)
        {
            List<LogObserver> toNotify;
            lock (_observers)
            {
                // Observers are notified from a snapshot taken under the lock, so subscriptions or
                // removals made while publishing never change the list being iterated. An observer
                // removed meanwhile may still receive this record.
                toNotify = _observers.ToList();
            }

            foreach (var observer in toNotify)
            {
                observer.Publish(record);
            }
        }

        internal IEnumerable<LogRecord> Query(LogFilterImpl filter)
        {
            return _ljQuery.FilterRecords(filter);
        }

        internal LogQueryIndex BuildIndex(LogFilterImpl filter)
        {
            return _ljQuery.BuildIndex(filter);
        }

        internal bool TryGetTimeRange(IXLAVO.FlatFileLogging.ELogLevel logLevel, out DateTime min, out DateTime max)
        {
            return _ljQuery.TryGetTimeRange(logLevel, out min, out max);
        }

        internal LogObserver Subscribe(LogFilterImpl filterImpl)
        {
            var observer = new LogObserver(filterImpl);
            observer.ObserverClosed += RemoveObserver;
            lock (_observers)
            {
                _observers.Add(observer);
            }
            return observer;
        }

        void RemoveObserver(object sender, EventArgs e)
        {
            if (!(sender is LogObserver observer))
                return;

            lock (_observers)
            {
                var removed = _observers.Remove(observer);
                observer.ObserverClosed -= RemoveObserver;
            }
        }
    }
}
