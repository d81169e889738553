// Stand-in for CefSharp and CefSharp.WinForms (the Chromium browser control; no web engine runs here under Mono).
// Cef.Initialize only records that it ran, the dependency check finds nothing to check, and the browser control
// shows the address it was given instead of the page, so FrameLoadEnd is never raised. Written from 006's callers
// (StuForm, GpsEmulation.cs's CefRuntimeLoader).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CefSharp
{
    public enum LogSeverity { Default, Verbose, Info, Warning, Error, Disable }

    public class CefSettings
    {
        public bool MultiThreadedMessageLoop { get; set; } = true;
        public bool ExternalMessagePump { get; set; }
        public bool FocusedNodeChangedEnabled { get; set; }
        public string BrowserSubprocessPath { get; set; } = "";
        public LogSeverity LogSeverity { get; set; }
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static bool Initialize(CefSettings settings, bool performDependencyCheck, object browserProcessHandler)
        {
            IsInitialized = true;
            return true;
        }
    }

    public static class DependencyChecker
    {
        /// <summary>There are no native browser files to look for, so nothing is missing.</summary>
        public static void AssertAllDependenciesPresent(string locale, string localesDirPath, string resourcesDirPath, bool packLoadingDisabled, string browserSubProcessPath) { }
    }

    public interface IFrame
    {
        void ExecuteJavaScriptAsync(string code, string scriptUrl, int startLine);
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IFrame frame, string url) { Frame = frame; Url = url; }
        public IFrame Frame { get; }
        public string Url { get; }
    }
}

namespace CefSharp.WinForms
{
    /// <summary>Shows the address it is asked to load; with no engine no page loads, so FrameLoadEnd never fires.</summary>
    public class ChromiumWebBrowser : Control
    {
        readonly Label address = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public ChromiumWebBrowser(string url)
        {
            Controls.Add(address);
            Load(url);
        }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void Load(string url) { address.Text = url; }
    }
}
