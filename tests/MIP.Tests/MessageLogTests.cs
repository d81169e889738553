/*
 * Runs against the shared Client fixture to test the log viewer's queries. The first two tests
 * save STUs through the remote data context, then query the logs that the saves produced: by
 * client code with LiveLogModel, and by time range with the state manager's dashboard logs. The
 * STUs are deleted afterwards so they don't affect other tests. The last two tests check
 * LogFilterImpl's range bounds and text matching on hand-built records.
 */
using System;
using System.Linq;
using System.Threading;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;
using LogViewer;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using Xunit;

namespace MIP.Tests
{
    [Collection("Client")]
    public class MessageLogTests
    {
        private readonly ClientFixture m_client;

        public MessageLogTests(ClientFixture client)
        {
            m_client = client;
            // xUnit builds a new instance for each test, and an earlier test may have
            // disconnected, so each test logs in here.
            m_client.LogIn();
        }

        [Fact]
        public void LogViewerModelReceivesTheRecordsOfItsClientCodesOnly()
        {
            var context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            // A one-second margin on each side keeps records written by the saves inside the query
            // range.
            DateTime from = DateTime.UtcNow.AddSeconds(-1);
            var stus = new[] { 7101, 7102, 7103 }.Select(cc => new STU { STUName = "Log test " + cc, RL = 7, ClientCode_as_dec_int = cc }).ToList();
            foreach (STU stu in stus)
                stu.ID = (Guid)context.SaveItem(stu);
            try
            {
                var model = new LiveLogModel(new LogQueryParams { UtcFrom = from, UtcTo = DateTime.UtcNow.AddSeconds(1),
                    ClientCodeFilter = stus[0].ClientCodeString + Environment.NewLine + stus[1].ClientCodeString });
                var done = new ManualResetEvent(false);
                model.ForwardQueryCompleted += delegate { done.Set(); };
                model.RefreshLogs(false);

                // RefreshLogs completes asynchronously. The test waits up to 10 s for
                // ForwardQueryCompleted before it reads Logs.
                Assert.True(done.WaitOne(10000));
                // Distinct and OrderBy make the check independent of how many records each STU
                // produced and of their order.
                Assert.Equal(new[] { stus[0].ClientCodeString, stus[1].ClientCodeString }, model.Logs.Select(r => r.ClientCode).Distinct().OrderBy(c => c));
            }
            finally
            {
                foreach (STU stu in stus)
                    context.DeleteItem(stu);
            }
        }

        [Fact]
        public void DashboardGetsTheReadingsOfItsRangeOnly()
        {
            var context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            var stu = new STU { STUName = "Dashboard test", RL = 7, ClientCode_as_dec_int = 7104, MonitoringState = EStuMonitoringState.Enrolled,
                OnlineState = ESTUOnlineState.Online, Plan = new Plan() };
            stu.Plan.PathProfiles[0].PathAvailible = true;
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            stu.ID = (Guid)context.SaveItem(stu);
            // The 50 ms sleeps place middle strictly between the online save and the offline save.
            Thread.Sleep(50);
            DateTime middle = DateTime.UtcNow;
            Thread.Sleep(50);
            stu.OnlineState = ESTUOnlineState.Offline;
            context.SaveItem(stu);
            DateTime end = DateTime.UtcNow.AddSeconds(1);
            // The STU is deleted before the query. Its readings are expected to stay queryable.
            context.DeleteItem(stu);

            var whole = m_client.Session.StateManager.GetSTUDashboardLogs(new DashboardFilter { From = start, To = end }).ToList();
            var later = m_client.Session.StateManager.GetSTUDashboardLogs(new DashboardFilter { From = middle, To = end }).ToList();

            Assert.NotEmpty(later);
            Assert.All(later, r => Assert.InRange(r.UtcTime, middle, end));
            Assert.Contains(whole, r => r.UtcTime < middle);
            // The later query must return exactly the part of the whole range from middle onward,
            // in the same sequence order.
            Assert.Equal(whole.Where(r => r.UtcTime >= middle).Select(r => r.SequenceNumber), later.Select(r => r.SequenceNumber));
        }

        static LogRecord Record(DateTime utc, string clientCode, string message)
        {
            // Uses the same 14-field layout but with an empty category. utc.ToString() uses the
            // current culture, and Parse must read it back.
            return LogRecord.Parse(string.Join("\t", "2", utc.ToString(), "1", clientCode, "src", "0", "", message, "", "", "", "", Guid.Empty.ToString(), ""));
        }

        [Fact]
        public void RangeTakesARecordAtItsStartAndLeavesOneAtItsEnd()
        {
            LogRecord record = Record(new DateTime(2024, 5, 1, 12, 0, 0), "11234", "Door open");

            // UtcFrom is inclusive and UtcTo exclusive. For a record at t, the range [t, t+1 tick)
            // keeps it and [t-1 tick, t) hides it.
            Assert.False(new LogFilterImpl(new LogQueryParams { UtcFrom = record.UtcTime, UtcTo = record.UtcTime.AddTicks(1) }).ShouldHide(record));
            Assert.True(new LogFilterImpl(new LogQueryParams { UtcFrom = record.UtcTime.AddTicks(-1), UtcTo = record.UtcTime }).ShouldHide(record));
        }

        [Fact]
        public void TextFiltersIgnoreCaseAndTakeAnyOfTheirLines()
        {
            // A record passes if it matches any one of the client code lines. "DOOR" matches "Door
            // open" and "back door closed" because case is ignored.
            var filter = new LogFilterImpl(new LogQueryParams { ClientCodeFilter = "11234" + Environment.NewLine + "20042", MessageFilter = "DOOR" });
            DateTime now = DateTime.UtcNow;

            Assert.False(filter.ShouldHide(Record(now, "20042", "Door open")));
            Assert.False(filter.ShouldHide(Record(now, "11234", "back door closed")));
            Assert.True(filter.ShouldHide(Record(now, "30077", "Door open")));
        }
    }
}
