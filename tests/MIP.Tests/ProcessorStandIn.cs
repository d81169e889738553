/*
 * Starts a build program under Mono as a local server and waits until its port accepts a TCP
 * connection. Disposing it kills the process. FreePort picks a port by binding to port 0 and
 * releasing it again. ProcessorStandIn uses this to run Processor.exe from the test folder on a
 * fresh port, with the user tester configured.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MIP.Tests
{
    /// <summary>A program of the build started under Mono as a server on a free loopback port.</summary>
    public class ServerProcess : IDisposable
    {
        private readonly Process m_process;

        public ServerProcess(string exe, string args, int port)
        {
            Port = port;
            // UseShellExecute false starts mono directly. The exe path is quoted so a path with
            // spaces stays one argument.
            m_process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", exe, args)) { UseShellExecute = false });
            // Tries up to 100 times, 100 ms apart, which is about 10 s. The constructor returns on
            // the first connect that succeeds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var probe = new TcpClient())
                        probe.Connect(EndPoint);
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public int Port { get; private set; }

        public IPEndPoint EndPoint { get { return new IPEndPoint(IPAddress.Loopback, Port); } }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the OS pick a free port. The listener is stopped right away so the
            // server can bind that number.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string InTestFolder(string file)
        {
            // Resolves the file against the test assembly's base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        public void Dispose()
        {
            // Kill is only called if the process is still running. WaitForExit makes Dispose
            // return only once the process is gone, which also lets Dispose be called twice.
            if (!m_process.HasExited)
                m_process.Kill();
            m_process.WaitForExit();
        }
    }

    /// <summary>The Processor stand-in, with the user tester (password secret).</summary>
    public sealed class ProcessorStandIn : ServerProcess
    {
        /// <summary>
        /// The port is chosen once here, so the same number goes into the --port argument and into
        /// Port.
        /// </summary>
        public ProcessorStandIn(string options = "") : this(FreePort(), options)
        {
        }

        private ProcessorStandIn(int port, string options)
            : base(InTestFolder("Processor.exe"), string.Format("--port {0} --users tester:secret {1}", port, options), port)
        {
        }
    }
}
