/*
 * Bridges a serial port to a modem passthrough adapter, and also loads and initialises the
 * CefSharp browser runtime. A ModemPassthrough is built around an adapter. StartPassthrough starts
 * the adapter's modem and then the port monitor. ResetCounters clears the byte counts and launches
 * a background worker that repeatedly reads the port, hands the bytes to the adapter and writes
 * the adapter's output back to the port. Stop and Dispose tear this down. The worker and its
 * callers share the m_stop and m_threadStopped flags, and every status or counter change raises
 * StateChanged. CefRuntimeLoader resolves CefSharp assemblies from an architecture folder before
 * Cef is initialised.
 */
namespace LogViewer
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Diagnostics;
    using System.IO;

    using MIPCommon.RS232;
    using MIPCommon.RPCInterfaces.Processor;
    using System.Reflection;
    using CefSharp;
    using IR.Logging;
    using MIPCommon;
    using MIPCommon.SystemConfiguration;
    using System.Security.Cryptography;
    using IXLAVO.SkyCommand.DTO;
    // 012's modem emulator is the adapter this bridge drives.
    using PassThroughAdapter = global::Modem.ModemPassthrough;
    using ResponseEventArgs = global::Modem.ControlEventArgs;

    /// <summary>
    /// Thrown only for the connection-in-use start result, so callers can tell it apart from the
    /// plain Exception used for the other failures.
    /// </summary>
    internal class PassthroughStartException : Exception
    {
        public PassthroughStartException(string t) : base(t)
        { }
    }
    internal class ModemPassthrough : IDisposable
    {
        public event EventHandler<EventArgs> StateChanged;

        private SerialPortDriver m_spManager = new SerialPortDriver();
        private ModemUpdownConfig m_config;
        private PassThroughAdapter m_emulator;
        /// <summary>
        /// Bytes taken from the serial port and passed on by the worker; the rate properties divide
        /// these counts by the time since a successful start.
        /// </summary>
        private int m_txcount;
        private int m_rxcount;
        private bool m_cts;
        private bool m_dsr;
        private string m_statusText;
        private List<string> m_statusLines = new List<string>();

        decimal m_speed = 30; // emulated speed in bytes per second
        private double m_txBytesPerSec;
        private double m_rxBytesPerSec;
        private DateTime m_startTime = DateTime.MinValue;
        /// <summary>
        /// Earliest time of the next paced read when the restart-command scan is off; MinValue lets
        /// the first pass read at once.
        /// </summary>
        private DateTime m_nextReadTime = DateTime.MinValue;
        /// <summary>
        /// size of block read from the serial port at once
        /// </summary>
        int m_BLOCKREAD = 512;
        /// <summary>
        /// Deadline after which a partial block that has stopped growing is read anyway; used only
        /// when the restart-command scan is on.
        /// </summary>
        private DateTime m_nextRestartCommandTime = DateTime.MinValue;
        bool m_stop;

        /// <summary>
        /// Loads the modem settings from the client config; if there are none, it creates defaults,
        /// stores them in the config and saves it, so m_config is never null afterwards.
        /// </summary>
        ModemPassthrough()
        {
            m_config = ClientConfigManager.Instance.ClientConfig.ModemUpdownConfig;

            if (m_config == null)
            {
                m_config = ClientConfigManager.Instance.ClientConfig.ModemUpdownConfig = ModemUpdownConfig.CreateDefaultConfig();
                ClientConfigManager.Instance.SaveConfig();
            }
        }

        /// <summary>
        /// Subscribes to the adapter's events before anything runs, so adapter messages reach the
        /// status log. BLOCKREAD caps each serial read, and speed sets the pacing used by sleepFor.
        /// </summary>
        internal ModemPassthrough(PassThroughAdapter emulator,int speed, int BLOCKREAD,bool lookForRestartCommandInStream) : this()
        {
            m_emulator = emulator;
            m_emulator.StatusChanged += new EventHandler<ResponseEventArgs>(EMULATOR_RxCount);
            m_emulator.MessageRaised += EMULATOR_TxCount;
            m_speed = speed;
            m_BLOCKREAD = BLOCKREAD;
            m_lookForRestartCommandInStream = lookForRestartCommandInStream;
        }

        private void OnStateChanged()
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null call; the worker thread raises this event
            // too.
            EventHandler<EventArgs> handler = StateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public string Log
        {
            // Each status line added so far, one per line; the list only grows for the life of the
            // object.
            get { return string.Join(Environment.NewLine, m_statusLines); }
        }

        public int TxCount
        {
            get { return m_txcount; }
            private set { m_txcount = value; }
        }

        public int RxCount
        {
            get { return m_rxcount; }
            private set { m_rxcount = value; }
        }

        public bool CTS
        {
            get { return m_cts; }
            set { m_cts = value; }
        }

        public bool DSR
        {
            get { return m_dsr; }
            set { m_dsr = value; }
        }

        public string StatusText
        {
            get { return m_statusText; }
            set { m_statusText = value; }
        }
        public double TxBytesPerSec
        {
            get { return m_txBytesPerSec; }
            set { m_txBytesPerSec = value; }
        }

        public double RxBytesPerSec
        {
            get { return m_rxBytesPerSec; }
            set { m_rxBytesPerSec = value; }
        }

        /// <summary>
        /// Clears both counters and then launches a new worker thread, so this is the call that
        /// actually starts traffic after StartPassthrough.
        /// </summary>
        internal void ResetCounters()
        {
            RxCount = 0;
            TxCount = 0;
            StartTransport();
        }

        /// <summary>
        /// Only the Started_OK result returns normally; every other result, and any exception
        /// except NotSupportedException, ends in a thrown exception.
        /// </summary>
        internal void StartPassthrough(string port, bool protectedMode = false)
        {
            EModemPassthroughStartCommandResult result = EModemPassthroughStartCommandResult.Failed_UnknownReason;

            try
            {
                result = m_emulator.StartModem(protectedMode);
            }
            catch (NotSupportedException)
            {
                // Rethrown unchanged so the caller sees why the adapter cannot run, instead of the
                // generic unknown-failure message.
                throw;
            }
            catch (Exception)
            {
                // Any other exception is treated as an unknown failure, which falls to the default
                // case below and throws the generic message.
                result = EModemPassthroughStartCommandResult.Failed_UnknownReason;
            }

            switch (result)
            {
                case EModemPassthroughStartCommandResult.Failed_ConnectionInUse:
                    throw new PassthroughStartException(@"Cannot start emulation as data must already be downloading on this GPS. Power cycle the GPS and try again.");
                case EModemPassthroughStartCommandResult.Failed_NoResponse:
                    throw new Exception(@"GPS is restarting. Please try again in a few minutes.");
                case EModemPassthroughStartCommandResult.Failed_DeviceBusy:
                    throw new Exception(@"GPS is busy. Please try again in a few minutes.");
                case EModemPassthroughStartCommandResult.Failed_UnknownReason:
                default:
                    throw new Exception(@"Unknown failure while starting emulation.");
                case EModemPassthroughStartCommandResult.Started_OK:
                    // The rate figures are measured from this moment, so it is set before
                    // monitoring begins.
                    m_startTime = DateTime.UtcNow;
                    AddStatusLine2("Starting emulation on port " + port + ", Please wait ...");

                    // The chosen port is written into the shared config before monitoring, so the
                    // port driver opens that port.
                    m_config.SerialPortConfig.PortName = port;
                    m_spManager.StartMonitoring(m_config.SerialPortConfig);
                    break;
            }
        }

        internal void Stop()
        {
            // The port is stopped first so no new bytes arrive. The short pauses give the adapter
            // time to shut down before it is disposed.
            m_spManager.StopMonitoring();

            Thread.Sleep(30);

            if (m_emulator != null)
            {
                m_emulator.Shutdown();
                m_emulator.Dispose();
                Thread.Sleep(30);
            }

            // Stopping the worker comes after the adapter is gone; a pass still in flight may see
            // the closed connection and leave the loop by itself.
            StopTransport();

            OnStateChanged();
        }

        private void StartTransport()
        {
            // Both flags are reset before the thread starts, so a stop request left over from an
            // earlier run does not end the new worker at once.
            m_stop = false;
            m_threadStopped = false;
            // start emulation:
            m_readerAndWriter = new Thread(doTheWork);
            m_readerAndWriter.IsBackground = true;
            m_readerAndWriter.Name = "GPS_FILE_EMULATION_READER_AND_WRITER";
            m_readerAndWriter.Start();
        }

        private void StopTransport()
        {
            // Waits at most 8 × 200 ms = 1.6 s for the worker to report that it has stopped, then
            // returns whether or not it has.
            m_stop = true;
            // wait for thread stop
            for (int i = 0; i < 8; i++)
            {
                if (m_threadStopped)
                    break;
                Thread.Sleep(200); // give it a chance to finish, but dont wait too long
            }
        }

        private void doTheWork()
        {
            // Any exception from the loop ends the worker quietly. The finally block still posts
            // "Waiting..." and the flag is then set, so StopTransport can finish waiting.
            m_threadStopped = false;
            try
            { doWork3(); }
            catch (Exception) { }
            finally { AddStatusLine2("Waiting..."); }
            m_threadStopped = true;
        }

        private void EMULATOR_RxCount(object sender, ResponseEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("<--" + e.Text);
        }

        private void EMULATOR_TxCount(object sender, ResponseEventArgs e)
        {
            AddStatusLine2(e.Text);
        }

        private void AddStatusLine(string s)
        {
            m_statusLines.Add( s);
            OnStateChanged();
        }
        private void AddStatusLine2(string s)
        {
            StatusText = s;
            m_statusLines.Add(s);
            OnStateChanged();
        }

        /// <summary>
        /// Keeps the stored baud rate and the adapter in step when the port driver reports a new
        /// rate; the restart-command timing uses that stored rate.
        /// </summary>
        private void spManager_BaudRateChanging(object sender, BaudRateChangingEventArgs e)
        {
            m_config.SerialPortConfig.BaudRate = e.BaudRate;
            m_emulator.ChangeBaud(e.BaudRate);
        }

        int currentCommandNumber;
        private bool m_lookForRestartCommandInStream;
        private bool m_threadStopped = true;
        Thread m_readerAndWriter;
        private void doWork3()
        {
            // The default pause between passes is 300 ms. It drops to 100 ms while the
            // restart-command scan is on, and to 10 ms when the adapter has more than one inbound
            // item.
            int _32 = 300;
            int wait = _32;
            while(true)
            {
                wait = _32;
                // The remote side closing counts as a stop request, so the loop ends on the
                // following check.
                if (m_emulator.ConnectionHasClosed)
                {
                    AddStatusLine2("Connection closed remotely ...");
                    m_stop = true;
                }
                if (m_stop)
                    break;

                CTS = m_spManager.CTS;
                DSR = m_spManager.DSR;
                OnStateChanged();
                if (m_emulator == null)
                    break;
                if (m_stop)
                    break;

                byte[] req = null;
                // In this mode a full block is read as soon as it is waiting. A smaller amount is
                // read only after it has stopped growing for about as long as those bytes took to
                // arrive.
                if (m_lookForRestartCommandInStream)
                {
                    int available = m_spManager.BytesToRead;
                    if (available > m_BLOCKREAD)
                    {
                        req = m_spManager.Read(m_BLOCKREAD);
                        // Whatever is left after the block read becomes the new count to watch,
                        // and the deadline restarts for it.
                        currentCommandNumber = m_spManager.BytesToRead;
                        m_nextRestartCommandTime = DateTime.Now.AddMilliseconds(howLongDidItTakeMilliSec(m_config, currentCommandNumber));
                    }
                    else if (available > 0)
                    {
                        // An unchanged count since the last pass means no new bytes came in. Once
                        // the deadline has passed, the partial data is read.
                        if (available == currentCommandNumber)
                        {
                            if (m_nextRestartCommandTime < DateTime.Now)
                            {
                                req = m_spManager.Read(m_BLOCKREAD);
                                currentCommandNumber = m_spManager.BytesToRead;
                                m_nextRestartCommandTime = DateTime.Now.AddMilliseconds(howLongDidItTakeMilliSec(m_config, currentCommandNumber));
                            }
                        }
                        else
                        {
                            // The count changed, so more bytes are still arriving; the new count
                            // is stored and the deadline is pushed back.
                            currentCommandNumber = available;
                            m_nextRestartCommandTime = DateTime.Now.AddMilliseconds(howLongDidItTakeMilliSec(m_config, currentCommandNumber));
                        }
                    }
                    wait = 100;
                }
                else if (m_nextReadTime < DateTime.Now)
                {
                    // Without the scan, reads are paced to m_speed. For example, a 512-byte read
                    // at a speed of 30 puts the next read about 17 s later. A null result leaves
                    // the deadline unchanged.
                    req = m_spManager.Read(m_BLOCKREAD);
                    if (req != null)
                    {
                        m_nextReadTime = DateTime.Now.AddMilliseconds(sleepFor(req.Length));
                        System.Diagnostics.Trace.WriteLine("Serial port read, next read in " + sleepFor(req.Length).ToString() + " ms");
                    }
                }

                // These calls only update the counters and raise StateChanged. The bytes
                // themselves reach the adapter through ProcessOutgoing below.
                writeToSerialPort();
                writeToEmulator(req);
                if (m_stop)
                    break;

                // ProcessOutgoing is called on every pass, even when req is null. Whatever it returns is
                // written to the serial port.
                byte[] res = m_emulator.ProcessOutgoing(req);
                m_spManager.Write(res);
                readFromSerialPort();
                readFromEmulator(res);

                if (m_emulator.InboundCount > 1)
                    wait = 10;
                if (m_stop)
                    break;

                Thread.Sleep(wait);
            }
        }

        /// <summary>
        /// time to read one block according to the nominal speed
        /// </summary>
        /// <returns></returns>
        private double howLongDidItTakeMilliSec(ModemUpdownConfig config, int currentCommandNumber)
        {
            // Each byte is taken as 10 bit times on the line. For example, 96 bytes at 9600 baud
            // gives 10 / 9600 × 96 × 1000 = 100 ms.
            return ((10 / (float)config.SerialPortConfig.BaudRate) * currentCommandNumber*1000);
        }

        private void readFromEmulator(byte[] res)
        {
            if (res == null)
                return;
            this.RxCount += res.Length;
            // Bytes per second since the successful start, measured on the UTC clock that
            // m_startTime was taken from.
            RxBytesPerSec = 1000.0 * RxCount / (DateTime.UtcNow - m_startTime).TotalMilliseconds;
            OnStateChanged();
        }

        private void writeToEmulator(byte[] req)
        {
            if (req == null)
                return;
            this.TxCount += req.Length;
            TxBytesPerSec = 1000.0 * TxCount / (DateTime.UtcNow - m_startTime).TotalMilliseconds;
            OnStateChanged();
        }

        private void readFromSerialPort()
        {
            OnStateChanged();
        }
        private void writeToSerialPort()
        {
            OnStateChanged();
        }

        /// <summary>
        /// The argument is a byte count, not milliseconds. Decimal division followed by truncation
        /// turns 512 bytes at speed 30 into 17066 ms.
        /// </summary>
        private int sleepFor(int msec)
        {
            return (int)((((decimal)msec) / m_speed) * 1000);
        }

        #region IDisposable Members

        /// <summary>
        /// Stop runs first, so the worker and the port are halted before the handlers are removed.
        /// Removing a newly built delegate works because delegates compare by target and method.
        /// </summary>
        public void Dispose()
        {
            Stop();
            m_emulator.StatusChanged -= new EventHandler<ResponseEventArgs>(EMULATOR_RxCount);
            m_emulator.MessageRaised -= new global::Modem.ControlEventHandler(EMULATOR_TxCount);
            m_emulator = null;
        }

        #endregion
    }

    public class CefRuntimeLoader
    {
        /// <summary>
        /// The resolver is registered once, before any CefSharp type is needed, so a failed
        /// CefSharp.Core load falls through to it.
        /// </summary>
        static CefRuntimeLoader()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private static string s_assemblyName = "";
        private static Assembly CurrentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            if( args.Name.StartsWith("CefSharp.Core"))
            {
                // Keeps only the simple name before the first comma and adds ".dll". The file is
                // then looked up in the x64 or x86 folder under the application base, chosen by
                // the process bitness.
                string assemblyName = args.Name.Split(new char[] { ',' }, 2)[0] + ".dll";

                // The field keeps the folder, not a file name, and InitializeCef uses it to locate
                // the subprocess. It stays empty until a CefSharp.Core resolution has happened.
                s_assemblyName = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86");
                var filePath = System.IO.Path.Combine(s_assemblyName, assemblyName);
                if (!File.Exists(filePath))
                {
                    Log.Write(LogLevel.WARN,"Javascript widgets disabled - CefSharp - {0} does not exist", filePath);
                    // Returning null lets the load fail as normal, with a warning logged saying
                    // the widgets are disabled.
                    return null;
                }
                Log.Write(LogLevel.INFO,"Javascript widgets enabled - CefSharp - {0} ", filePath);
                return Assembly.LoadFile(filePath);
            }
            return null;
        }

        /// <summary>
        /// Not inlining means this method's CefSharp references are bound only when it is itself
        /// compiled, after the static constructor has registered the resolver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeCef()
        {
            try
            {
                // A failed dependency check is only logged as a warning; initialisation is still
                // attempted.
                CefSharp.DependencyChecker.AssertAllDependenciesPresent(
                    null, null, null, false,
                    System.IO.Path.Combine(s_assemblyName, "CefSharp.BrowserSubprocess.exe")
                    );
            }
            catch(Exception ex)
            {
                IR.Logging.Log.WriteException(LogLevel.WARN, ex, "Javascript widgets disabled.");
            }

            // Cef can be initialised only once per process, so a repeat call returns here.
            if (CefSharp.Cef.IsInitialized)
                return;

            CefSharp.CefSettings settings = new CefSharp.CefSettings
            {
                MultiThreadedMessageLoop = true,
                ExternalMessagePump = false,
                FocusedNodeChangedEnabled = true
            };

            Console.WriteLine(@"assemblyName: {0}", s_assemblyName);
            settings.BrowserSubprocessPath = System.IO.Path.Combine(s_assemblyName, "CefSharp.BrowserSubprocess.exe");
            // Dependency checking runs again inside Initialize, using the subprocess path set just
            // above.
            var result = CefSharp.Cef.Initialize(settings, performDependencyCheck: true, browserProcessHandler: null);
        }

        /// <summary>
        /// Turns off proxy use for all hosts and sets Cef logging to verbose on the given settings.
        /// </summary>
        private static void SetSwitches(CefSettings settings)
        {
            settings.CefCommandLineArgs.Add("proxy-bypass-list", "*");
            settings.LogSeverity = LogSeverity.Verbose;
        }
    }
}
