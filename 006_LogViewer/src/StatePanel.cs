using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// One page of a MainPanel wizard. NextClick and BackClick are raised when the wizard's Next
    /// or Back button is pressed on this page, PageEntered when the wizard turns to it. A Skip
    /// page is passed over, and on an IsFinalPage page Next finishes the wizard.
    /// </summary>
    public class StatePanel : UserControl
    {
        public event MessageEventHandler NextClick;
        public event MessageEventHandler BackClick;
        public event EventHandler PageEntered;

        [DefaultValue(false)]
        public bool Skip { get; set; }

        [DefaultValue(false)]
        public bool IsFinalPage { get; set; }

        internal void RaiseNextClick(MessageEventArgs e)
        {
            NextClick?.Invoke(this, e);
        }

        internal void RaiseBackClick(MessageEventArgs e)
        {
            BackClick?.Invoke(this, e);
        }

        internal void RaisePageEntered()
        {
            PageEntered?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Carries a NextClick or BackClick: a handler sets Page to send the wizard to that page (its
    /// own page keeps the wizard where it is). Left null, the wizard turns to the next or previous
    /// page that is not skipped.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public StatePanel Page { get; set; }
    }
}
