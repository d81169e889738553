using System;
using System.ComponentModel;
using System.Linq;
using LogViewer;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using NHibernate.Criterion;
using Xunit;

namespace MIP.Tests
{
    [Collection("Client")]
    public class ClientTests
    {
        private readonly ClientFixture m_client;

        public ClientTests(ClientFixture client)
        {
            m_client = client;
        }

        [Fact]
        public void ClientLogsInAndFollowsTheStandInsStus()
        {
            m_client.LogIn();
            Assert.True(m_client.Session.IsConnected);
            var cache = m_client.Session.StateObserver;
            ClientFixture.WaitFor(() => cache.Summaries.Count >= 2);
            Assert.Contains("Shop front", cache.Summaries.Select(s => s.STUName));
            Assert.Equal("tester", m_client.Session.SessionUser.UserName);

            var context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            var warehouse = (STU)context.GetFirstItem(typeof(STU), Restrictions.Eq("STUName", "Warehouse"));
            warehouse.STUName = "Depot";
            context.SaveItem(warehouse);
            // The rename reaches the cache asynchronously, so the test waits for it before
            // asserting.
            ClientFixture.WaitFor(() => cache.GetSummary(warehouse.ID).STUName == "Depot");
            Assert.Equal("Depot", cache.GetSummary(warehouse.ID).STUName);

            warehouse.STUName = "Warehouse";
            context.SaveItem(warehouse);
        }

        [Fact]
        public void SwitchingUserEndsTheSessionAndLogsInAgain()
        {
            m_client.LogIn();
            bool ended = false;
            // The handler is kept in a variable so the same delegate can be unsubscribed after
            // Disconnect.
            EventHandler onEnded = (sender, e) => ended = true;
            m_client.Session.SessionEnded += onEnded;
            m_client.Session.Disconnect();
            m_client.Session.SessionEnded -= onEnded;

            // ended is checked right after Disconnect returns, so SessionEnded is expected to fire
            // during the call. The fixture's inline invoker runs posted callbacks at once.
            Assert.True(ended);
            Assert.False(m_client.Session.IsConnected);
            Assert.True(m_client.Session.Login("tester", "secret"));
            Assert.True(m_client.Session.IsConnected);
        }

        [Fact]
        public void GridShowsOnlyItsIncludedStates()
        {
            Func<string, EStuMonitoringState, STUSummary> summary = (stuName, state) =>
            {
                var stu = new STU { STUName = stuName, MonitoringState = state, Plan = new Plan() };
                return new STUSummary(stu.ID, STUSlim.FromSTU(stu), new STUDynamicState(stu));
            };
            // StandBy isn't included, so "b" must be dropped while "a" and "c" keep their source
            // order.
            var view = new SelectableView { IncludedStates = new[] { EStuMonitoringState.Enrolled, EStuMonitoringState.Enrolling } };
            view.SetDataSource(new BindingList<STUSummary> { summary("a", EStuMonitoringState.Enrolled), summary("b", EStuMonitoringState.StandBy), summary("c", EStuMonitoringState.Enrolling) });

            Assert.Equal(new[] { "a", "c" }, view.Summaries.Select(s => s.STUName));
            // IncludedStates should read back exactly as set, in the same order.
            Assert.Equal(new[] { EStuMonitoringState.Enrolled, EStuMonitoringState.Enrolling }, view.IncludedStates);
        }
    }
}
