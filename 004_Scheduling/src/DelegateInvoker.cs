using System;
using System.Threading;

namespace Scheduling
{
    /// <summary>
    /// Calls a delegate on a thread-pool thread, so one slow callback does not hold up the others.
    /// </summary>
    internal static class DelegateInvoker
    {
        public static void Invoke(Delegate method, object[] args)
        {
            ThreadPool.QueueUserWorkItem(state => method.DynamicInvoke(args));
        }
    }
}
