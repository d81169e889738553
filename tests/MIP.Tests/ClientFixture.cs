using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LogViewer;
using MIPCommon.SystemConfiguration;
using Xunit;

namespace MIP.Tests
{
    /// <summary>
    /// The client logged in as tester to a Processor stand-in that starts with two STUs, "Shop front" (Enrolled) and
    /// "Warehouse" (StandBy). The client's configuration and session are set up once a process, so every test that
    /// needs them is in this collection.
    /// </summary>
    public sealed class ClientFixture : IDisposable
    {
        /// <summary>Runs what the client hands to its window's thread at once, on the calling thread.</summary>
        class Inline : ISynchronizeInvoke
        {
            public bool InvokeRequired { get { return false; } }
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { method.DynamicInvoke(args); return null; }
            public object EndInvoke(IAsyncResult result) { return null; }
            public object Invoke(Delegate method, object[] args) { return method.DynamicInvoke(args); }
        }

        private readonly string m_stus = Path.GetTempFileName();
        private readonly string m_config = "ClientConfig-" + Guid.NewGuid().ToString("N") + ".xml";

        public ClientFixture()
        {
            File.WriteAllText(m_stus, "[{\"STUName\":\"Shop front\",\"MonitoringState\":\"Enrolled\"},{\"STUName\":\"Warehouse\",\"MonitoringState\":\"StandBy\"}]");
            Processor = new ProcessorStandIn("--stus " + m_stus);
            var config = new MIPClientConfiguration { DisableSkyCommand = true };
            var spec = new NamedConnectionSpec(Guid.NewGuid(), "stand-in");
            spec.Endpoints.Add(new ConnectionSpec { Enabled = true, IPAddress = "127.0.0.1", PortNo = Processor.Port });
            config.ClientConnections.Add(spec);
            MIPClientConfiguration.SaveToFile(config, ServerProcess.InTestFolder(m_config));
            ClientConfigManager.Initialize(m_config);
            ProcessorSession.Initialize(new Inline());
        }

        public ProcessorStandIn Processor { get; private set; }

        public ProcessorSession Session { get { return ProcessorSession.Instance; } }

        /// <summary>Logs the session in as tester where it isn't (a test may have switched user).</summary>
        public void LogIn()
        {
            if (!Session.IsConnected)
                Session.Login("tester", "secret");
        }

        /// <summary>Waits up to 20 s for the condition, handling window messages meanwhile: a form's awaits go on through them.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (Session.IsConnected)
                Session.Disconnect();
            Processor.Dispose();
            File.Delete(m_stus);
            File.Delete(ServerProcess.InTestFolder(m_config));
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IR", "MIPClient", m_config));
        }
    }

    [CollectionDefinition("Client")]
    public class ClientCollection : ICollectionFixture<ClientFixture>
    {
    }
}
