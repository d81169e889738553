using System;
using System.Linq;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using IR.RPC;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using NHibernate.Criterion;
using Xunit;

namespace MIP.Tests
{
    public class RPCTests : IClassFixture<RPCTests.Server>
    {
        public class Server : IDisposable
        {
            /// <summary>
            /// xUnit creates one Server for the whole test class and disposes it after the last
            /// test.
            /// </summary>
            public readonly ProcessorStandIn Processor = new ProcessorStandIn();

            public void Dispose() { Processor.Dispose(); }
        }

        private readonly ProcessorStandIn m_processor;

        public RPCTests(Server server)
        {
            m_processor = server.Processor;
        }

        IProcessorRPCRoot LogIn(string password)
        {
            var connection = new ClientRPCConnection();
            connection.Connect(m_processor.EndPoint);
            return connection.GetDefaultHandler<IProcessorLogin>().Authenticate(new LoginParameters("Tester", password, LoginClientType.MIPClient));
        }

        [Fact]
        public void ClientLogsInAsTheConfiguredUser()
        {
            Assert.Equal("tester", LogIn("secret").SessionUser.UserName);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.Throws<SecurityException>(() => LogIn("Secret"));
        }

        [Fact]
        public void ConnectingWhereNothingListensThrows()
        {
            var connection = new ClientRPCConnection();
            // FreePort returns a port nothing listens on. ThrowsAny also accepts subclasses of
            // SocketException.
            Assert.ThrowsAny<SocketException>(() => connection.Connect(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, ServerProcess.FreePort())));
            Assert.False(connection.IsConnected);
        }

        [Fact]
        public void SavedItemComesBackByIdAndByFilter()
        {
            IDataContext data = LogIn("secret").GetRemoteDataContext();
            var id = (Guid)data.SaveItem(new Bureau { Name = "North" });
            data.SaveItem(new Bureau { Name = "South" });

            Assert.Equal("North", data.GetItemByID<Bureau>(id).Name);
            Assert.Equal(id, data.GetItems<Bureau>(Restrictions.In("Name", new object[] { "North" })).Single().ID);
            // A null criterion queries every bureau; descending order by name puts South before
            // North.
            Assert.Equal(new[] { "South", "North" }, data.GetItems<Bureau>(null, Order.Desc("Name")).Select(b => b.Name));
        }

        [Fact]
        public void EventOfAPublishedObjectReachesTheClient()
        {
            IProcessorStatus status = LogIn("secret").ProcessorStatus;
            var raised = new ManualResetEvent(false);
            // The handler is attached over RPC; the server raises the event and it must travel
            // back to this client.
            status.StatusChanged += (sender, e) => raised.Set();

            status.RequestStatusChanged();

            Assert.True(raised.WaitOne(5000));
        }

        [Fact]
        public void StoppingTheServerRaisesDisconnected()
        {
            using (var processor = new ProcessorStandIn())
            {
                var connection = new ClientRPCConnection();
                connection.Connect(processor.EndPoint);
                var disconnected = new ManualResetEvent(false);
                connection.Disconnected += (sender, e) => disconnected.Set();

                processor.Dispose();

                Assert.True(disconnected.WaitOne(10000));
                Assert.False(connection.IsConnected);
            }
        }

        [Fact]
        public void PublishedObjectsOutliveTheLeaseCheckWhileIdle()
        {
            using (var processor = new ProcessorStandIn())
            {
                // Mono checks leases every ten seconds.
                Thread.Sleep(11000);
                // The connection is made only after a lease check has passed with no client
                // connected, so the server's published objects must have survived it.
                var connection = new ClientRPCConnection();
                connection.Connect(processor.EndPoint);
                Assert.True(connection.IsConnected);
            }
        }
    }
}
