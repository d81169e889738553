using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// The error provider of the editing screens: bound to their binding source (DataSource), it
    /// shows the errors that the bound object reports through IDataErrorInfo beside the controls
    /// bound to it, with ErrorIcon.
    /// </summary>
    public class BoundErrorProvider : ErrorProvider
    {
        public BoundErrorProvider(IContainer container)
            : base(container)
        {
        }

        public Icon ErrorIcon
        {
            get { return Icon; }
            set { Icon = value; }
        }
    }
}
