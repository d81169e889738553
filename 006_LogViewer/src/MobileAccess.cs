/*
 * Watches remote action states over a long poll. StartObserving takes an action list and starts a
 * background thread. That thread registers one observer entry per action, then repeatedly fetches
 * changes since the last seen sequence and raises ActionStateChanged with them. This continues
 * until Dispose clears the run flag, after which the observer is removed on the server.
 * ActionStateChangedEventArgs extracts the state changes from each poll result in sequence order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IXLAVO.SkyCommand.DTO;
using System.Threading;
using SkyCommandClient;
using IR.Logging;

namespace LogViewer
{
    #region ActionObserver class

    public class ActionStateChangedEventArgs : EventArgs
    {
        public ActionStateChangedEventArgs(LongPollDataResult result)
        {
            RawResult = result;

            // Items without a multipath state change are dropped and the rest are ordered by
            // Sequence, so changes arriving as sequences 7, 5, 6 reach handlers as 5, 6, 7.
            ActionStateChanges =
                result
                    .Data
                    .Select(x => x.MultipathStateChange)
                    .Where(x => x != null)
                    .OrderBy(x => x.Sequence)
                    .ToList();
        }

        /// <summary>
        /// The raw result data from the long poll. It's not unusual for data regarding
        /// more than one Action to be returned.
        /// </summary>
        public LongPollDataResult RawResult { get; private set; }

        /// <summary>
        /// A sorted list of ActionState changes.
        /// </summary>
        public List<MultipathStateChangeEventData> ActionStateChanges { get; private set; }
    }

    internal class ActionObserver : IDisposable
    {
        private readonly SkyCommandConnection _connection;
        private Thread _thread;
        private ActionList _actions;
        private bool _doRun;

        /// <summary>
        /// Raised on the polling thread, not the UI thread, once for every poll result, including
        /// results that carry no state changes.
        /// </summary>
        public EventHandler<ActionStateChangedEventArgs> ActionStateChanged;

        internal ActionObserver(SkyCommandConnection connection)
        {
            _connection = connection;
            // Marked as a background thread so it does not keep the process alive on exit.
            _thread = new Thread(Run) { IsBackground = true };
        }

        private void OnMultipathStateChange(LongPollDataResult result)
        {
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot cause a null reference here.
            var h = ActionStateChanged;

            if (null == h)
                return;

            h(this, new ActionStateChangedEventArgs(result));
        }

        internal void StartObserving(ActionList actions)
        {
            // The run flag and the action list are set before the thread starts because Run reads
            // both as soon as it begins.
            _doRun = true;
            _actions = actions;

            _thread.Start();
        }

        private void Run()
        {
            try
            {
                var create =
                    new CreateObserverRequest();

                foreach (var action in _actions.Actions)
                {
                    create.Observers.Add(
                        new ObserverInfo
                        {
                            Name = "ActionState",
                            Arguments =
                                (new[]
                                {
                                        new KeyValuePair<string, string>("DeviceID", action.DeviceID),
                                        new KeyValuePair<string, string>("ActionID", action.ActionID)
                                }).ToDictionary(x => x.Key, x => x.Value)
                        });
                }

                var observer = _connection.Post<CreateObserverResult>(create);

                while (_doRun)
                {
                    var data = _connection.Get<LongPollDataResult>(
                        new LongPollDataRequest
                        {
                            ID = observer.ID,
                            Sequence = observer.Sequence,
                        });

                    // Advancing to MaxSequence makes the next poll ask only for changes after the
                    // ones just delivered.
                    observer.Sequence = data.MaxSequence;

                    OnMultipathStateChange(data);

                    Thread.Sleep(100);
                }

                // Reached only when the loop ends normally; an exception jumps to the catch blocks
                // and skips this destroy request.
                var destroy = _connection.Post<DestroyObserverResult>(
                    new DestroyObserverRequest
                    {
                        ID = observer.ID
                    });
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception exception)
            {
                Log.WriteException(LogLevel.ERROR, exception, exception.Message);
            }
        }

        public void Dispose()
        {
            // Run sees the cleared flag at its next loop check, so the current poll and handler
            // call finish first and the server observer is destroyed afterwards.
            _doRun = false;
            // NOTE: the Thread is not interrupted - it comes to a natural termination at the end of the loop
        }
    }

    #endregion
}
