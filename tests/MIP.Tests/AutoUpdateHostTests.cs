/*
 * Runs the update service as a separate process from a private copy of its files and drives it
 * over RPC, the way a client would. The constructor copies the service into a temporary folder for
 * this instance and points its settings at a free port. Update then connects, asks for an update
 * from a given server port into an application folder, and collects progress reports until one
 * that is not PROGRESSING arrives. Dispose stops the service and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using IR.AutoUpdate;
using IR.RPC;
using Xunit;

namespace MIP.Tests
{
    public class AutoUpdateHostTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID for each instance; xUnit builds a new instance for each test, so tests
        /// never share service or client folders.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "mip-update-" + Guid.NewGuid().ToString("N"));
        private readonly ServerProcess m_service;

        /// <summary>The update service runs from a copy of its files whose settings name a free port.</summary>
        public AutoUpdateHostTests()
        {
            string serviceDir = Path.Combine(m_root, "service");
            Directory.CreateDirectory(serviceDir);
            // Every DLL next to the test assembly is copied along with the service executable, so
            // the copy can load its dependencies from its own folder.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Concat(new[] { ServerProcess.InTestFolder("AutoUpdateHost.exe") }))
                File.Copy(file, Path.Combine(serviceDir, Path.GetFileName(file)));
            int port = ServerProcess.FreePort();
            // Replace matches only the exact text <value>8051</value>; settings that write the
            // port any other way keep their own port.
            File.WriteAllText(Path.Combine(serviceDir, "AutoUpdateHost.exe.config"),
                File.ReadAllText(ServerProcess.InTestFolder("AutoUpdateHost.exe.config")).Replace("<value>8051</value>", "<value>" + port + "</value>"));
            m_service = new ServerProcess(Path.Combine(serviceDir, "AutoUpdateHost.exe"), "", port);
        }

        List<UpdateProgressEventArgs> Update(int serverPort, string appDir)
        {
            // Progress may be raised on another thread, hence the lock around the list.
            var events = new List<UpdateProgressEventArgs>();
            var done = new ManualResetEvent(false);
            var connection = new ClientRPCConnection();
            connection.Connect(m_service.EndPoint);
            var monitor = connection.CreateClient<IAutoUpdateMonitor>(new AutoUpdateArgs { ServerAddress = "127.0.0.1", ServerPort = serverPort, AppBaseDir = appDir });
            // Subscribed before Start so that reports raised right after Start are not missed; the
            // first status other than PROGRESSING ends the wait.
            monitor.Progress += (sender, e) =>
            {
                lock (events) events.Add(e);
                if (e.Status != UpdateProgressEventArgs.ProgressStatus.PROGRESSING) done.Set();
            };
            monitor.Start();
            // Fails the test if no final status arrives within 30 seconds.
            Assert.True(done.WaitOne(30000));
            connection.Close();
            return events;
        }

        /// <summary>
        /// Dash-separated hex of the SHA-1 hash, used only to compare file contents.
        /// </summary>
        static string Sha1(string path)
        {
            using (var sha1 = SHA1.Create())
                return BitConverter.ToString(sha1.ComputeHash(File.ReadAllBytes(path)));
        }

        [Fact]
        public void ServiceDownloadsTheClientFilesIntoTheUpdateCache()
        {
            string clientDir = Path.Combine(m_root, "client"), appDir = Path.Combine(m_root, "app");
            Directory.CreateDirectory(Path.Combine(clientDir, "lib"));
            Directory.CreateDirectory(appDir);
            File.WriteAllText(Path.Combine(clientDir, "MIPClient.exe.config"), "<configuration />");
            // 700000 bytes of i*7 cut to a byte, so i = 37 gives 259 and is stored as 3; the test
            // also expects at least one PROGRESSING report.
            File.WriteAllBytes(Path.Combine(clientDir, "lib", "data.bin"), Enumerable.Range(0, 700000).Select(i => (byte)(i * 7)).ToArray());
            // The test expects this existing application file to appear in the new version's cache
            // as well.
            File.WriteAllText(Path.Combine(appDir, "old.txt"), "1.0");

            List<UpdateProgressEventArgs> events;
            using (var processor = new ProcessorStandIn(string.Format("--client-folder \"{0}\" --client-version 2.0.0.0", clientDir)))
                events = Update(processor.Port, appDir);

            Assert.Equal(UpdateProgressEventArgs.ProgressStatus.SUCCESS, events.Last().Status);
            Assert.Contains(events, e => e.Status == UpdateProgressEventArgs.ProgressStatus.PROGRESSING);
            string cache = Path.Combine(appDir, "ClientUpdateCache", "2.0.0.0");
            Assert.Equal(Sha1(Path.Combine(clientDir, "MIPClient.exe.config")), Sha1(Path.Combine(cache, "MIPClient.exe.config")));
            Assert.Equal(Sha1(Path.Combine(clientDir, "lib", "data.bin")), Sha1(Path.Combine(cache, "lib", "data.bin")));
            Assert.True(File.Exists(Path.Combine(cache, "old.txt")));
            Assert.Throws<System.Net.Sockets.SocketException>(() => new System.Net.Sockets.TcpClient().Connect("127.0.0.2", m_service.Port));
        }

        [Fact]
        public void UpdateFromWhereNoServerListensEndsInAnError()
        {
            string appDir = Path.Combine(m_root, "app");
            Directory.CreateDirectory(appDir);

            // A port just found free with nothing started on it, so the download has nothing to
            // connect to.
            var events = Update(ServerProcess.FreePort(), appDir);

            Assert.Equal(UpdateProgressEventArgs.ProgressStatus.ERROR, events.Last().Status);
        }

        public void Dispose()
        {
            // The service is stopped first so that its copied files are no longer in use when the
            // folder tree is deleted.
            m_service.Dispose();
            Directory.Delete(m_root, true);
        }
    }
}
