// Part of the Processor stand-in: the STU commands of the client's main window (remove from monitoring,
// monitoring state, unapprove, statistics reset, bulk commands, firmware update, hard reset, remote access).
// No device is attached: a command changes the stored STU where it has a field for it, an operation reports
// per destination STU what it was given to send, and every command is logged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast;

namespace Processor
{
    public partial class StuStateManager
    {
        /// <summary>Takes the STUs out of the store; true when every ID named one.</summary>
        public bool RemoveStateHandler(params Guid[] dbStuIDs)
        {
            Log("Remove from monitoring", EDirection.Internal, dbStuIDs);
            bool all = true;
            foreach (Guid id in dbStuIDs)
            {
                all &= Stu(id) != null;
                m_store.Delete(typeof(STU), id);
            }
            return all;
        }

        /// <summary>Sets the state of each stored STU named (an empty ID names none); true when every ID named one.</summary>
        public bool SetSTUMonitoringState(EStuMonitoringState monitoringState, params Guid[] dbStuIDs)
        {
            bool all = true;
            foreach (Guid id in dbStuIDs)
            {
                STU stu = Stu(id);
                all &= stu != null;
                if (stu == null)
                    continue;
                stu.MonitoringState = monitoringState;
                m_store.Save(stu);
            }
            Log("Set the monitoring state to " + monitoringState, EDirection.Internal, dbStuIDs);
            return all;
        }

        /// <summary>Starts each stored STU's up/down statistics of this month again.</summary>
        public void ResetStuMonthlyUpDownStatistics(ICollection<Guid> dbStuIDs)
        {
            foreach (STU stu in dbStuIDs.Select(Stu).Where(s => s != null))
            {
                stu.ModemPassthroughStats.Reset();
                m_store.Save(stu);
            }
            Log("Reset the monthly up/down statistics", EDirection.Internal, dbStuIDs);
        }

        /// <summary>The stored STUs carry no approval: none is changed.</summary>
        public int UnapproveAllSTUs()
        {
            Log("Unapprove all STUs", EDirection.Internal, new Guid[0]);
            return 0;
        }

        public IBulkCommand CreateBulkCommand()
        {
            return new BulkCommand(this);
        }

        public IFirmwareUpdate CreateFirmwareUpdate(string username = "")
        {
            return new FirmwareUpdate(this, username);
        }

        public void SendHardReset(Guid stuID, IEnumerable<string> smsDestinations)
        {
            Log("Hard reset by SMS to " + string.Join(", ", smsDestinations), EDirection.ToSTU, new[] { stuID });
        }

        public void SendHardReset(Guid stuID, IPFastMessage.Path path)
        {
            Log("Hard reset over " + path, EDirection.ToSTU, new[] { stuID });
        }

        public void SendHardReset(Guid stuID, TimeSpan interval)
        {
            Log("Hard reset every " + interval, EDirection.ToSTU, new[] { stuID });
        }

        /// <summary>The grant lasts the given minutes, which no STU field holds: it is logged; true for a stored STU.</summary>
        public bool AllowRemoteAccess(Guid stuID, int time)
        {
            Log("Allow remote access for " + time + " minutes", EDirection.ToSTU, new[] { stuID });
            return Stu(stuID) != null;
        }

        private STU Stu(Guid id)
        {
            return (STU)m_store.Get(typeof(STU), id);
        }

        /// <summary>Logs the command to the message log once for each STU it names, or once when it names none.</summary>
        internal void Log(string command, EDirection direction, ICollection<Guid> stuIDs)
        {
            foreach (STU stu in stuIDs.Where(id => id != Guid.Empty).Select(Stu))
                ProcessorLog.Write(ELogLevel.Command, command + (stu != null ? " (" + stu.STUName + ")." : " (no such STU)."), stu, direction);
            if (stuIDs.Count == 0)
                ProcessorLog.Write(ELogLevel.Command, command + ".");
        }
    }

    /// <summary>
    /// A command to the destination STUs, in steps (Configure.cs): each is reported in progress, then one after
    /// another done with what was sent to it; aborted, or replaced by the next command, those not done end failed.
    /// </summary>
    public class BulkCommand : MarshalByRefObject, IBulkCommand
    {
        private readonly StuStateManager m_manager;
        private Steps m_steps;

        public BulkCommand(StuStateManager manager)
        {
            m_manager = manager;
            DestinationSTUs = new List<Guid>();
        }

        public event EventHandler<BulkCommandStatusArgs> CommandStatus;

        public List<Guid> DestinationSTUs { get; set; }
        public string CommandText { get; set; }
        public IPFastMessage.Path Path { get; set; }

        public void Start()
        {
            Run("Command " + CommandText);
        }

        public void Start(string strCmd, IPFastMessage.Path path)
        {
            CommandText = strCmd;
            Path = path;
            Start();
        }

        public void StartUpdateDeviceTime()
        {
            Run("Set device time to " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public void Abort()
        {
            m_manager.Log("Abort the command", EDirection.ToSTU, DestinationSTUs);
            Steps.Stop(ref m_steps);
        }

        private void Run(string command)
        {
            var stus = new List<Guid>(DestinationSTUs);
            var done = new HashSet<Guid>();
            string sent = command + " over " + Path;
            m_manager.Log(sent, EDirection.ToSTU, stus);
            var steps = new List<Action> { () => stus.ForEach(id => Report(id, sent, EBulkCommandStatus.InProgress)) };
            steps.AddRange(stus.Select(id => (Action)(() => { done.Add(id); Report(id, "Sent: " + sent, EBulkCommandStatus.Success); })));
            Steps.Stop(ref m_steps);
            m_steps = new Steps(steps, finished => stus.Where(id => !done.Contains(id)).ToList().ForEach(id => Report(id, "Cancelled", EBulkCommandStatus.Fail)));
        }

        private void Report(Guid stuID, string response, EBulkCommandStatus status)
        {
            Steps.Raise(ref CommandStatus, this, new BulkCommandStatusArgs(stuID, response, status));
        }
    }

    /// <summary>
    /// A firmware update to the destination STUs, in steps (Configure.cs): each is reported sending, then one after
    /// another sent, with the firmware's hash and the way it goes.
    /// </summary>
    public class FirmwareUpdate : MarshalByRefObject, IFirmwareUpdate
    {
        private readonly StuStateManager m_manager;
        private readonly string m_username;

        public FirmwareUpdate(StuStateManager manager, string username)
        {
            m_manager = manager;
            m_username = username;
            DestinationSTUs = new List<Guid>();
        }

        public event EventHandler<FirmwareUpdateStatusArgs> CommandStatus;

        public EFirmwareDownloadVia DownloadVia { get; set; }
        public List<Guid> DestinationSTUs { get; set; }
        public byte[] FirmwareHash { get; set; }
        public string SkytunnelFileName { get; set; }
        public IPFastMessage.Path Path { get; set; }

        public void SendFirmwareUpdateCommand()
        {
            var stus = new List<Guid>(DestinationSTUs);
            string sent = string.Format("Firmware {0} via {1}{2} over {3}", BitConverter.ToString(FirmwareHash).Replace("-", ""),
                DownloadVia, DownloadVia == EFirmwareDownloadVia.SkyTunnel ? " (" + SkytunnelFileName + ")" : "", Path);
            m_manager.Log(sent + ", for " + m_username, EDirection.ToSTU, stus);
            var steps = new List<Action> { () => stus.ForEach(id => Report(id, "Sending")) };
            steps.AddRange(stus.Select(id => (Action)(() => Report(id, "Sent"))));
            new Steps(steps, done => { });

            void Report(Guid stuID, string status) => Steps.Raise(ref CommandStatus, this, new FirmwareUpdateStatusArgs(stuID, status, sent));
        }
    }
}
