/*
 * Checks the flat-file log in both directions. An event logged through Log.LogEvent is read back
 * from disk and parsed with LogRecord.Parse, and the test compares it field by field.
 * LogFilterImpl is checked on hand-built records to see which ones it hides by client code and
 * message text. The last test checks that a line with too few fields parses without a client code.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;
using Xunit;

namespace MIP.Tests
{
    public class FlatFileLoggingTests
    {
        [Fact]
        public void LoggedEventIsWrittenAsARecordThatParsesBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mip-ffl-" + Guid.NewGuid().ToString("N"));
            var device = Guid.NewGuid();
            // Init has to come before LogEvent; it points the log at a fresh temp folder.
            Log.Init(new LogSettings { LogFolder = folder });
            Log.LogEvent("C042", "SN7", ELogLevel.Event, EDirection.FromSTU, "Path 1", "Zone 5 alarm", "RAW", "PROTO",
                "10.0.0.9:3000", "R1", device, EReportingFormat.ContactID, EActionNames.ZoneOpened,
                "who", "what", "where", "Burglary", "3", "5", TimeZoneInfo.Utc, false);
            // The file is read only after Shutdown returns, on the expectation that all pending
            // output has been written by then.
            Log.Shutdown();

            // Files are expected under the client code and then the level name. AllDirectories
            // also finds files in deeper subfolders, and Single requires exactly one.
            string file = Directory.GetFiles(Path.Combine(folder, "C042", "Event"), "*.log", SearchOption.AllDirectories).Single();
            string[] lines = File.ReadAllText(file, Encoding.Unicode).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            LogRecord record = LogRecord.Parse(lines.Single());

            Assert.Equal(ELogLevel.Event, record.EventType);
            Assert.Equal("C042", record.ClientCode);
            // Source isn't a LogEvent argument; it is expected to be filled in from
            // Log.LogSourceName.
            Assert.Equal(Log.LogSourceName, record.Source);
            Assert.Equal(EDirection.FromSTU, record.Direction);
            Assert.Equal("Zone 5 alarm", record.Message);
            Assert.Equal("PROTO", record.ProtocolData);
            Assert.Equal("RAW", record.RawMessageData);
            Assert.Equal("10.0.0.9:3000", record.RemoteEndPoint);
            Assert.Equal("R1", record.ReceiverID);
            Assert.Equal("Path 1", record.Path);
            Assert.Equal(device, record.DeviceID);
            Assert.Equal(EReportingFormat.ContactID, record.ReportingFormat);
            Assert.Equal(EActionNames.ZoneOpened, record.ActionName);
            Assert.Equal("where", record.Where);
            Assert.Equal("Burglary", record.AlarmEventName);
            Assert.Equal("SN7", record.SerialNumber);
            // The stored time must be UTC and recent; a local time in a zone far from UTC would
            // fall outside the minute.
            Assert.InRange(DateTime.UtcNow - record.UtcTime, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Builds a 14-field tab-separated line with the client code in field 4 and the message in
        /// field 8. The other fields are filler.
        /// </summary>
        static LogRecord Record(string clientCode, string message)
        {
            return LogRecord.Parse(string.Join("\t", "2", DateTime.UtcNow.ToString(), "1", clientCode, "src", "0", "cat",
                message, "", "", "", "", Guid.Empty.ToString(), ""));
        }

        [Fact]
        public void FilterKeepsAndDropsRecordsByClientCodeAndText()
        {
            var filter = new LogFilterImpl(new LogQueryParams { ClientCodeFilter = "C042", MessageFilter = "alarm -test" });

            Assert.False(filter.ShouldHide(Record("C042", "Zone alarm")));
            Assert.True(filter.ShouldHide(Record("C043", "Zone alarm")));
            Assert.True(filter.ShouldHide(Record("C042", "Zone restore")));
            Assert.True(filter.ShouldHide(Record("C042", "Test alarm")));
        }

        [Fact]
        public void EmptyFilterKeepsEveryRecord()
        {
            // A filter built with no parameters hides nothing.
            Assert.False(new LogFilterImpl().ShouldHide(Record("C001", "anything")));
        }

        [Fact]
        public void ShortLineIsRefused()
        {
            // A line with only two fields gives a record with a null client code rather than
            // throwing.
            Assert.Null(LogRecord.Parse("2\tjunk").ClientCode);
        }
    }
}
