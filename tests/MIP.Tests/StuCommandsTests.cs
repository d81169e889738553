/*
 * Runs the client's STU commands against a live client session, using STUs saved by each test
 * under its own client codes. Each test waits until the client's summary cache lists its STUs and
 * then drives the state manager or a bulk form. Private fields and handlers are reached by
 * reflection, so the forms are built and disposed but never shown. Results are read from item
 * status, command responses, summaries or the message log, and each test deletes its STUs at the
 * end.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXLAVO.FlatFileLogging.Query;
using LogViewer;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using Xunit;

namespace MIP.Tests
{
    /// <summary>
    /// The main window's STU commands against the stand-in, on STUs of these tests' own; the bulk forms are built but
    /// never shown, and their handlers are called as their buttons would.
    /// </summary>
    [Collection("Client")]
    public class StuCommandsTests
    {
        /// <summary>
        /// Shared through the xUnit "Client" collection, so these tests run one after another on
        /// the same fixture.
        /// </summary>
        private readonly ClientFixture m_client;
        private readonly IDataContext m_context;

        /// <summary>
        /// Runs before each test: it logs in and opens a fresh remote data context.
        /// </summary>
        public StuCommandsTests(ClientFixture client)
        {
            m_client = client;
            m_client.LogIn();
            m_context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
        }


        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField with NonPublic
        /// does not return private fields declared in a base class.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
        }

        private static void Call(object owner, string method, params object[] args)
        {
            // Looks only on the runtime type, and the arguments are passed in order as the
            // handler's sender and event arguments.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Enrolled PIDs of the test's own, once the client's summaries list them.</summary>
        private STU[] SaveStus(int firstClientCode, int count)
        {
            // Client codes are consecutive from firstClientCode, so (7201, 2) gives 7201 and 7202.
            // Each test starts from its own code so the tests never share STUs.
            var stus = Enumerable.Range(firstClientCode, count).Select(cc => new STU { STUName = "Command test " + cc, RL = 7, ClientCode_as_dec_int = cc,
                MonitoringState = EStuMonitoringState.Enrolled, ProductType = IPFastMessage.ProductType.T4000 }).ToArray();
            foreach (STU stu in stus)
                stu.ID = (Guid)m_context.SaveItem(stu);
            // The forms and the state manager read the summary cache, so nothing starts until
            // every saved STU appears there.
            ClientFixture.WaitFor(() => stus.All(s => m_client.Session.StateObserver.GetSummary(s.ID) != null));
            return stus;
        }

        private void Delete(STU[] stus)
        {
            foreach (STU stu in stus)
                m_context.DeleteItem(stu);
        }

        [Fact]
        public void MonitoringStateAndRemovalShowInTheClientsSummaries()
        {
            IStuStateManager manager = m_client.Session.StateManager;
            StuSummaryCache cache = m_client.Session.StateObserver;
            Guid[] ids = SaveStus(7201, 2).Select(s => s.ID).ToArray();

            Assert.True(manager.SetSTUMonitoringState(EStuMonitoringState.StandBy, ids));
            // Waits on the same condition that the next assertion then checks.
            ClientFixture.WaitFor(() => ids.All(id => cache.GetSummary(id).MonitoringState == EStuMonitoringState.StandBy));
            Assert.All(ids, id => Assert.Equal(EStuMonitoringState.StandBy, cache.GetSummary(id).MonitoringState));

            // A PID whose password prompt failed leaves an empty ID among those queued: the rest are queued all the same.
            Assert.False(manager.SetSTUMonitoringState(EStuMonitoringState.Unenrolled, Guid.Empty, ids[1]));
            ClientFixture.WaitFor(() => cache.GetSummary(ids[1]).MonitoringState == EStuMonitoringState.Unenrolled);
            Assert.Equal(EStuMonitoringState.Unenrolled, cache.GetSummary(ids[1]).MonitoringState);

            // Removing the state handlers drops the summaries, so the cache returns null for both
            // IDs.
            Assert.True(manager.RemoveStateHandler(ids));
            ClientFixture.WaitFor(() => ids.All(id => cache.GetSummary(id) == null));
            Assert.All(ids, id => Assert.Null(cache.GetSummary(id)));
        }

        [Fact]
        public void BulkWriteFormSeesEachStuWrittenAndUntickedAfterwards()
        {
            STU[] stus = SaveStus(7211, 2);
            var slims = stus.Select(STUSlim.FromSTU).ToList();
            using (var form = new BulkOperationForm(new BindingList<STUSlim>(slims)) { SelectedItems = slims })
            {
                var items = Field<BindingList<StuViewModel>>(form, "_items");
                // Calls the handler as the write button would, with the form as sender.
                Call(form, "OnSTUUpdate", form, EventArgs.Empty);
                ClientFixture.WaitFor(() => items.All(i => i.CommandStatus == EBulkCommandStatus.Success));

                Assert.All(items, i => Assert.Equal(EBulkCommandStatus.Success, i.CommandStatus));
                // After success every row is unticked and its progress is full (1.0).
                Assert.All(items, i => Assert.False(i.Selected));
                Assert.All(items, i => Assert.Equal(1.0, i.StatusProgress));
            }
            Delete(stus);
        }

        [Fact]
        public void BulkCommandFormShowsEachStusStatusAndAbortFailsThoseNotDone()
        {
            STU[] stus = SaveStus(7221, 2);
            var slims = stus.Select(STUSlim.FromSTU).ToList();
            using (var form = new BulkCommandForm(new BindingList<STUSlim>(slims)) { SelectedStus = slims })
            {
                var command = Field<IBulkCommand>(form, "m_bulkCommand");
                var items = Field<BindingList<StuBulkItem>>(form, "m_items");
                // Every STU must succeed, and its response must contain the command text.
                command.Start("ping", IPFastMessage.Path.AllPaths);
                ClientFixture.WaitFor(() => items.All(i => i.CommandStatus == EBulkCommandStatus.Success));
                Assert.All(items, i => Assert.Equal(EBulkCommandStatus.Success, i.CommandStatus));
                Assert.All(items, i => Assert.Contains("ping", i.CommandResponse));

                command.Start("reboot", IPFastMessage.Path.AllPaths);
                // Aborting right after the start marks every STU that had not finished as Fail.
                command.Abort();
                ClientFixture.WaitFor(() => items.All(i => i.CommandStatus == EBulkCommandStatus.Fail));
                Assert.All(items, i => Assert.Equal(EBulkCommandStatus.Fail, i.CommandStatus));
            }
            Delete(stus);
        }

        [Fact]
        public void FirmwareUpdateFormShowsEachStuSentTheFirmwaresHash()
        {
            STU[] stus = SaveStus(7231, 2);
            var slims = stus.Select(STUSlim.FromSTU).ToList();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            using (var form = new FirmwareUpdateForm(new BindingList<STUSlim>(slims)) { SelectedStus = slims })
            {
                var items = Field<BindingList<StuBulkItem>>(form, "m_items");
                // The private text box must hold the file path before the send handler reads it.
                Field<TextBox>(form, "m_file").Text = file;
                Call(form, "OnSendClick", form, EventArgs.Empty);
                // Waits until every row reports that it was sent before checking the hash.
                ClientFixture.WaitFor(() => items.All(i => i.CommandResponse.StartsWith("Sent")));

                // The MD5 hash of the bytes 1, 2, 3.
                Assert.All(items, i => Assert.Contains("5289DF737DF57326FCDD22597AFB1FAC", i.CommandResponse));
            }
            File.Delete(file);
            Delete(stus);
        }

        [Fact]
        public void HardResetAndRemoteAccessGoToTheStusLog()
        {
            STU stu = SaveStus(7241, 1)[0];
            // Starts a second early and ends a second late so that log entries written near the
            // edges are still found.
            DateTime from = DateTime.UtcNow.AddSeconds(-1);
            IStuStateManager manager = m_client.Session.StateManager;
            // The interval overload logs "every 04:00:00", while the number overload logs an SMS
            // to each given number.
            manager.SendHardReset(stu.ID, TimeSpan.FromHours(4));
            manager.SendHardReset(stu.ID, new[] { "+61400111222" });
            Assert.True(manager.AllowRemoteAccess(stu.ID, 60));
            // A new random ID matches no STU, so remote access is refused.
            Assert.False(manager.AllowRemoteAccess(Guid.NewGuid(), 60));

            // Reads this STU's log lines back by filtering on its client code within the time
            // window.
            var messages = m_client.Session.MessageLog.CreateSyncLogQuery(new LogQueryParams { UtcFrom = from, UtcTo = DateTime.UtcNow.AddSeconds(1),
                ClientCodeFilter = stu.ClientCodeString }).Execute().Select(r => r.Message).ToList();
            Assert.Contains(messages, m => m.Contains("Hard reset every 04:00:00"));
            Assert.Contains(messages, m => m.Contains("Hard reset by SMS to +61400111222"));
            Assert.Contains(messages, m => m.Contains("Allow remote access for 60 minutes"));
            Delete(new[] { stu });
        }

        /// <summary>The tester is no administrator: the IP-Fast command form leaves out the admin-only sniffer.</summary>
        [Fact]
        public void CommandFormOffersANonAdministratorNoSniffer()
        {
            // The test depends on the logged-in user not being an administrator.
            Assert.False(m_client.Session.SessionUser.IsAdmin);
            using (var form = new BulkCommandForm(new BindingList<STUSlim>()))
            {
                var panel = Field<BulkCommandPanel>(form, "m_panel");
                var pingOption = Field<ToolStripComboBox>(panel, "_pingOption");
                var options = pingOption.Items.Cast<string>().ToList();
                Assert.DoesNotContain("IP Fast< Sniffer >", options);
                Assert.Contains("IP Fast Response", options);

                // Selecting the fifth option must set the panel's path to WIFI.
                pingOption.SelectedIndex = 4;
                Assert.Equal(IPFastMessage.Path.WIFI, Field<IPFastMessage.Path>(panel, "_path"));
            }
        }
    }
}
