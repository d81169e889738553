/*
 * Checks the device protocol's JSON wrapper and its default databases. A command is serialized and
 * deserialized through jwrapper.Command, and the test checks its enum, number, byte array and
 * string fields. It also checks that the default databases allocate array members at their
 * declared sizes instead of leaving them empty.
 */
using System;
using System.Linq;
using jcommand;
using jcommon;
using jmonitoring_database;
using tv4000_interop;
using Xunit;

namespace MIP.Tests
{
    public class DeviceProtocolTests
    {
        [Fact]
        public void CommandSurvivesTheJsonWire()
        {
            // The request round trip covers an enum field and an unsigned index.
            var request = new jwrapper.Command { command = new StatusRequest { status_type = StatusType.Router, index = 2 } };
            var info = new jwrapper.Command
            {
                command = new StatusInfo
                {
                    status = new StatusSystem
                    {
                        mac_address = new MacAddress { value = new byte[] { 0, 0x1b, 0xc5, 1, 2, 0xff } },
                        app_version = "1.2.3",
                    }
                }
            };

            var readRequest = (StatusRequest)((jwrapper.Command)request.Serialize().Deserialize()).command;
            // The wire text is kept so its JSON shape can be checked below, not just the round
            // trip.
            string wire = info.Serialize();
            var system = (StatusSystem)((StatusInfo)((jwrapper.Command)wire.Deserialize()).command).status;

            Assert.Equal(StatusType.Router, readRequest.status_type);
            Assert.Equal(2u, readRequest.index);
            Assert.Equal(new byte[] { 0, 0x1b, 0xc5, 1, 2, 0xff }, system.mac_address.value);
            Assert.Equal("1.2.3", system.app_version);
            // The MAC address should be written as a nested object under "mac_address".
            Assert.Contains("\"mac_address\":{", wire);
        }

        [Fact]
        public void DefaultDatabaseSizesArraysFromStructMemberInfo()
        {
            // Builds the defaults for the NAB loader type. Each record type is then looked up by
            // its Type.
            var dbase = J_DBASE.__SystemDefaults.GetDefaultDbase(J_COMMON.LoaderType.LOADER_TYPE_NAB);
            var skytunnel = (J_DBASE.DbaseSkytunnel)dbase[typeof(J_DBASE.DbaseSkytunnel)].Single();
            var vuart = (J_DBASE.DbaseVuart)dbase[typeof(J_DBASE.DbaseVuart)].Single();
            // Takes the tenth DbaseSkyPath record. Its index field is expected to equal its
            // position, 9.
            var skyPath = (J_DBASE.DbaseSkyPath)dbase[typeof(J_DBASE.DbaseSkyPath)][9];

            Assert.Equal(4, skytunnel.custom_key.Length);
            Assert.Equal(4, vuart.ip_addr_per_path.Length);
            // Each array element must be created, not just the array.
            Assert.All(vuart.ip_addr_per_path, ip => Assert.NotNull(ip));
            Assert.Equal("203.0.113.31", skyPath.sky_ip.ToString());
            Assert.Equal(9, skyPath.index);

            // No record defaults are supplied, yet the MipEncryption key is still expected at
            // SIZE_MIP_ENCRYP_KEY bytes.
            var records = jmonitoring_database_default_wrapper.__SystemDefaults.GetDefaultDbase(DbaseDefaultAttribute.Standard,
                new jmonitoring_database_default_wrapper.DbaseRecordDefaults { records = new jmonitoring_database_default_wrapper.DbaseRecordDefault[0] });
            Assert.Equal(DbaseDefines.SIZE_MIP_ENCRYP_KEY, ((MipEncryption)records[typeof(MipEncryption)].Single()).key.Length);
        }
    }
}
