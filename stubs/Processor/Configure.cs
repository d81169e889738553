// Part of the Processor stand-in: writing STUs' configuration (the write of the configuration form and of the bulk
// write, and the programming preview). No STU is on the air: a write reports each STU's programming items written,
// then the STU done with its write date stored; aborted, the STUs not done end as cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace Processor
{
    public partial class StuStateManager
    {
        public IAsyncSTUOperation CreateSTUWrite(ICollection<Guid> dbStuIDs)
        {
            return new StuWrite(m_store, dbStuIDs);
        }

        public ISTUProgrammingWriter CreateSTUProgrammingWriter(Guid dbStuID)
        {
            return new StuWrite(m_store, new[] { dbStuID });
        }
    }

    /// <summary>A write of the STUs' configuration; the preview lists the first STU's programming items.</summary>
    public class StuWrite : MarshalByRefObject, ISTUProgrammingWriter
    {
        private readonly DataStore m_store;
        private readonly List<Guid> m_stuIDs;
        private readonly HashSet<Guid> m_done = new HashSet<Guid>();
        private Steps m_steps;

        public StuWrite(DataStore store, ICollection<Guid> stuIDs)
        {
            m_store = store;
            m_stuIDs = stuIDs.ToList();
        }

        public event EventHandler<AsyncSTUOperationEventArgs> Progress;

        public Guid StuID
        {
            get { return m_stuIDs.FirstOrDefault(); }
        }

        public List<StuProgrammingPreviewItem> GetStuProgrammingPreview()
        {
            return StuStateManager.ProgrammingItems(Stu(StuID));
        }

        /// <summary>Each STU in turn: a report per programming item, then done as the last of its steps (an ID naming no STU fails).</summary>
        public void Start()
        {
            var steps = new List<Action>();
            foreach (Guid id in m_stuIDs)
            {
                STU stu = Stu(id);
                if (stu == null)
                {
                    steps.Add(() => End(id, 0, 1, "No STU has this ID", ProgressEventState.CompletedFail));
                    continue;
                }
                ProcessorLog.Write(ELogLevel.Command, "Write the configuration of " + stu.STUName + ".", stu);
                var items = StuStateManager.ProgrammingItems(stu);
                int total = items.Count + 1;
                foreach (var item in items)
                    steps.Add(() => Steps.Raise(ref Progress, this, new AsyncSTUOperationEventArgs(id, total, item.Index, "Writing " + item.Name, ProgressEventState.Running)));
                steps.Add(() =>
                {
                    STU written = Stu(id);
                    written.ProgramWriteDate = DateTime.UtcNow;
                    m_store.Save(written);
                    End(id, total, total, "Configuration written to " + written.STUName, ProgressEventState.CompletedSuccess);
                });
            }
            m_steps = new Steps(steps, done =>
            {
                foreach (Guid id in m_stuIDs.Where(id => !m_done.Contains(id)).ToList())
                    End(id, 0, 1, "Write cancelled", ProgressEventState.CompletedFail);
            });
        }

        public void Abort()
        {
            Steps.Stop(ref m_steps);
        }

        private void End(Guid id, int current, int total, string text, ProgressEventState state)
        {
            m_done.Add(id);
            Steps.Raise(ref Progress, this, new AsyncSTUOperationEventArgs(id, total, current, text, state));
        }

        private STU Stu(Guid id)
        {
            return (STU)m_store.Get(typeof(STU), id);
        }
    }

    /// <summary>
    /// An operation's steps, run one after another on a worker thread with a pause before each, and then its end
    /// (done). Stopped while it runs, its end is called at once (not done) and no step follows.
    /// </summary>
    internal sealed class Steps
    {
        internal const int StepMilliseconds = 250;
        private readonly object m_lock = new object();
        private readonly Action<bool> m_end;
        private bool m_ended;

        public Steps(IList<Action> steps, Action<bool> end)
        {
            m_end = end;
            ThreadPool.QueueUserWorkItem(delegate
            {
                for (int i = 0; i <= steps.Count; i++)
                {
                    Thread.Sleep(StepMilliseconds);
                    lock (m_lock)
                    {
                        if (m_ended)
                            return;
                        if (i < steps.Count)
                            steps[i]();
                        else
                            End(true);
                    }
                }
            });
        }

        /// <summary>Steps of reports: each text with its number and the count of them.</summary>
        public Steps(IList<string> texts, Action<int, int, string> report, Action<bool> end)
            : this(texts.Select((text, i) => (Action)(() => report(i, texts.Count, text))).ToList(), end)
        {
        }

        /// <summary>Stops the steps, if any run, and forgets them.</summary>
        public static void Stop(ref Steps steps)
        {
            Steps running = steps;
            steps = null;
            if (running != null)
                lock (running.m_lock)
                    if (!running.m_ended)
                        running.End(false);
        }

        private void End(bool done)
        {
            m_ended = true;
            m_end(done);
        }

        /// <summary>Raises the event to each handler; a client that can't be reached is dropped.</summary>
        public static void Raise<T>(ref EventHandler<T> handlers, object sender, T args) where T : EventArgs
        {
            var all = handlers;
            if (all == null)
                return;
            foreach (EventHandler<T> each in all.GetInvocationList())
            {
                try
                {
                    each(sender, args);
                }
                catch (Exception)
                {
                    handlers -= each;
                }
            }
        }
    }
}
