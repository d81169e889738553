using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using IR.RPC;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    /// <summary>
    /// Watches an STU's modem over the Processor. Without passthrough the console talks to the
    /// modem directly: a line typed goes out with a CR and what comes back is shown at the
    /// configured characters per second, wrapped at the configured columns; in half duplex the
    /// console waits for the answer before taking the next line. With passthrough a local serial
    /// port is bridged to the emulated modem (ModemPassthrough over 012's emulator) and the
    /// console shows the bridge's status lines.
    /// </summary>
    public class ModemMonitorForm : Form
    {
        private IStuStateManager m_stateManager;
        private Guid m_stuId;
        private bool m_passThrough;
        private int m_cps;
        private int m_cols;
        private bool m_fullDuplex;

        private IStuModemPassThrough m_remote;
        private ModemPassthrough m_bridge;
        private string m_bridgeStatus;
        private Queue<char> m_received = new Queue<char>();
        private StringBuilder m_line = new StringBuilder();

        private ConsolePanel m_console;
        private ToolStripComboBox m_port;
        private ToolStripButton m_start;
        private ToolStripButton m_stop;
        private ToolStripStatusLabel m_status;
        private Timer m_timer;

        public ModemMonitorForm(IStuStateManager stateManager, Guid stuId, bool passThrough, string stuName, int cps, int cols, bool fullDuplex)
        {
            m_stateManager = stateManager;
            m_stuId = stuId;
            m_passThrough = passThrough;
            m_cps = Math.Max(1, cps);
            m_cols = Math.Max(1, cols);
            m_fullDuplex = fullDuplex;
            InitializeComponent();
            Text = string.Format("Modem Monitor - {0}{1}", stuName, passThrough ? " (passthrough)" : "");
            SetRunning(false, "Stopped");
        }

        private void SetRunning(bool running, string status)
        {
            m_start.Enabled = !running;
            m_stop.Enabled = running;
            m_port.Enabled = !running;
            m_console.Enabled = running && !m_passThrough;
            m_status.Text = status;
        }

        private void OnStartClick(object sender, EventArgs e)
        {
            m_remote = m_stateManager.CreateSTUModemPassThrough(m_stuId);
            if (m_passThrough)
            {
                m_bridge = new ModemPassthrough(new global::Modem.ModemPassthrough(true, m_remote), m_cps, m_cols, !m_fullDuplex);
                m_bridgeStatus = null;
                try
                {
                    m_bridge.StartPassthrough(m_port.Text);
                    m_bridge.ResetCounters();
                }
                catch (Exception ex)
                {
                    m_bridge.Dispose();
                    m_bridge = null;
                    m_remote = null;
                    SetRunning(false, ex.Message);
                    return;
                }
                SetRunning(true, "Bridging " + m_port.Text);
                return;
            }
            m_remote.ModemDataReceived += OnModemDataReceived;
            m_remote.ConnectionClosed += OnConnectionClosed;
            EModemPassthroughStartCommandResult result = m_remote.Start(false);
            if (result != EModemPassthroughStartCommandResult.Started_OK)
            {
                ReleaseRemote();
                SetRunning(false, "Start failed: " + result);
                return;
            }
            SetRunning(true, "Connected");
        }

        private void OnStopClick(object sender, EventArgs e)
        {
            StopMonitor();
            SetRunning(false, "Stopped");
        }

        private void StopMonitor()
        {
            if (m_bridge != null)
            {
                m_bridge.Dispose();
                m_bridge = null;
                m_remote = null;
            }
            if (m_remote != null)
            {
                m_remote.ConnectionClosed -= OnConnectionClosed;
                m_remote.Stop();
                ReleaseRemote();
            }
        }

        private void ReleaseRemote()
        {
            m_remote.ModemDataReceived -= OnModemDataReceived;
            m_remote.ConnectionClosed -= OnConnectionClosed;
            Util.ReleaseRemoteObject(m_remote);
            m_remote = null;
        }

        /// <summary>A line typed in the console goes to the modem with a CR.</summary>
        private void OnConsoleMessage(object sender, MessageEventArgs2 e)
        {
            var remote = m_remote;
            if (remote == null)
            {
                m_console.ClearBusy();
                return;
            }
            remote.SendData(Encoding.ASCII.GetBytes(e.Message + "\r"));
        }

        private void OnModemDataReceived(object sender, ModemDataReceivedEventArgs e)
        {
            lock (m_received)
            {
                foreach (char c in Encoding.ASCII.GetString(e.Data))
                    m_received.Enqueue(c);
            }
        }

        private void OnConnectionClosed(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                if (m_remote == null)
                    return;
                ReleaseRemote();
                SetRunning(false, "Connection closed");
            }));
        }

        /// <summary>
        /// Ten times a second: shows a tenth of the characters per second received, breaking lines
        /// at CR, LF or the column count (a partial line is shown once nothing more waits), and
        /// the bridge's status line when it changes, and its counts.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            var bridge = m_bridge;
            if (bridge != null)
            {
                if (bridge.StatusText != m_bridgeStatus)
                    m_console.AppendLine(m_bridgeStatus = bridge.StatusText, Color.LightGray);
                m_status.Text = string.Format("{0}  Tx {1}  Rx {2}  CTS {3}  DSR {4}", bridge.StatusText, bridge.TxCount, bridge.RxCount, bridge.CTS, bridge.DSR);
                return;
            }
            bool shown = false;
            lock (m_received)
            {
                for (int n = Math.Max(1, m_cps / 10); n > 0 && m_received.Count > 0; n--)
                {
                    char c = m_received.Dequeue();
                    if (c == '\r' || c == '\n')
                        shown |= FlushLine(c == '\r');
                    else
                    {
                        m_line.Append(c);
                        if (m_line.Length >= m_cols)
                            shown |= FlushLine(true);
                    }
                }
                if (m_received.Count == 0 && m_line.Length > 0)
                    shown |= FlushLine(true);
            }
            // In half duplex the console takes the next line once the answer has come.
            if (shown && !m_fullDuplex)
                m_console.ClearBusy();
        }

        /// <summary>Shows the line gathered; an empty one only when asked (CR, not the LF after it).</summary>
        private bool FlushLine(bool showEmpty)
        {
            if (m_line.Length == 0 && !showEmpty)
                return false;
            m_console.AppendLine(m_line.ToString(), Color.Yellow);
            m_line.Length = 0;
            return true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_timer.Stop();
            StopMonitor();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            m_console = new ConsolePanel { Dock = DockStyle.Fill, Asynchronous = m_fullDuplex };
            m_console.MessageReceived += OnConsoleMessage;
            m_console.EscapePressed += (s, e) => m_console.ClearBusy();
            m_port = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = m_passThrough };
            m_port.Items.AddRange(SerialPort.GetPortNames());
            if (m_port.Items.Count > 0)
                m_port.SelectedIndex = 0;
            m_start = new ToolStripButton("Start");
            m_stop = new ToolStripButton("Stop");
            m_start.Click += OnStartClick;
            m_stop.Click += OnStopClick;
            var tools = new ToolStrip();
            tools.Items.AddRange(new ToolStripItem[] { m_port, m_start, m_stop });
            var statusStrip = new StatusStrip();
            m_status = new ToolStripStatusLabel();
            statusStrip.Items.Add(m_status);
            m_timer = new Timer { Interval = 100 };
            m_timer.Tick += OnTimerTick;
            m_timer.Start();
            Controls.Add(m_console);
            Controls.Add(tools);
            Controls.Add(statusStrip);
            ClientSize = new Size(700, 420);
        }
    }
}
