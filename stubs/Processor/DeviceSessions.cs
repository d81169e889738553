// Part of the Processor stand-in: an STU's diagnostics, its modem passthrough and its remote control. No device is
// attached: diagnostics report each test from the STU's stored details, the passthrough's far end (the STU's modem) is
// a loopback, and remote control keeps the alarm panel's mode, its zones' isolate states and the aux outputs per STU.
// Every command served is logged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IXLAVO.FlatFileLogging;
using IXLAVO.SkyCommand.DTO;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.T4000;

namespace Processor
{
    public partial class StuStateManager
    {
        private readonly Dictionary<Guid, PanelState> m_panels = new Dictionary<Guid, PanelState>();

        public ISTUDiagnostics CreateSTUDiagnostic(Guid stuID)
        {
            return new StuDiagnostics(m_store, stuID);
        }

        public IStuModemPassThrough CreateSTUModemPassThrough(Guid stuID)
        {
            return new StuModemPassThrough(m_store, stuID);
        }

        /// <summary>Every remote control of one STU shares that STU's panel state.</summary>
        public ISTURemoteControl CreateSTURemoteControl(Guid guid)
        {
            lock (m_panels)
            {
                PanelState panel;
                if (!m_panels.TryGetValue(guid, out panel))
                    m_panels[guid] = panel = new PanelState();
                return new StuRemoteControl(m_store, guid, panel);
            }
        }
    }

    /// <summary>What remote control has set on an STU: the panel's mode (Unknown until set) and each zone and aux output given.</summary>
    public class PanelState
    {
        public EntityStates Mode = EntityStates.Unknown;
        public readonly SortedDictionary<int, bool> Isolated = new SortedDictionary<int, bool>();
        public readonly SortedDictionary<int, bool> Aux = new SortedDictionary<int, bool>();
    }

    /// <summary>An operation on one stored STU: its events go out one after another, on a worker, in the order raised.</summary>
    public abstract class DeviceSession : MarshalByRefObject
    {
        protected readonly DataStore m_store;
        protected readonly Guid m_stuID;
        private Task m_sending = Task.FromResult(0);

        protected DeviceSession(DataStore store, Guid stuID)
        {
            m_store = store;
            m_stuID = stuID;
        }

        protected STU Stu { get { return (STU)m_store.Get(typeof(STU), m_stuID); } }

        /// <summary>Logs the command as sent to the STU.</summary>
        protected void Log(string command)
        {
            ProcessorLog.Write(ELogLevel.Command, command, Stu, EDirection.ToSTU);
        }

        protected void Later(Action raise)
        {
            lock (this)
                m_sending = m_sending.ContinueWith(t => raise());
        }
    }

    /// <summary>Each test reports the STU's stored details (SIM, network, Ethernet address, PSTN line, online state) once and ends.</summary>
    public class StuDiagnostics : DeviceSession, ISTUDiagnostics
    {
        public event EventHandler<StuDiagnosticStatusEventArgs> Status;

        public StuDiagnostics(DataStore store, Guid stuID) : base(store, stuID)
        {
        }

        public void Start()
        {
            Report("Diagnostics started", null);
        }

        public void Stop()
        {
            Log("Diagnostics stopped");
        }

        public void StartGPRS()
        {
            Report("GPRS test", null);
        }

        /// <summary>A dual-SIM STU goes over to its other SIM, which the stored STU keeps.</summary>
        public void SwapSIMCard()
        {
            STU stu = Stu;
            if (stu != null && stu.NumSimCards == 2)
            {
                stu.CurrentSimCard = stu.CurrentSimCard == ESimCard.Primary ? ESimCard.Secondary : ESimCard.Primary;
                m_store.Save(stu);
            }
            Report("Swap SIM card", null);
        }

        public void StartPSTNTest()
        {
            STU stu = Stu;
            Report("PSTN test", stu == null ? null : stu.PSTNPresent ? "PSTN line present" : "No PSTN line");
        }

        /// <summary>Passes when the STU is online.</summary>
        public TestReportResponse SendTestReport()
        {
            STU stu = Stu;
            Log("Send test report");
            return stu == null ? new TestReportResponse { ResponseText = "Unknown STU" }
                : new TestReportResponse { Status = stu.OnlineState == ESTUOnlineState.Online, ResponseText = stu.STUName + " is " + stu.OnlineState };
        }

        private void Report(string test, string pstnStatus)
        {
            Log(test);
            STU stu = Stu;
            if (stu == null)
                return;
            var status = new StuDiagnosticStatusEventArgs
            {
                PSTNStatus = pstnStatus,
                GSMStatusText = test + ": " + stu.OnlineState,
                IsGSMStatusOk = stu.OnlineState == ESTUOnlineState.Online,
                CurrentSIM = (int)stu.CurrentSimCard,
                CurrentNetworkOperator = stu.CurrentSimCard == ESimCard.Secondary ? stu.GSMNetwork2 : stu.GSMNetwork,
                EthernetIP = stu.EthernetConfig != null ? stu.EthernetConfig.IPAddress : null,
            };
            Later(() => Steps.Raise(ref Status, this, status));
        }
    }

    /// <summary>The STU's modem as a loopback: what is sent comes back; Stop closes the connection.</summary>
    public class StuModemPassThrough : DeviceSession, IStuModemPassThrough
    {
        public event EventHandler<ModemDataReceivedEventArgs> ModemDataReceived;
        public event EventHandler<EventArgs> ConnectionClosed;

        public StuModemPassThrough(DataStore store, Guid stuID) : base(store, stuID)
        {
        }

        public string SerialNumber { get { STU stu = Stu; return stu != null ? stu.SerialNumber : null; } }

        public EModemPassthroughStartCommandResult Start(bool dropOtherConnections = false)
        {
            Log("Modem passthrough started");
            return Stu != null ? EModemPassthroughStartCommandResult.Started_OK : EModemPassthroughStartCommandResult.Failed_NoResponse;
        }

        public void SendData(byte[] data)
        {
            Later(() => Steps.Raise(ref ModemDataReceived, this, new ModemDataReceivedEventArgs { Data = data }));
        }

        public void Stop()
        {
            Log("Modem passthrough stopped");
            Later(() => Steps.Raise(ref ConnectionClosed, this, EventArgs.Empty));
        }
    }

    /// <summary>
    /// Each command changes the STU's panel state, reports each state it changed through EntityStateChange, then its
    /// result through CommandStatus. The SX panel commands are not served.
    /// </summary>
    public class StuRemoteControl : DeviceSession, ISTURemoteControl
    {
        private readonly PanelState m_panel;

        public event EventHandler<BasicAsyncResultEventArgs> CommandStatus;
        public event EventHandler<EntityStateInfoEventArgs> EntityStateChange;

        public StuRemoteControl(DataStore store, Guid stuID, PanelState panel) : base(store, stuID)
        {
            m_panel = panel;
        }

        public void SetAlarmPanelState(bool bOn)
        {
            var changed = new List<EntityStateInfo>();
            lock (m_panel)
            {
                m_panel.Mode = bOn ? EntityStates.Armed : EntityStates.Disarmed;
                changed.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PanelArea, 1, "", m_panel.Mode));
            }
            Done(bOn ? "Arm panel" : "Disarm panel", changed);
        }

        /// <summary>The panel's mode and each zone's isolate state as kept.</summary>
        public void GetAlarmPanelModeState()
        {
            lock (m_panel)
                Done("Get alarm panel mode", new[] { new EntityStateInfo(ActionDTO.InvokedEntityTypes.PanelArea, 1, "", m_panel.Mode) }
                    .Concat(m_panel.Isolated.Select(z => Zone(z.Key, z.Value))).ToList());
        }

        /// <summary>Entry i is zone i + 1.</summary>
        public void SetSTUZoneIsolateStates(bool[] isolateStates)
        {
            var changed = new List<EntityStateInfo>();
            lock (m_panel)
            {
                for (int i = 0; i < isolateStates.Length; i++)
                {
                    bool was;
                    if (!m_panel.Isolated.TryGetValue(i + 1, out was) || was != isolateStates[i])
                        changed.Add(Zone(i + 1, isolateStates[i]));
                    m_panel.Isolated[i + 1] = isolateStates[i];
                }
            }
            Done("Set zone isolate states " + string.Concat(isolateStates.Select(b => b ? "1" : "0")), changed);
        }

        public void GetAuxStates()
        {
            lock (m_panel)
                Done("Get aux states", m_panel.Aux.Select(a => Aux(a.Key, a.Value)).ToList());
        }

        public void LevelSetSTUAuxState(int nStuAux, bool bOn, string byUser = "", string deviceAction = "")
        {
            SetAux("Set aux " + nStuAux + (bOn ? " on" : " off"), nStuAux, on => bOn);
        }

        public void ToggleSTUAux(int nStuAux, string byUser = "", string deviceAction = "")
        {
            SetAux("Toggle aux " + nStuAux, nStuAux, on => !on);
        }

        /// <summary>On, then off again once the pulse has passed.</summary>
        public void PulseSTUAux(int nStuAux, int pulseMS, string byUser = "", string deviceAction = "")
        {
            SetAux("Pulse aux " + nStuAux + " for " + pulseMS + " ms", nStuAux, on => true);
            Later(() => { Thread.Sleep(pulseMS); SetAux("Pulse aux " + nStuAux + " ended", nStuAux, on => false); });
        }

        public void CheckSXConnectivity(string strPhone, string strPin) => throw new NotSupportedException();
        public void SendSXGetHAuxState(string strPhone, string strPin, int nAux) => throw new NotSupportedException();
        public void SendSXGetAreaState(string strPhone, string strPin, int nArea) => throw new NotSupportedException();
        public void SendSXHAuxControl(string strPhone, string strPin, int nAux, bool bOn) => throw new NotSupportedException();
        public void SendSXAreaControl(string strPhone, string strPin, int nArea, bool bOn) => throw new NotSupportedException();
        public void T4000SystemControlCommand(ESysControl action, double duration) => throw new NotSupportedException();
        public void UpdateDeviceDataLimit(long limit) => throw new NotSupportedException();
        public void UpdateControlActionsFromPanel(string strPhone, string strPin) => throw new NotSupportedException();

        private static EntityStateInfo Zone(int zone, bool isolated)
        {
            return new EntityStateInfo(ActionDTO.InvokedEntityTypes.AlarmPanelThingThatJasonWantsToKeep, zone, "", isolated ? EntityStates.Isolated : EntityStates.Sealed);
        }

        private static EntityStateInfo Aux(int aux, bool on)
        {
            return new EntityStateInfo(ActionDTO.InvokedEntityTypes.Output, aux, "", on ? EntityStates.On : EntityStates.Off);
        }

        /// <summary>An aux output not set before counts as off.</summary>
        private void SetAux(string command, int aux, Func<bool, bool> state)
        {
            EntityStateInfo changed;
            lock (m_panel)
            {
                bool on;
                m_panel.Aux.TryGetValue(aux, out on);
                m_panel.Aux[aux] = state(on);
                changed = Aux(aux, m_panel.Aux[aux]);
            }
            Done(command, new List<EntityStateInfo> { changed });
        }

        /// <summary>Logs the command, then reports the states and the command's success; an STU not stored fails it.</summary>
        private void Done(string command, List<EntityStateInfo> states)
        {
            Log(command);
            bool known = Stu != null;
            if (known && states.Count > 0)
                Later(() => Steps.Raise(ref EntityStateChange, this, new EntityStateInfoEventArgs(states)));
            Later(() => Steps.Raise(ref CommandStatus, this, new BasicAsyncResultEventArgs(true, known, command + (known ? ": done" : ": unknown STU"))));
        }
    }
}
