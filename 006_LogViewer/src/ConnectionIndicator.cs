using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// A BusyIndicator hosted in a tool strip (the main window's status strip shows with it
    /// that a command is running).
    /// </summary>
    public class ConnectionIndicator : ToolStripControlHost
    {
        public ConnectionIndicator()
            : base(new BusyIndicator())
        {
        }

        public BusyIndicator Indicator
        {
            get { return (BusyIndicator)Control; }
        }
    }
}
