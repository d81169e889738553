/*
 * Round-trips protocol, configuration and login values of the common library without any server.
 * An IPFast frame carrying one Contact ID alarm is built, parsed back and then corrupted. Contact
 * ID messages are formatted from their fields and parsed from panel strings. A configuration is
 * saved to XML and read back as the merged view one processor on one host sees. Finally, the edit
 * and transacted-edit helpers are undone and redone.
 */
using System;
using System.IO;
using System.Linq;
using IXLAVO.FlatFileLogging;
using MIPCommon.ASMessages;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.SubPackets;
using MIPCommon.SystemConfiguration;
using Xunit;

namespace MIP.Tests
{
    public class MIPCommonTests
    {
        static byte[] BuildAlarmFrame(byte sequence)
        {
            // The sequence byte is read into an IPFastSequence, so the sub-packet carries it as
            // its session.
            var session = new IPFastSequence();
            session.FromBuf(new[] { sequence }, 0);
            var alarms = new SubPacketContactID(session);
            // One event for panel 0x12345, account 1234, code 130, area 1 and zone 5.
            alarms.AddEvent(new ContactIDMessage(0x12345, "1234", ContactIDMessage.EventQualCode.NewEventOrOpening, 130, 1, 5));
            var message = new IPFastMessage { MappedPanelID = 0x12345, EncryptionMethod = IPFastMessage.EncryptedDefault };
            message.Add(alarms);
            byte[] frame;
            // ToBuf returns the encoded frame through its out parameter.
            message.ToBuf(out frame);
            return frame;
        }

        [Fact]
        public void IPFastFrameIsParsedBackAndACorruptOneRefused()
        {
            byte[] frame = BuildAlarmFrame(7);
            var parsed = new IPFastMessage();

            Assert.True(DBErrorCodes.IsOkay(parsed.FromBuf(frame, DateTime.UtcNow)));
            Assert.Equal(0x12345u, parsed.MappedPanelID);
            var alarms = parsed.GetSubpackets<SubPacketContactID>().Single();
            Assert.Equal(7, alarms.SessionSequence.Session);
            var alarm = (ContactIDMessage)alarms.Events.Single();
            // Area and zone come back as text: area 1 reads "Area 01" and zone 5 reads "Zone 5".
            Assert.Equal("Area 01", alarm.What);
            Assert.Equal("Zone 5", alarm.Where);
            Assert.Equal(ContactIDMessage.EventQualCode.NewEventOrOpening, alarm.Qual);

            uint stamp = TimestampHandler.ServerTimeStamp;
            // After a pause just over a second, ServerTimeStamp is expected to have grown.
            System.Threading.Thread.Sleep(1100);
            Assert.True(TimestampHandler.ServerTimeStamp > stamp);

            // One flipped bit is expected to fail the checksum. The 20-byte prefix of the same
            // damaged frame reports a length error instead, so length is judged before the
            // checksum.
            frame[20] ^= 0x40;
            Assert.Equal(DBErrorCodes.ErrCode.ChecksumError, new IPFastMessage().FromBuf(frame, DateTime.UtcNow));
            Assert.Equal(DBErrorCodes.ErrCode.InvalidPacketlength, new IPFastMessage().FromBuf(frame.Take(20).ToArray(), DateTime.UtcNow));
        }

        [Fact]
        public void ContactIdMessageIsFormattedFromItsFields()
        {
            var message = new ContactIDMessage(0x12345, "1234", ContactIDMessage.EventQualCode.NewRestoreOrClose, 130, 2, 15);

            Assert.Equal("Area 02", message.What);
            Assert.Equal(EActionNames.EventRestored, message.ActionName);
            // Code 130, area 02 and zone 015 appear zero-padded in R13002Z015; the RL field may be
            // any three hex digits.
            Assert.Matches(@"^RL=[0-9A-F]{3}\?1234\?190\?R13002Z015\?\$$", message.FormatASMessage());
        }

        [Fact]
        public void T4000AlarmStringIsParsed()
        {
            var message = ContactIDMessage.ParseT4000AlarmString(1, "1234", "1234181401010030");

            Assert.Equal(ContactIDMessage.EventQualCode.NewEventOrOpening, message.Qual);
            Assert.Equal(EActionNames.UnsetOpened, message.ActionName);
            Assert.Equal("User 0003", message.Who);
            // With the last argument true and text after the @, the name at the end of that text
            // becomes Who in place of the user number.
            Assert.Equal("John", ContactIDMessage.ParseT4000AlarmString(1, "1234", "1234181401010030@Xmit Area 1 Open by John", true).Who);
            // A string holding only the account number is rejected.
            Assert.Throws<FormatException>(() => ContactIDMessage.ParseT4000AlarmString(1, "1234", "1234"));
        }

        [Fact]
        public void ConfigurationIsSavedToXmlAndLoadedBack()
        {
            var config = new MIPConfiguration();
            var processor = ProcessorConfiguration.CreateDefaultConfig("Main", 7700);
            processor.Var0 = "site1";
            processor.AdditionalReceiverConnections.Add(new CompositeConnectionSpec(Guid.NewGuid()));
            config.AddProcessor(processor);
            var host = new HostConfiguration
            {
                Name = "host",
                HostName = "host1",
                GeneralDataPath = @"D:\Data\%VAR0%\%PROCESSORNAME%",
                ListenerIPAddresses = { "10.0.0.1" },
                LocalIPAddresses = { new EndpointBinding("10.0.0.1", 3001) },
            };
            host.EventLogSettings.LogFolder = @"D:\Logs\%PROCESSORNAME%";
            config.AddHost(host);
            // GetTempFileName creates the file, and SaveToFile then writes to it.
            string file = Path.GetTempFileName();

            MIPConfiguration.SaveToFile(config, file);
            var loaded = MIPConfiguration.LoadFromFile(file);
            File.Delete(file);

            // Host lookup ignores case, since the host was saved as host1; the result merges host
            // and processor settings for that processor.
            var node = loaded.GetProcessorConfiguration(Guid.Empty, "HOST1");
            Assert.Equal(processor.ID, node.ID);
            // %VAR0% and %PROCESSORNAME% are filled in from the processor's Var0 and its name.
            Assert.Equal(@"D:\Data\site1\Main", node.GeneralDataPath);
            // The host's listener address is paired with the processor's port, 7700.
            Assert.Equal("10.0.0.1:7700", node.ListenerEndPoints.Single().ToIPEndpoint().ToString());
            Assert.Equal(3001, node.LocalIPAddresses.Single().PortNo);
            Assert.Equal(loaded.HostConfigs.Single().EventLogSettings.LogSettignsPerLevel.Count, node.EventLogSettings.LogSettignsPerLevel.Count);
            Assert.Equal(@"D:\Logs\Main", node.EventLogSettings.LogFolder);
            Assert.Equal("Main", node.SkytunnelConfig.Name);
            // The host's own settings keep the unexpanded folder, and its Skytunnel name stays
            // null; only the merged view takes the processor's name.
            Assert.Equal(@"D:\Logs\%PROCESSORNAME%", loaded.HostConfigs.Single().EventLogSettings.LogFolder);
            Assert.Null(loaded.HostConfigs.Single().SkytunnelConfig.Name);
            // The additional receiver connection belongs to the processor, so the merged view has
            // one and the host has none.
            Assert.Single(loaded.GetProcessorConfiguration(Guid.Empty, "HOST1").ReceiverConnections);
            Assert.Empty(loaded.HostConfigs.Single().ReceiverConnections);
            // An unknown host yields null.
            Assert.Null(loaded.GetProcessorConfiguration(Guid.Empty, "other"));
        }

        [Fact]
        public void StatusRepliesAreReadFromTheirFields()
        {
            var modem = new MIPCommon.STUMessages.IPFast.Decoders.ModemInfoStatusResponse(" AC:1886i V:1.11,Sr123 AV:True SC:2 AC:518C,V 1.07,Sr T:20060607-01:57:19 TZ:-8:0");
            // This reply text is expected to give SIM 2.
            Assert.Equal(2, modem.CurrentSIM);
            // One status word is expected to read as sent successfully, and the other not.
            Assert.True(new MIPCommon.STUMessages.IPFast.Decoders.EthernetUARTStatus(0x0100).LastPacketSentOk);
            Assert.False(new MIPCommon.STUMessages.IPFast.Decoders.EthernetUARTStatus(0x8180).LastPacketSentOk);
        }

        [Fact]
        public void PasswordHashDependsOnPasswordNotOnUserNameCase()
        {
            byte[] hash = new LoginParameters("Admin", "secret", default(LoginClientType)).Password;

            // The case of the user name does not change the hash, but the user name itself and the
            // case of the password both do.
            Assert.Equal(hash, LoginParameters.ComputePasswordHash("admin", "secret"));
            Assert.NotEqual(hash, LoginParameters.ComputePasswordHash("admin", "Secret"));
            Assert.NotEqual(hash, LoginParameters.ComputePasswordHash("admin2", "secret"));
        }

        [Fact]
        public void EditIsCommittedOrRolledBack()
        {
            var node = ProcessorConfiguration.CreateDefaultConfig("A", 1);

            node.BeginEdit();
            node.Name = "B";
            // CancelEdit drops the pending change.
            node.CancelEdit();
            Assert.Equal("A", node.Name);

            node.BeginEdit();
            node.Name = "C";
            node.EndEdit();
            node.BeginEdit();
            node.Name = "D";
            node.EndEdit();
            // Two committed edits mark the node as changed, and RejectChanges goes back past both
            // to the value the node was created with.
            Assert.True(node.IsChanged);
            node.RejectChanges();
            Assert.Equal("A", node.Name);
        }

        [Fact]
        public void TransactedEditIsAppliedBackwardsAndForwards()
        {
            var binding = new EndpointBinding("10.0.0.1", 3001);
            var before = new System.Collections.Generic.Dictionary<string, object> { { "IPAddress", "10.0.0.1" }, { "PortNo", 3001 } };
            binding.PortNo = 4001;
            // The before values are compared with the binding's current ones, and only PortNo
            // differs.
            var edit = new MIPCommon.Binding.TransactedEditOperation(before, binding);

            Assert.Equal(new[] { "PortNo" }, edit.ChangedPropertyNames);
            edit.ApplyBackwards(binding);
            Assert.Equal(3001, binding.PortNo);
            edit.ApplyForwards(binding);
            Assert.Equal(4001, binding.PortNo);
            // Applying the edit to an object of another type throws.
            Assert.Throws<ArgumentException>(() => edit.ApplyForwards("not a binding"));
        }
    }
}
