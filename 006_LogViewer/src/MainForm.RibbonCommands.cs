/*
 * Wires the ribbon and menu commands of the main log viewer window to forms, dialogs, dock panels
 * and the processor session. Most commands first resolve the selected STUs from whichever of the
 * two grids holds focus, then open a form for the first match. Logout, exit and form closing share
 * one teardown path: other open forms are closed and the session is disconnected.
 * UpdateButtonStates recomputes which ribbon buttons and menu items are enabled or visible from
 * the selected summaries and the session user's rights.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using NHibernate.Criterion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace LogViewer
{
    public partial class MainForm : RibbonForm
    {
        #region Methods

        /// <summary>
        /// Opens the details form in ViewMode.Detailed.
        /// </summary>
        private void OnSummaryViewClick(object sender, ItemClickEventArgs e)
        {
            ShowDetailsForm(ViewMode.Detailed);
        }

        /// <summary>
        /// Opens the details form in ViewMode.Expanded.
        /// </summary>
        private void OnDetailedViewClick(object sender, ItemClickEventArgs e)
        {
            ShowDetailsForm(ViewMode.Expanded);
        }

        /// <summary>
        /// Does nothing when no STU is selected. Otherwise it opens a form for the first STU that
        /// GetSelectedStus returned.
        /// </summary>
        private void OnOpenStuClick(object sender, ItemClickEventArgs e)
        {
            var stuList = GetSelectedStus();
            if (stuList == null || stuList.Count == 0)
                return;

            // A user with a non-null Bureau gets SkyCommandAboutForm instead of StuForm, and the
            // selection is not used.
            if (session.SessionUser.Bureau != null)
            {
                var form = new SkyCommandAboutForm();
                form.Show();
                return;
            }

            // Only the first returned STU is opened, even when several are selected.
            var form2 = new StuForm(stuList[0].ID);
            form2.Show();
        }

        /// <summary>
        /// Opens DiagnosticsForm for the first selected STU and ignores the rest of the selection.
        /// </summary>
        private void OnShowStuInfoClick(object sender, ItemClickEventArgs e)
        {
            var stuList = GetSelectedStus();
            if (stuList == null || stuList.Count == 0)
                return;

            var form = new DiagnosticsForm(stuList[0]);
            form.Show();
        }

        /// <summary>
        /// Despite the handler name, this delegates to DeleteSelectedStus.
        /// </summary>
        private void OnReloadStusClick(object sender, ItemClickEventArgs e)
        {
            DeleteSelectedStus();
        }

        /// <summary>
        /// Wraps a control in a new dock panel that is tabbed together with detailsDockPanel, and
        /// returns that panel.
        /// </summary>
        private DockPanel CreateTabbedPanel(Control c)
        {
            var d = new DockPanelCloseHandler();

            // While detailsDockPanel has no parent container, the new panel is docked as a tab
            // onto it, which creates the tab container. Later calls add straight to that existing
            // container.
            if (detailsDockPanel.ParentPanel == null)
            {
                d.dockPanel = detailsDockPanel.AddPanel();

                d.dockPanel.DockAsTab(detailsDockPanel);
                d.dockPanel.ParentPanel.Tabbed = true;
            }
            else
            {
                d.dockPanel = detailsDockPanel.ParentPanel.AddPanel();
                d.dockPanel.ParentPanel.Tabbed = true;
            }

            // The panel takes its float size and caption from the hosted control, so set those on
            // the control before calling.
            d.dockPanel.FloatSize = c.Size;
            d.dockPanel.Text = c.Text;

            c.Dock = DockStyle.Fill;
            // When the hosted control is disposed, DockPanelCloseHandler disposes the panel too,
            // so no empty panel is left behind.
            c.Disposed += d.OnPanelClosed;

            d.dockPanel.Controls.Add(c);
            d.dockPanel.Show();

            return d.dockPanel;
        }

        /// <summary>
        /// Ties a form hosted in a dock panel to that panel: closing the panel closes and disposes
        /// the form, and disposing the hosted control disposes the panel.
        /// </summary>
        private class DockPanelCloseHandler
        {
            public Form form;
            public DockPanel dockPanel;

            /// <summary>
            /// Closes and then disposes the form in the form field, so that field must be set
            /// before this handler is attached.
            /// </summary>
            public void OnPanelClosing(object sender, DockPanelCancelEventArgs e)
            {
                form.Close();
                form.Dispose();
            }

            public void OnPanelClosed(object sender, EventArgs e)
            {
                dockPanel.Dispose();
            }
        }

        /// <summary>
        /// Shows the STU summary list.
        /// </summary>
        private void OnSyncClick(object sender, ItemClickEventArgs e)
        {
            ShowStuSummaryList();
        }

        private void OnShowAboutClick(object sender, ItemClickEventArgs e)
        {
            var form = new StuDashboardForm();
            form.Show();
        }

        /// <summary>
        /// Shows the slim STU summary.
        /// </summary>
        private void OnRunMaintenanceClick(object sender, ItemClickEventArgs e)
        {
            ShowStuSlimSummary();
        }

        /// <summary>
        /// Clears the stored credentials and sets isLoaded before any forms close. Child forms are
        /// closed while the session is still connected, and the disconnect comes last.
        /// </summary>
        private void OnLogoutClick(object sender, ItemClickEventArgs e)
        {
            password = string.Empty;
            userName = string.Empty;
            isLoaded = true;
            CloseOtherForms();
            session.Disconnect();
        }

        private void CloseOtherForms()
        {
            // The open-forms collection is copied first because closing a form removes it from
            // Application.OpenForms, and changing that collection while iterating it would throw.
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form == this || form.IsDisposed)
                    continue;

                form.Close();
                form.Dispose();
            }
        }

        private void OnExitClick(object sender, ItemClickEventArgs e)
        {
            CloseOtherForms();
            Application.Exit();
        }

        /// <summary>
        /// Hosts an AdminPanel built on processorRoot in a ControlHostForm, captioned from the
        /// string table.
        /// </summary>
        private void OnShowProcessorInfoClick(object sender, ItemClickEventArgs e)
        {
            ControlHostForm.ShowControl(new AdminPanel(processorRoot), StringTable.ReadString(23174));
        }

        /// <summary>
        /// Launches an external tool found in a subdirectory next to the running executable, with
        /// that directory as the tool's working directory.
        /// </summary>
        private void OnLaunchToolClick(object sender, ItemClickEventArgs e)
        {
            string directory = Path.GetDirectoryName(Application.ExecutablePath) + StringTable.ReadString(23217);
            string exePath = Path.Combine(directory, StringTable.ReadString(23220));

            // Only under an attached debugger, and only if the first path is missing, one further
            // nested subdirectory is tried.
            if (Debugger.IsAttached && !File.Exists(exePath))
            {
                directory = Path.Combine(directory, StringTable.ReadString(23257));
                exePath = Path.Combine(directory, StringTable.ReadString(23220));
            }

            // If neither location holds the executable, a message names the missing file and
            // nothing is started.
            if (!File.Exists(exePath))
            {
                MessageBox.Show(string.Format(StringTable.ReadString(23324), StringTable.ReadString(23220)), StringTable.ReadString(23590));
                return;
            }

            Process.Start(new ProcessStartInfo(exePath) { WorkingDirectory = directory });
        }

        private void OnShowOptionsClick(object sender, ItemClickEventArgs e)
        {
            var form = new LicenseForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Asks for the current and new password. A cancelled dialog returns with no change made.
        /// </summary>
        private void OnChangePasswordClick(object sender, ItemClickEventArgs e)
        {
            var dialog = new PasswordDialog(session.Username, true);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // Both passwords are hashed together with the username before they are sent, so
                // the plain text is never passed to AuthenticationAdmin.
                session.ProcessorRoot.ProcessorServices.AuthenticationAdmin.ChangePassword(
                    LoginParameters.ComputePasswordHash(session.Username, dialog.CurrentPassword),
                    LoginParameters.ComputePasswordHash(session.Username, dialog.NewPassword));
            }
            catch (SecurityException ex)
            {
                // Only a SecurityException is reported here. Any other exception propagates to the
                // caller.
                MessageBox.Show(string.Format(StringTable.ReadString(23681), ex.Message), StringTable.ReadString(23742), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After an OK confirmation, TakeSnapshot runs on a new thread so the UI stays responsive.
        /// </summary>
        private void OnRunBackgroundTaskClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The try block covers only the dialog and the thread start. Exceptions thrown
                // inside TakeSnapshot are not caught here.
                if (MessageBox.Show($"Create and send a log to IRUsage ?", $"Please confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    (new Thread(TakeSnapshot)).Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.ReadString(24181) + ex.Message, StringTable.ReadString(24238), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes both grids. The first failure is shown in a message, and the second grid is
        /// skipped if the first refresh throws.
        /// </summary>
        private void OnRefreshGridsClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                primaryGrid.RefreshGrid();
                detailsView.RefreshGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.ReadString(24303) + ex.Message);
            }
        }

        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Failures while saving layouts are swallowed so they cannot block the form from
                // closing.
                primaryGrid.SaveLayoutToFile(defaultLayoutPath);
                detailsView.SaveLayoutToFile(secondaryLayoutKey);
            }
            catch
            {
            }

            // The handler is detached before Disconnect. If the disconnect raises SessionEnded,
            // OnShownDeferred will not run during shutdown.
            session.SessionEnded -= OnShownDeferred;
            session.Disconnect();
        }

        /// <summary>
        /// Restores both grid layouts from the same locations that the closing handler writes. A
        /// missing or unreadable file leaves the default layout in place.
        /// </summary>
        private void OnRestoreLayouts(object sender, EventArgs e)
        {
            try
            {
                primaryGrid.LoadLayoutFromFile(defaultLayoutPath);
                detailsView.LoadLayoutFromFile(secondaryLayoutKey);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The primary grid wins when both grids could claim focus. If neither has focus, the
        /// result is empty.
        /// </summary>
        private List<STUSlim> GetFocusedSlimStus()
        {
            var l = new List<STUSlim>();
            if (primaryGrid.ContainsFocus)
                l.AddRange(primaryGrid.SelectedSTUs);
            else if (detailsView.ContainsFocus)
                l.AddRange(detailsView.SelectedSTUs);

            return l;
        }

        /// <summary>
        /// Never returns null. It collects the selected IDs from the focused grid and loads the
        /// full STU entities in one remote query.
        /// </summary>
        private List<STU> GetSelectedStus()
        {
            List<Guid> idList = new List<Guid>();

            if (primaryGrid.ContainsFocus)
                idList.AddRange(primaryGrid.SelectedSTUs.Select(c => c.ID));
            else if (detailsView.ContainsFocus)
                idList.AddRange(detailsView.SelectedSTUs.Select(c => c.ID));

            // The query uses an IN restriction on ID. Results come back in whatever order the data
            // context yields, which need not match the selection order.
            if (idList.Count > 0)
                return ProcessorSession.Instance.ProcessorRoot.GetRemoteDataContext().GetItems<STU>(Restrictions.In("ID", idList)).ToList();

            return new List<STU>();
        }

        /// <summary>
        /// Returns the first STU from GetSelectedStus, or null when nothing is selected.
        /// </summary>
        private STU GetFirstSelectedStu()
        {
            IList<STU> stuList = GetSelectedStus();
            if (stuList.Count == 0)
                return null;

            return stuList[0];
        }

        /// <summary>
        /// Folds the summaries into a few flags, then derives each control's Enabled or Visible
        /// state from those flags and the user's rights. A null session user is replaced by a
        /// default DBUser.
        /// </summary>
        private void UpdateButtonStates(IEnumerable<STUSummary> summaries)
        {
            var user = session.SessionUser;
            if (user == null)
                user = new DBUser();

            bool isAnyOffline = false;
            bool isAnyNotMonitored = false;
            // Starts as true and stays true only if summaries is empty, because the first
            // iteration clears it.
            bool anySTUSelected = true;
            bool isAnyMonitoredOrAdminCancellingMONITORED = false;
            bool isAnyAdminCancellingMONITORED = false;

            foreach (var summary in summaries)
            {
                isAnyOffline |= !summary.PathState.IsOnline;
                isAnyNotMonitored |= (summary.MonitoringState != EStuMonitoringState.Enrolled);

                isAnyMonitoredOrAdminCancellingMONITORED |= summary.MonitoringState == EStuMonitoringState.StandBy;
                isAnyAdminCancellingMONITORED |= summary.MonitoringState == EStuMonitoringState.Unenrolled;

                anySTUSelected = false;
            }
            // When the list is empty, the StandBy flag is forced to false.
            isAnyMonitoredOrAdminCancellingMONITORED &= !anySTUSelected;
            // An empty selection counts as offline, so every control that requires all STUs to be
            // online gets disabled.
            isAnyOffline |= anySTUSelected;

            // Example: one online Enrolled STU plus one offline StandBy STU gives isAnyOffline,
            // isAnyNotMonitored and the StandBy flag all true. With that selection, monitorButton
            // is disabled and logoutButton is enabled.
            monitorButton.Enabled = !isAnyOffline && (user.IsAdmin || user.CanSTUControlOff || user.CanSTUControlOn);
            clientCodesButton.Enabled = !anySTUSelected && ((user.IsAdmin) || (!isAnyOffline && user.CanSendSTUCommand));
            commandItem.Enabled = clientCodesButton.Enabled;
            detailsButton.Enabled = !isAnyOffline && (user.IsAdmin || user.CanSetSTUServiceMode);
            diagnosticsItem.Enabled = !isAnyOffline && (user.IsAdmin || user.CanShowSTUDiagnostics);
            exitButton.Enabled = !isAnyOffline && (user.IsAdmin || user.CanEditSTU);
            editItem.Enabled = !isAnyOffline && (user.IsAdmin || user.CanEditSTU);
            // Requires a non-empty selection in which every STU is Enrolled.
            helpButton.Enabled = !anySTUSelected && !isAnyNotMonitored && (user.IsAdmin || user.CanSetSTUStandby);
            // Deleting is blocked whenever any selected STU is in StandBy, even if others qualify.
            deleteItem.Enabled = isAnyNotMonitored && !isAnyMonitoredOrAdminCancellingMONITORED && (user.IsAdmin || user.CanDeleteSTU);
            enrolItem.Enabled = isAnyNotMonitored && (user.IsAdmin || user.CanEnrolSTU);
            logoutButton.Enabled = isAnyMonitoredOrAdminCancellingMONITORED || (user.IsAdmin & isAnyNotMonitored);
            enrolButton.Enabled = !anySTUSelected && StuConfigForm.HasAnyStuPermission(user);
            deleteButton.Enabled = !anySTUSelected && (user.IsAdmin || user.CanHardResetSTU);
            aboutButton.Enabled = !anySTUSelected && !isAnyAdminCancellingMONITORED && (user.IsAdmin || user.CanSetSTUUnenrolled);
            // Context menu items mirror the ribbon buttons computed above. Set the button first,
            // because the matching menu item copies its state.
            enrolMenuItem.Visible = isAnyNotMonitored;
            monitorMenuItem.Visible = logoutButton.Enabled;
            deleteMenuItem2.Visible = deleteItem.Enabled;
            refreshMenuItem.Visible = helpButton.Enabled;
            propertiesMenuItem.Visible = aboutButton.Enabled;
            cancelRequestMenuItem.Visible = isAnyAdminCancellingMONITORED && user.AdminRequestCancellation;
            adminMenuItem.Visible = user.IsAdmin;
            actionsMenuItem.Visible = user.IsAdmin;
            // pasteMenuItem copies editButton, which is not assigned in this method, so it keeps
            // whatever state editButton already has.
            copyMenuItem.Enabled = enrolButton.Enabled;
            pasteMenuItem.Enabled = editButton.Enabled;
            selectMenuItem.Enabled = clientCodesButton.Enabled;
            commandMenuItem.Enabled = commandItem.Enabled;
            deleteMenuItem.Enabled = exitButton.Enabled;
            copyToMenuItem.Enabled = editItem.Enabled;
            enrolMenuItem.Enabled = enrolItem.Enabled;
            monitorMenuItem.Enabled = logoutButton.Enabled;
            refreshMenuItem.Enabled = helpButton.Enabled;
            propertiesMenuItem.Enabled = aboutButton.Enabled;
            deleteMenuItem2.Enabled = deleteItem.Enabled;
            cancelRequestMenuItem.Enabled = isAnyAdminCancellingMONITORED && user.AdminRequestCancellation;
        }

        /// <summary>
        /// Override Form Dispose() to also dispose the components.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
