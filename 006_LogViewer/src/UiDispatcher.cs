using System;
using System.Threading;
using IR.Logging;

namespace LogViewer
{
    /// <summary>
    /// Runs work off the UI thread; the work reaches controls again through Control.Invoke.
    /// </summary>
    public static class UiDispatcher
    {
        /// <summary>
        /// Queues the delegate on a pool thread and returns at once.
        /// </summary>
        public static void BeginInvoke(Delegate method, object[] args)
        {
            ThreadPool.QueueUserWorkItem(delegate { method.DynamicInvoke(args); });
        }

        public static void RunAsync(Delegate method, object[] args)
        {
            BeginInvoke(method, args);
        }

        /// <summary>
        /// As BeginInvoke, but an exception thrown by the delegate is logged instead of ending
        /// the process.
        /// </summary>
        public static void ExecuteOnBackgroundThreadAndCatchExceptions(Delegate method, object[] args)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    method.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    Log.WriteException(LogLevel.Error, ex.InnerException ?? ex, "Background operation {0} failed", method.Method.Name);
                }
            });
        }
    }
}
