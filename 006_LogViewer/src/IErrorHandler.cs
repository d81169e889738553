/*
 * Error-handling contract that also exposes a binding source and announces data-source changes.
 */
using System;
using System.Windows.Forms;

namespace LogViewer
{
    public interface IErrorHandler
    {
        BindingSource DataBindingSource { get; }

        event EventHandler DataSourceChanged;
        bool HandleError(Exception exception);
    }
}
