/*
 * Handles the main form's recovery after a lost connection, database snapshots, and admin-only
 * import and export of students as CSV. RefreshStatus resets the window to a disconnected state
 * and then logs in again with the stored userName and password fields. The two CSV handlers first
 * check session.SessionUser.IsAdmin, then ask for a file path, run the importer or exporter
 * asynchronously, and log and show the student count. Export acts on the students returned by
 * GetFocusedSlimStus and stops when there are none.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IR.Logging;
using FenreDex;
using MIPCommon.Domain;

namespace LogViewer
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shows the client as disconnected, clears the details and closes the other forms.
        /// Then logs in again with the stored credentials and closes the form if that fails.
        /// </summary>
        private void RefreshStatus()
        {
            // The status item is set to disconnected, and the details and other forms are cleared,
            // before any attempt to reconnect.
            statusItem.Caption = StringConstants.DisconnectedFromServer;
            statusItem.Glyph = IconResources.disconnect;
            ClearDetails();
            CloseOtherForms();
            // The connection error box appears only while isLoaded is false; otherwise the method
            // goes straight to the login.
            if (!isLoaded)
            {
                // ReSharper disable once UnusedVariable
                var d = MessageBox.Show(MIPClient.Resources.MIPClient.ErrorCancelConnecting, StringConstants.Attention, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Login reuses the stored userName and password fields, and a false result closes this
            // form.
            if (!session.Login(userName, password))
            {
                Close();
            }
        }

        /// <summary>
        /// Takes a snapshot of the database and tells the user it was taken.
        /// </summary>
        private void TakeSnapshot()
        {
            // The confirmation box shows only after TakeDatabaseSnapshot returns, so an exception
            // there skips it.
            session.ProcessorRoot.TakeDatabaseSnapshot(false);
            MessageBox.Show(MIPClient.Resources.MIPClient.SnapshotTaken);
        }

        #region ToolStrip and ToolStripMenuItems

        private async void ImportStusFromCSVToolstripMenuItem_Click(object sender, EventArgs e)
        {
            // A user who is not an admin gets an error box, and the method returns before any file
            // dialog opens.
            if (!session.SessionUser.IsAdmin)
            {
                // ReSharper disable once UnusedVariable
                var d = MessageBox.Show(MIPClient.Resources.MIPClient.YouMustBeAdmin, StringConstants.Attention, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            var openDlg = new OpenFileDialog { Filter = StringConstants.MIPFormTypeCsv };
            // Cancelling the dialog ends the import before anything is read.
            if (openDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var csvImportTool = new StuImporter(openDlg.FileName);
            // The count that is logged and shown is the size of the collection returned by
            // ImportAsync.
            var studentsToImport = await csvImportTool.ImportAsync();
            Log.Write(LogLevel.Info, $"Successfully imported {studentsToImport.Count} students from '{openDlg.FileName}'.");
            MessageBox.Show($"Successfully imported {studentsToImport.Count} students from '{openDlg.FileName}'.");
        }

        private async void ExportSTUsToCsvToolstripMenuItem_Click(object sender, EventArgs e)
        {
            if (!session.SessionUser.IsAdmin)
            {
                MessageBox.Show(MIPClient.Resources.MIPClient.YouMustBeAdmin, StringConstants.Attention, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // A null or empty result ends the handler before the save dialog opens.
            var stusToExport = GetFocusedSlimStus();

            if (stusToExport == null || stusToExport.Count == 0)
            {
                return;
            }

            var saveDlg = new SaveFileDialog { Filter = StringConstants.MIPFormTypeCsv };
            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Only the ID of each student is passed to the exporter, together with the chosen
            // path.
            var exportTool = new StuExporter(stusToExport.Select(s => s.ID), saveDlg.FileName);
            await exportTool.ExportAsync();
            // The count comes from the list of focused students, not from a value returned by
            // ExportAsync.
            Log.Write(LogLevel.Info, $"Successfully exported {stusToExport.Count} students to '{saveDlg.FileName}'.");
            MessageBox.Show($"Successfully exported {stusToExport.Count} students to '{saveDlg.FileName}'.");
        }

        #endregion
    }
}
