/*
 * Declares priority and view-mode enums, a message event delegate and the message grid contract.
 */
using System.Windows.Forms;
using MIPCommon.Domain;

namespace LogViewer
{
    public enum Priority { Low, Normal, High, Urgent }
    public enum ViewMode { Compact, Standard, Detailed, Expanded }

    public delegate void MessageEventHandler(object sender, MessageEventArgs e);

    public interface IMessageGrid
    {
        string Caption { get; }

        object DataSource { get; set; }

        void Reload();
        /// <summary>
        /// Implemented by cancelling the current edit and reverting changed items.
        /// </summary>
        void RejectChanges2();
        void AcceptChanges2();
    }
}
