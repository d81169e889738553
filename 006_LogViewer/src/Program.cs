/*
 * Starts the log viewer by setting up logging and the cached client version, installing a
 * UI-thread exception handler, parsing command-line options, and then loading client configuration
 * before running the main form. Options must be parsed first, because the chosen config file is
 * needed by ClientConfigManager.Initialize and the user and profile values are passed to the
 * MainForm constructor.
 */
using CSCommon.Path_Management;
using IR.AutoUpdate;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.SystemConfiguration;
using MIPCommon.UIUtility;
using System.Security;
using MIPCommon.RPCInterfaces;
using MIPCommon.SharedTypes;
using FenreDex;
using IR.RPC;


namespace LogViewer
{
    static class Program
    {
        private const int ATTACH_PARENT_PROCESS = -1;
        [DllImport("kernel32.dll")]
        private static extern bool AttachConsole(int dwProcessId);
        /// <summary>
        /// Usage text, printed to the console only by the help option.
        /// </summary>
        private static string UsageMessage = StringTable.ReadString(43120);
        [STAThread]
        static void Main(string[] args)
        {
            LogSetup.Initialize(StringTable.ReadString(3444), StringTable.ReadString(3444), StringTable.ReadString(3444));
            UpdateUtil.StartLastCachedClientVersion();
            // Attached before Application.Run so that unhandled exceptions on the UI thread reach
            // Ap_ThreadException instead of ending the process.
            Application.ThreadException += new ThreadExceptionEventHandler(Ap_ThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int ch = 0;

            string CfgF = "";
            string ConfigFilename = "";
            string CfgU = "";
            bool Cf = false;

            // GetOptions returns the next option character, or -1 when none are left. The upper
            // and lower case forms of each letter set the same value, and a later occurrence
            // overwrites an earlier one.
            while ((ch = CodePoints.GetOpt.GetOptions(args, StringTable.ReadString(43093))) != -1)
            {
                switch ((char)ch)
                {
                    case 'U': CfgU = CodePoints.GetOpt.Text; break;
                    case 'P': ConfigFilename = CodePoints.GetOpt.Text; break;
                    case 'u': CfgU = CodePoints.GetOpt.Text; break;
                    case 'p': ConfigFilename = CodePoints.GetOpt.Text; break;
                    case 'C': Cf = true; CfgF = CodePoints.GetOpt.Text; break;
                    case 'c': Cf = true; CfgF = CodePoints.GetOpt.Text; break;
                    // Attaching to the parent console makes the usage text visible when started
                    // from a command prompt. The return comes before any configuration or window
                    // is created.
                    case 'h':
                        bool success = AttachConsole(ATTACH_PARENT_PROCESS);
                        Console.WriteLine(UsageMessage);
                        Application.Exit();
                        return;
                    // An unrecognised option is reported with its text, and parsing carries on
                    // with the rest.
                    case '?':
                        Console.WriteLine(StringTable.ReadString(43034), (object)CodePoints.GetOpt.Item);
                        break;
                }
            }

            // Cf records whether -c or -C was given at all, so an explicit option always wins over
            // the default filename.
            string CfgFile;
            if (Cf)
                CfgFile = CfgF;
            else
                CfgFile = MIPClientConfiguration.DEFAULT_CLIENT_CONFIG_FILENAME;

            ClientConfigManager.Initialize(CfgFile);

            Form StartingForm = new MainForm(CfgU, ConfigFilename);

            if (Cf)
                Application.Run(StartingForm);
            else
                Application.Run(StartingForm);
        }

        /// <summary>
        /// SecurityException shows only its message in a box, and NoRPCConnectionException is
        /// dropped silently. Every other exception opens an ErrorDialog, and the application keeps
        /// running after the handler returns.
        /// </summary>
        private static void Ap_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (e.Exception is System.Security.SecurityException)
            {
                DialogResult re = MessageBox.Show(e.Exception.Message,
                StringTable.ReadString(22600), MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            if (e.Exception is IR.RPC.NoRPCConnectionException)
            {
                return;
            }
            ErrorDialog errorDialog = new ErrorDialog(e.Exception);
            DialogResult result = errorDialog.ShowDialog();
        }
    }
}
