using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace MIP.Tests
{
    /// <summary>The Processor stand-in, started as its own process on a free loopback port.</summary>
    public sealed class ProcessorStandIn : IDisposable
    {
        private readonly Process m_process;

        public ProcessorStandIn(string options = "")
        {
            Port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Processor.exe");
            m_process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --users tester:secret {2}", exe, Port, options))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            m_process.StandardOutput.ReadLine();
        }

        public int Port { get; private set; }

        public IPEndPoint EndPoint { get { return new IPEndPoint(IPAddress.Loopback, Port); } }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!m_process.HasExited)
                m_process.Kill();
            m_process.WaitForExit();
        }
    }
}
