/*
 * Event handlers for the main ribbon form, reacting to session login, grid selection changes and
 * ribbon or view command requests. Selection handlers keep the property grid and the button states
 * in step with whatever STUs the sending SelectableView reports. Command handlers mostly forward
 * to helper methods. Several of those helpers turn the selected STUs into STUSlim copies and open
 * a form that gets every STUSlim known to the session's state observer, with the selection preset
 * on it. PromptAndSetMonitoringState gathers IDs one STU at a time, asking for a password on T4000
 * products before it sends the batch.
 */
using System;
using MIPCommon;
using MIPCommon.SharedTypes;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using MIPCommon.Domain;
using MIPCommon.STUMessages.IPFast;

namespace LogViewer {
	public partial class MainForm : RibbonForm {
		/// <summary>
		/// With one selected STU, its bulk command panel opens in a host window titled with the STU
		/// name. With several, a bulk command form opens over all observed STUs with the selection
		/// preset. With none, nothing happens.
		/// </summary>
		private void ShowStuSlimList()
		{
			List<STU> list = this.GetSelectedStus();
			List<STUSlim> list2 = (from c in list
			select STUSlim.FromSTU(c)).ToList<STUSlim>();
			bool flag = list2 == null || list2.Count == 0;
			if (!flag)
			{
				bool flag2 = list2.Count == 1;
				if (flag2)
				{
					STUSlim stuslim = list2[0];
					ControlHostForm.ShowControl(new BulkCommandPanel(stuslim.ID), string.Format("Error Codes for STU {0}", stuslim.STUName));
				}
				else
				{
					// The form's list comes from every summary's DBStu in the state observer, not
					// only from the selection, so SelectedStus must be a subset of those items.
					new BulkCommandForm(new BindingList<STUSlim>((from c in this.session.StateObserver.Summaries
					select c.DBStu).ToList<STUSlim>()), "")
					{
						SelectedStus = list2
					}.Show();
				}
			}
		}

		/// <summary>
		/// Opens the bulk update form for the selected STUs, with every observed STU as the
		/// candidate list. It does nothing when nothing is selected.
		/// </summary>
		private void ShowStuSlimSummary()
		{
			List<STU> list = this.GetSelectedStus();
			List<STUSlim> list2 = (from c in list
			select STUSlim.FromSTU(c)).ToList<STUSlim>();
			bool flag = list2 == null || list2.Count == 0;
			if (!flag)
			{
				new BulkUpdateForm(new BindingList<STUSlim>((from c in this.session.StateObserver.Summaries
				select c.DBStu).ToList<STUSlim>()), "")
				{
					SelectedStus = list2
				}.Show();
			}
		}

		/// <summary>
		/// Runs once the session user is known. It fills the status bar and turns ribbon items on
		/// or off according to that user's permissions, then refreshes the details for the current
		/// selection.
		/// </summary>
		private void OnUserLoaded(object sender, EventArgs e)
		{
			this.isLoaded = false;
			this.statusItem.Caption = string.Format("Server Status: {0}", this.session.ProcessorName);
			this.statusItem.Glyph = IconResources.connect;
			DBUser user = this.session.SessionUser;
			string text = user.FullName;
			// Users with no full name are shown by their login name instead.
			bool flag = text == null || text == string.Empty;
			if (flag)
			{
				text = user.UserName;
			}
			this.recordCountItem.Caption = string.Format("Logged in as: {0}", text);
			this.processorRoot = this.session.ProcessorRoot;
			Version version = this.session.ProcessorVersion;
			this.filterStatusItem.Caption = version.ToString();
			this.layoutButton.Visibility = (user.CanPerformDBSnapshot ? BarItemVisibility.Always : BarItemVisibility.Never);
			this.adminItem.Enabled = user.IsAdmin;
			// New STUs can be created by admins and by users with the specific create right.
			this.createStuItem.Enabled = (this.createStuItem.Enabled = (user.IsAdmin || user.CanCreateNewSTU));
			// The bureau item and group show only for users not tied to a bureau. A bureau user
			// sees neither.
			this.bureauItem.Visibility = ((user.Bureau == null) ? BarItemVisibility.Always : BarItemVisibility.Never);
			this.bureauGroup.Visible = (user.Bureau == null);
			this.systemStatusItem.Enabled = user.CanViewMIPSystemStatus;
			this.closeButton.Enabled = user.CanViewDashboard;
			// Each link in the bureau group follows the system-messages right, even while the
			// group itself is hidden.
			foreach (BarItemLink barItemLink in this.bureauGroup.ItemLinks)
			{
				barItemLink.Item.Enabled = user.CanViewSystemMessages;
			}
			this.ShowSelectedDetails();
		}

		private void OnShownDeferred(object sender, EventArgs e)
		{
			// BeginInvoke queues RefreshStatus on the UI thread's message loop, so it runs only
			// after the Shown event has finished, not inside it.
			base.BeginInvoke(new MethodInvoker(this.RefreshStatus), null);
		}

		private void OnSelectionCleared(object sender, EventArgs e)
		{
			// Focus passing on to the view's own grid is no loss; selecting the view again then would
			// hand focus back and forth for ever under Mono.
			if (!((SelectableView)sender).ContainsFocus)
				((SelectableView)sender).Select();
			// An empty summary list puts the buttons into their no-selection state.
			this.UpdateButtonStates(new List<STUSummary>());
		}

		private void OnSelectionReset(object sender, EventArgs e)
		{
			((SelectableView)sender).Select();
			// Unlike a cleared selection, a reset always takes focus back to the view.
			this.UpdateButtonStates(new List<STUSummary>());
		}

		private void OnPropertySelectionChanged(object sender, StuSummaryEventArgs e)
		{
			((SelectableView)sender).Select();
			bool visible = this.propertyGrid.Visible;
			if (visible)
			{
				// With several STUs the property grid edits all of them together. Otherwise it
				// shows just the first one.
				bool hasMultiple = e.HasMultiple;
				if (hasMultiple)
				{
					// The grid is only updated while visible, but the button states below are
					// updated either way.
					this.propertyGrid.SelectedObjects = e.AllStus.ToArray();
				}
				else
				{
					this.propertyGrid.SelectedObject = e.FirstStu;
				}
			}
			this.UpdateButtonStates(e.Summaries);
		}

		private void OnSelectedObjectsChanged(object sender, EventArgs e)
		{
			SelectableView view = (SelectableView)sender;
			bool visible = this.propertyGrid.Visible;
			if (visible)
			{
				// The grid and the buttons follow the selected STUs.
				this.propertyGrid.SelectedObjects = view.SelectedSTUs.ToArray();
			}
			this.UpdateButtonStates(view.SelectedSummaries);
		}

		private void OnRefreshRequested(object sender, EventArgs e)
		{
			this.EditSelectedStu();
		}

		private void OnSystemStatusRequested(object sender, EventArgs e)
		{
			this.ShowClientCodes();
		}

		private void OnDashboardRequested(object sender, EventArgs e)
		{
			this.ShowStuSummaries();
		}

		private void OnStuListRequested(object sender, EventArgs e)
		{
			this.ShowStuSlimList();
		}

		private void OnExportRequested(object sender, EventArgs e)
		{
			this.ShowModemPassthrough();
		}

		private void OnHelpRequested(object sender, EventArgs e)
		{
			this.EnrolStu();
		}

		private void OnMonitoringStateTwoRequested(object sender, EventArgs e)
		{
			this.SetMonitoringState(EStuMonitoringState.Enrolled);
		}

		private void OnCloseRequested(object sender, EventArgs e)
		{
			this.DeleteSelectedStus();
		}

		private void OnMonitoringStateThreeRequested(object sender, EventArgs e)
		{
			this.SetMonitoringState(EStuMonitoringState.StandBy);
		}

		private void OnPromptSetMonitoringRequested(object sender, EventArgs e)
		{
			this.PromptAndSetMonitoringState();
		}

		/// <summary>
		/// Builds one ID slot per selected STU and then asks the state manager to set them all to
		/// Unenrolled in a single call. T4000 STUs only get their slot filled after the user's
		/// password checks out. For example, with three STUs where the second is a T4000 and the
		/// password is wrong, slots 0 and 2 hold IDs and slot 1 is never assigned, yet it still
		/// goes in the array that is sent.
		/// </summary>
		private void PromptAndSetMonitoringState()
		{
			List<STU> list = this.GetSelectedStus();
			bool flag = list == null || list.Count < 1;
			if (!flag)
			{
				Guid[] list2 = new Guid[list.Count];
				PasswordPromptForm3 passwordPrompt = new PasswordPromptForm3();
				// One prompt instance is reused for every T4000 STU in the loop, so its Message is
				// replaced before each ShowDialog.
				passwordPrompt.RememberOptionVisible = true;
				for (int i = 0; i < list.Count; i++)
				{
					bool flag2 = list[i].ProductType == IPFastMessage.ProductType.T4000;
					if (flag2)
					{
						passwordPrompt.Message = string.Format("STU {0} is a PID.\n\nPlease enter the IP-Fast Password to queue this STU.", list[i].STUName);
						bool flag3 = passwordPrompt.ShowDialog() == DialogResult.OK;
						if (flag3)
						{
							DBUser user = this.session.SessionUser;
							// With no session user the password cannot be checked, so the STU is
							// skipped after an error box.
							bool flag4 = user == null;
							if (flag4)
							{
								DialogResult dialogResult = MessageBox.Show("The monitoring Server is trying to authenticate the password... but an attempt has failed.  Try again... and if the problem persists, request STU correction for processing.", "Set STU Monitoring State Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							else
							{
								bool flag5 = user.CheckPassword(passwordPrompt.Password);
								if (flag5)
								{
									list2[i] = list[i].ID;
								}
								else
								{
									DialogResult dialogResult2 = MessageBox.Show("The IP-Fast STU Password you entered appears to be incorrect.\n\nPlease use the correct password to queue this STU.", "Set STU Monitoring State Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
							}
						}
					}
					else
					{
						// STUs of other product types are queued without any prompt.
						list2[i] = list[i].ID;
					}
				}
				bool flag6 = this.session.StateManager.SetSTUMonitoringState(EStuMonitoringState.Unenrolled, list2);
			}
		}

		private void OnAboutClicked(object sender, EventArgs e)
		{
			MessageBox.Show("The IP-Fast password reset email has been sent to the address associated with your user account: ", "Email Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void OnRefreshClicked(object sender, StuSummaryEventArgs e)
		{
			this.EditSelectedStu();
		}

		private void OnHelpClicked(object sender, StuSummaryEventArgs e)
		{
			this.EnrolStu();
		}

		private void OnStuSummaryRequested(object sender, EventArgs e)
		{
			this.ShowStuSummaryList();
		}

		/// <summary>
		/// Opens the firmware update form over every observed STU, with the current selection
		/// preset. It does nothing when nothing is selected.
		/// </summary>
		private void ShowStuSummaryList()
		{
			List<STU> list = this.GetSelectedStus();
			List<STUSlim> list2 = (from c in list
			select STUSlim.FromSTU(c)).ToList<STUSlim>();
			bool flag = list2 == null || list2.Count == 0;
			if (!flag)
			{
				new FirmwareUpdateForm(new BindingList<STUSlim>((from c in this.session.StateObserver.Summaries
				select c.DBStu).ToList<STUSlim>()))
				{
					SelectedStus = list2
				}.Show();
			}
		}

		/// <summary>
		/// Collects the IDs of the selected STUs and passes them to the state manager's monthly
		/// up/down statistics reset. It does nothing when nothing is selected.
		/// </summary>
		private void OnResetUpDownStatisticsRequested(object sender, EventArgs e)
		{
			List<STU> list = this.GetSelectedStus();
			bool flag = list == null || list.Count == 0;
			if (!flag)
			{
				this.ResetMonthlyUpDownStatistics((from c in list
				select c.ID).ToList<Guid>());
			}
		}

		private void ResetMonthlyUpDownStatistics(ICollection<Guid> stuIds)
		{
			this.session.StateManager.ResetStuMonthlyUpDownStatistics(stuIds);
		}

		private async void OnAsyncRefreshRequested(object sender, EventArgs e)
		{
			// The default button is No (Button2), so pressing Enter does not confirm this action
			// on all STUs.
			bool flag = MessageBox.Show("Are you sure you want to unapprove ALL STUs in the Monitoring Server?", "Confirm Unapproving", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
			if (flag)
			{
				// Task.Run moves the server call off the UI thread so the form stays responsive.
				// The handler resumes on the UI context once the call finishes.
				int num = await System.Threading.Tasks.Task.Run(() => this.session.StateManager.UnapproveAllSTUs());
			}
		}

		private void OnStuSlimSummaryRequested(object sender, EventArgs e)
		{
			this.ShowStuSlimSummary();
		}

		private void OnOpenSelectedStuSlim(object sender, ItemClickEventArgs e)
		{
			// Only the first focused STUSlim is opened, in a modal dialog.
			List<STUSlim> list = this.GetFocusedSlimStus();
			bool flag = list == null || list.Count == 0;
			if (!flag)
			{
				PhoneNumberDialog dialog = new PhoneNumberDialog(list[0]);
				dialog.ShowDialog();
			}
		}

		private void OnOpenSelectedStu(object sender, ItemClickEventArgs e)
		{
			List<STU> list = this.GetSelectedStus();
			bool flag = list == null || list.Count == 0;
			if (!flag)
			{
				// Only the first selected STU is used, and the form opens without blocking.
				RemoteConnectForm form = new RemoteConnectForm(list[0]);
				form.Show();
			}
		}

		private void OnOpenInfoForm(object sender, ItemClickEventArgs e)
		{
			EnrollmentForm form = new EnrollmentForm();
			form.Show();
		}

		private void OnHelpItemClicked(object sender, ItemClickEventArgs e)
		{
			this.EnrolStu();
		}

		private void OnMonitoringStateTwoItemClicked(object sender, ItemClickEventArgs e)
		{
			this.SetMonitoringState(EStuMonitoringState.Enrolled);
		}

		private void OnSystemStatusItemClicked(object sender, ItemClickEventArgs e)
		{
			this.ShowClientCodes();
		}

		private void OnShowStuSlimItemClicked(object sender, ItemClickEventArgs e)
		{
			this.ShowStuSlimList();
		}

		private void OnExportItemClicked(object sender, ItemClickEventArgs e)
		{
			this.ShowModemPassthrough();
		}

		private void OnMonitoringStateThreeItemClicked(object sender, ItemClickEventArgs e)
		{
			this.SetMonitoringState(EStuMonitoringState.StandBy);
		}

		private void OnPromptSetMonitoringItemClicked(object sender, ItemClickEventArgs e)
		{
			this.PromptAndSetMonitoringState();
		}

		private void OnOpenDockedPanel(object sender, ItemClickEventArgs e)
		{
			// The handler object keeps a reference to the hosted form so that its ClosingPanel
			// callback can reach that form when the tab closes.
			MainForm.DockPanelCloseHandler handler = new MainForm.DockPanelCloseHandler();
			// The form is made non-top-level, borderless and fill-docked so that it can sit inside
			// the tabbed panel as a child control rather than as its own window.
			handler.form = new SubsystemStatusForm(null)
			{
				TopLevel = false,
				FormBorderStyle = FormBorderStyle.None,
				Dock = DockStyle.Fill,
				Visible = true
			};
			this.CreateTabbedPanel(handler.form).ClosingPanel += handler.OnPanelClosing;
		}

		private void OnDashboardItemClicked(object sender, ItemClickEventArgs e)
		{
			this.ShowStuSummaries();
		}

		private void OnRefreshItemClicked(object sender, ItemClickEventArgs e)
		{
			this.EditSelectedStu();
		}

		private void OnShowPanelItemClicked(object sender, ItemClickEventArgs e)
		{
			this.ShowDetailsForm(ViewMode.Standard);
		}
	}
}
