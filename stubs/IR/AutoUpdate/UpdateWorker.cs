// Stand-in for the maker's update library (IR.AutoUpdate): the update service's worker contract and progress.
using System;

namespace IR.AutoUpdate
{
    /// <summary>What a client starts and watches on the update service.</summary>
    public interface IAutoUpdateMonitor
    {
        event EventHandler<UpdateProgressEventArgs> Progress;

        void Start();

        void Cancel();
    }

    /// <summary>Marks an object that reports update progress.</summary>
    public interface IUpdateProgress
    {
    }

    /// <summary>Base of the service's workers: each reaches its client by reference.</summary>
    public abstract class UpdateWorkerBase : MarshalByRefObject
    {
    }

    /// <summary>What a client asks the update service for: the server to update from, and its own folder.</summary>
    [Serializable]
    public class AutoUpdateArgs
    {
        public string ServerAddress { get; set; }

        public int ServerPort { get; set; }

        public string AppBaseDir { get; set; }
    }

    [Serializable]
    public class UpdateProgressEventArgs : EventArgs
    {
        public enum ProgressStatus
        {
            PROGRESSING,
            SUCCESS,
            ERROR,
        }

        public UpdateProgressEventArgs(ProgressStatus status, int current, int total, string info, object retObj = null)
        {
            Status = status;
            Current = current;
            Total = total;
            Info = info;
            ReturnObject = retObj;
        }

        public ProgressStatus Status { get; private set; }

        public int Current { get; private set; }

        public int Total { get; private set; }

        public string Info { get; private set; }

        public object ReturnObject { get; private set; }
    }

    /// <summary>
    /// Maps the progress within a stage (a position out of a total) onto the stage's range of the
    /// whole job, out of 100.
    /// </summary>
    public class ProgressMapper
    {
        private string m_stage = "";
        private int m_from;
        private int m_to = 100;

        public void BeginStage(string name, int from, int to)
        {
            m_stage = name ?? "";
            m_from = from;
            m_to = to;
        }

        public void ConvertProgresss(ref string info, ref int position, ref int total)
        {
            if (total > 0)
                position = m_from + (int)((long)(m_to - m_from) * position / total);
            total = 100;
            if (m_stage.Length > 0)
                info = m_stage + ": " + info;
        }
    }
}
