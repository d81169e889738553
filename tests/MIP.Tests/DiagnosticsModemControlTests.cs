/*
 * Exercises STU diagnostics, the modem passthrough, the console and remote control against a
 * shared, logged-in client session. Each test instance saves its own two-SIM STU through the
 * processor's data context and deletes it in Dispose. Results arrive asynchronously from the
 * session, so the tests poll with Wait. The remote-control test gives the controller a Window that
 * runs marshalled calls on the calling thread, so controller callbacks happen inside the test with
 * no message loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXLAVO.SkyCommand.DTO;
using LogViewer;
using MIPClient.RemoteControl;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using Xunit;

namespace MIP.Tests
{
    /// <summary>STU diagnostics, the modem passthrough and remote control, on an STU of the tests' own (a Premier with two SIMs).</summary>
    [Collection("Client")]
    public class DiagnosticsModemControlTests : IDisposable
    {
        /// <summary>Runs what the controller hands to its window at once; a message it would show is kept instead.</summary>
        class Window : ISynchronizeInvoke
        {
            /// <summary>
            /// Per thread: true only while this Window runs a delegate on that thread, so
            /// InvokeRequired reads false inside the call and nested marshalling runs directly.
            /// </summary>
            [ThreadStatic] static bool t_inside;
            public readonly List<string> Shown = new List<string>();
            public bool InvokeRequired { get { return !t_inside; } }
            public object EndInvoke(IAsyncResult result) { return null; }
            /// <summary>
            /// Invoke and BeginInvoke both finish the work before returning, and no IAsyncResult is
            /// made.
            /// </summary>
            public object Invoke(Delegate method, object[] args) { return BeginInvoke(method, args); }

            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                // An Action<string> is treated as a message to show, so its text is recorded and
                // not run; every other delegate runs at once.
                if (method is Action<string>)
                    lock (Shown)
                        Shown.Add((string)args[0]);
                else
                {
                    t_inside = true;
                    // The finally block clears the flag even when the delegate throws.
                    try { method.DynamicInvoke(args); } finally { t_inside = false; }
                }
                return null;
            }
        }

        private readonly ClientFixture m_client;
        private readonly IDataContext m_context;
        private readonly STU m_stu;

        public DiagnosticsModemControlTests(ClientFixture client)
        {
            m_client = client;
            m_client.LogIn();
            m_context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            // Each instance gets a unique name, and the tests use the stored copy read back by the
            // returned ID.
            var stu = new STU { STUName = "Bench " + Guid.NewGuid().ToString("N"), ProductType = IPFastMessage.ProductType.Premier, STUVersion = "2.70",
                NumSimCards = 2, CurrentSimCard = ESimCard.Primary, PSTNPresent = true, OnlineState = ESTUOnlineState.Online, Plan = new Plan() };
            m_stu = m_context.GetItemByID<STU>(m_context.SaveItem(stu));
        }

        public void Dispose()
        {
            m_context.DeleteItem(m_stu);
        }

        static void Wait(Func<bool> done)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, then checks once more so that a
            // result landing at the very end still passes.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void DiagnosticsReportEachTestAndTheSimSwapReachesTheGrid()
        {
            var statuses = new List<StuDiagnosticStatusEventArgs>();
            ISTUDiagnostics diagnostics = m_client.Session.StateManager.CreateSTUDiagnostic(m_stu.ID);
            diagnostics.Status += (sender, e) => { lock (statuses) statuses.Add(e); };

            diagnostics.Start();
            diagnostics.StartPSTNTest();
            diagnostics.SwapSIMCard();
            // Three reports are expected: the start and the PSTN test on SIM 1, then the swap on
            // SIM 2.
            Wait(() => statuses.Count == 3);
            Assert.Equal(new[] { 1, 1, 2 }, statuses.Select(s => s.CurrentSIM));
            Assert.True(statuses[0].IsGSMStatusOk);
            Assert.False(string.IsNullOrEmpty(statuses[1].PSTNStatus));
            Assert.True(diagnostics.SendTestReport().Status);

            var cache = m_client.Session.StateObserver;
            // The swap must also reach the state observer's summary as the secondary SIM.
            Wait(() => cache.GetSummary(m_stu.ID) != null && cache.GetSummary(m_stu.ID).STUStateSummary.CurrentSIM == ESimCard.Secondary);
        }

        [Fact]
        public void ModemDataComesBackAndStopClosesTheConnection()
        {
            var received = new List<byte>();
            bool closed = false;
            IStuModemPassThrough modem = m_client.Session.StateManager.CreateSTUModemPassThrough(m_stu.ID);
            modem.ModemDataReceived += (sender, e) => { lock (received) received.AddRange(e.Data); };
            modem.ConnectionClosed += (sender, e) => closed = true;

            Assert.Equal(EModemPassthroughStartCommandResult.Started_OK, modem.Start(false));
            modem.SendData(Encoding.ASCII.GetBytes("ATI\r"));
            modem.SendData(Encoding.ASCII.GetBytes("AT&V\r"));
            // The modem is expected to echo every byte sent: "ATI\r" is 4 bytes and "AT&V\r" is 5,
            // so 9 in all.
            Wait(() => received.Count == 9);
            Assert.Equal("ATI\rAT&V\r", Encoding.ASCII.GetString(received.ToArray()));
            modem.Stop();
            // Stop must lead to ConnectionClosed.
            Wait(() => closed);
        }

        [Fact]
        public void ConsoleSendsTheTypedLineAndWaitsForTheAnswerInHalfDuplex()
        {
            var sent = new List<string>();
            var console = new ConsolePanel { Asynchronous = false };
            console.MessageReceived += (sender, e) => sent.Add(e.Message);
            // The console's first child control is taken to be its text box.
            var box = (RichTextBox)console.Controls[0];
            // OnKeyPress is protected, so reflection is used to feed Enter as if it were typed.
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> type = line =>
            {
                box.AppendText(line);
                keyPress.Invoke(box, new object[] { new KeyPressEventArgs('\r') });
            };

            type("ATDT123");
            type("ATH");
            // With Asynchronous off, the second line is not passed on while the first is still
            // waiting for its answer.
            Assert.Equal(new[] { "ATDT123" }, sent);
        }

        [Fact]
        public void IsolatedZonesComeBackAsTheirStatesAndAreKeptForTheNextWindow()
        {
            var window = new Window();
            var controller = new SkyPanelController(m_stu, window);
            var changes = new List<EntityStateInfo>();
            controller.EntityStateChanged += (sender, e) => { lock (changes) changes.Add(e.Entity); };
            // The controller is expected to show a message while it is being built, and Window
            // keeps that message in Shown.
            Assert.NotEmpty(window.Shown);

            controller.RemoteControl.SetAlarmPanelState(true);
            // Twelve flags with positions 0, 2 and 11 set; a position maps to the 1-based IndexNo,
            // so zones 1, 3 and 12 are asked to isolate.
            controller.RemoteControl.SetSTUZoneIsolateStates(new[] { true, false, true, false, false, false, false, false, false, false, false, true });
            // An entity with IndexNo 3 of the alarm-panel type named here shows that the isolate
            // reply has been processed.
            Wait(() => { lock (changes) return changes.Any(c => c.IndexNo == 3 && c.EntityType == ActionDTO.InvokedEntityTypes.AlarmPanelThingThatJasonWantsToKeep); });
            lock (changes)
            {
                Assert.Contains(changes, c => c.EntityType == ActionDTO.InvokedEntityTypes.PanelArea && c.State == EntityStates.Armed);
                // There are only ten zone entities, so zone 12 produces no change.
                Assert.DoesNotContain(changes, c => c.IndexNo == 12);
            }
            Assert.Equal(10, controller.AlarmZoneEntities.Count);
            controller.Dispose();

            // A second controller on the same window must report what was set through the first:
            // positions 0 and 2 isolated, position 1 sealed.
            var reopened = new SkyPanelController(m_stu, window);
            reopened.RemoteControl.GetAlarmPanelModeState();
            Wait(() => reopened.AlarmZoneEntities[2].State == EntityStates.Isolated);
            Assert.Equal(EntityStates.Isolated, reopened.AlarmZoneEntities[0].State);
            Assert.Equal(EntityStates.Sealed, reopened.AlarmZoneEntities[1].State);
            reopened.Dispose();
        }

        [Fact]
        public void ZoneStateFollowsItsIsolationAndProgramming()
        {
            var zone = new STUZoneState(4, "Back door", new AlarmPanelZone(4, "Back door") { AllowIsolate = false });
            // Setting Isolate alone leaves the reported state unchanged.
            zone.Isolate = true;
            Assert.Equal("In use", zone.ZoneState);
            // Clearing IsIsolated also clears the pending Isolate request.
            zone.IsIsolated = false;
            Assert.False(zone.Isolate);
            zone.IsIsolated = true;
            Assert.Equal("Off test", zone.ZoneState);
            // The programmed zone's AllowIsolate of false forbids remote isolation; with no
            // programmed zone, remote isolation is allowed.
            Assert.False(zone.RemoteIsolateAllowed);
            Assert.True(new STUZoneState(5, "Hall", null).RemoteIsolateAllowed);
        }
    }
}
