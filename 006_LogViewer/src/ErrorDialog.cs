using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIPCommon.UIUtility
{
    /// <summary>
    /// Shows an exception that nothing else handled: its message, and its full text (type, inner
    /// exceptions, stack) below for a report.
    /// </summary>
    public class ErrorDialog : Form
    {
        public ErrorDialog(Exception exception)
        {
            Text = "Error";
            ClientSize = new Size(560, 340);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            var message = new Label { Text = exception.Message, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8) };
            var details = new TextBox { Text = exception.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(ok);
            Controls.Add(details);
            Controls.Add(buttons);
            Controls.Add(message);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
