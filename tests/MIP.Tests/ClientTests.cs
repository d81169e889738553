using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using LogViewer;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using MIPCommon.SystemConfiguration;
using NHibernate.Criterion;
using Xunit;

namespace MIP.Tests
{
    public class ClientTests
    {
        /// <summary>Runs what the client hands to its window's thread at once, on the calling thread.</summary>
        class Inline : ISynchronizeInvoke
        {
            public bool InvokeRequired { get { return false; } }
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { method.DynamicInvoke(args); return null; }
            public object EndInvoke(IAsyncResult result) { return null; }
            public object Invoke(Delegate method, object[] args) { return method.DynamicInvoke(args); }
        }

        [Fact]
        public void ClientLogsInAndReceivesTheStandInsStus()
        {
            string stus = Path.GetTempFileName();
            File.WriteAllText(stus, "[{\"STUName\":\"Shop front\",\"MonitoringState\":\"Enrolled\"},{\"STUName\":\"Warehouse\",\"MonitoringState\":\"StandBy\"}]");
            string name = "ClientConfig-" + Guid.NewGuid().ToString("N") + ".xml";
            using (var processor = new ProcessorStandIn("--stus " + stus))
            {
                var config = new MIPClientConfiguration { DisableSkyCommand = true };
                var spec = new NamedConnectionSpec(Guid.NewGuid(), "stand-in");
                spec.Endpoints.Add(new ConnectionSpec { Enabled = true, IPAddress = "127.0.0.1", PortNo = processor.Port });
                config.ClientConnections.Add(spec);
                MIPClientConfiguration.SaveToFile(config, ServerProcess.InTestFolder(name));
                ClientConfigManager.Initialize(name);
                ProcessorSession.Initialize(new Inline());

                Assert.True(ProcessorSession.Instance.Login("tester", "secret"));
                var cache = ProcessorSession.Instance.StateObserver;
                for (int i = 0; i < 100 && cache.Summaries.Count < 2; i++)
                    Thread.Sleep(100);

                Assert.Equal(new[] { "Shop front", "Warehouse" }, cache.Summaries.Select(s => s.STUName).OrderBy(n => n));
                var context = ProcessorSession.Instance.ProcessorRoot.GetRemoteDataContext();
                var warehouse = (STU)context.GetFirstItem(typeof(STU), Restrictions.Eq("STUName", "Warehouse"));
                warehouse.STUName = "Depot";
                context.SaveItem(warehouse);
                for (int i = 0; i < 100 && cache.GetSummary(warehouse.ID).STUName != "Depot"; i++)
                    Thread.Sleep(100);

                Assert.Equal(new[] { "Depot", "Shop front" }, cache.Summaries.Select(s => s.STUName).OrderBy(n => n));
                ProcessorSession.Instance.Disconnect();
            }
            File.Delete(stus);
            File.Delete(ServerProcess.InTestFolder(name));
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IR", "MIPClient", name));
        }

        [Fact]
        public void GridShowsOnlyItsIncludedStates()
        {
            Func<string, EStuMonitoringState, STUSummary> summary = (stuName, state) =>
            {
                var stu = new STU { STUName = stuName, MonitoringState = state, Plan = new Plan() };
                return new STUSummary(stu.ID, STUSlim.FromSTU(stu), new STUDynamicState(stu));
            };
            var view = new SelectableView { IncludedStates = new[] { EStuMonitoringState.Enrolled, EStuMonitoringState.Enrolling } };
            view.SetDataSource(new BindingList<STUSummary> { summary("a", EStuMonitoringState.Enrolled), summary("b", EStuMonitoringState.StandBy), summary("c", EStuMonitoringState.Enrolling) });

            Assert.Equal(new[] { "a", "c" }, view.Summaries.Select(s => s.STUName));
            Assert.Equal(new[] { EStuMonitoringState.Enrolled, EStuMonitoringState.Enrolling }, view.IncludedStates);
        }
    }
}
