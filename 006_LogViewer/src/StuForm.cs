/*
 * Shows one STU in a window with an alarm panel tab, a control tab, an embedded Chromium browser
 * tab and a status strip that follows remote command progress. The parameterless constructor
 * starts CEF and builds the controls. The Guid constructor then loads the STU through a remote
 * data context, creates the SkyPanelController whose CommandStatus events drive the status strip,
 * removes the tabs that do not apply and fetches the browser's login request. Load closes the
 * window when no controller exists and otherwise requests the initial state. Frame-load events
 * move the browser from its start address to the login path and fill the login form once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast.Decoders;
using Newtonsoft.Json;
using NHibernate.Criterion;

namespace LogViewer {
	public class StuForm: Form {
		const string LoginPath = "/skycommand/login";
		SkyPanelController skyPanelController;
		/// <summary>
		/// Read once, when the type is first used, from the client configuration; the frame-load
		/// handler resolves the login path against it and compares page hosts with its host.
		/// </summary>
		static readonly Uri SkyCommandBaseUri = new Uri(ClientConfigManager.Instance.ClientConfig.SkyCommandUrl);
		STU stu;
		AlarmPanelConfig alarmPanelConfig;
		STUVersionInfo versionInfo;
		ChromiumWebBrowser browser;
		LoginRequest loginRequest;

		IContainer components = null;
		TabControl tabControl;
		TabPage alarmPanelTab;
		TabPage controlTab;
		ZoneIsolationPanel zoneIsolationPanel;
		ControlActionsPanel controlActionsPanel;
		StatusStrip statusStrip;
		ConnectionIndicator connectionIndicator;
		ToolStripStatusLabel statusLabel;
		TabPage webTab;

		public StuForm() {
			// CEF must be initialized before InitializeBrowser creates the browser, which also
			// needs webTab from InitializeComponent.
			CefRuntimeLoader.InitializeCef();
			InitializeComponent();
			InitializeBrowser();
		}

		/// <summary>
		/// Chaining to this() builds every tab before this body removes or fills them.
		/// </summary>
		public StuForm(Guid stuId): this() {
			// Declared outside the try so the finally releases the remote context on every exit,
			// including the early returns and any exception.
			IDataContext dataContext = null;
			try {
				dataContext = ProcessorSession.Instance.ProcessorRoot.GetRemoteDataContext();
				stu = dataContext.GetItemByID<STU>(stuId);
				// An early return leaves skyPanelController null, so StuForm_Load closes the
				// form.
				if (stu == null)
					return;

				versionInfo = new STUVersionInfo(stu);
				if (versionInfo.HasAlarmPanelMode) {
					// Takes the first config whose property, named by the string-table entry,
					// equals the STU's ID; the result is null when none matches.
					alarmPanelConfig = (AlarmPanelConfig)dataContext.GetFirstItem(typeof(AlarmPanelConfig), Restrictions.Eq(StringTable.ReadString(53088), stuId));
				}
				try {
					// If construction throws NotSupportedException the field stays null, so
					// StuForm_Load closes the form once the message box is dismissed.
					skyPanelController = new SkyPanelController(stu, this);
					skyPanelController.RemoteControl.CommandStatus += OnCommandStatus;
				} catch (NotSupportedException ex) {
					MessageBox.Show(ex.Message);
					return;
				}

				// The alarm tab stays only when a config was found and the mode is enabled. The
				// config is looked up only if the version supports alarm panel mode.
				if (alarmPanelConfig == null || stu.EnableAlarmPanelMode == false) {
					tabControl.TabPages.Remove(alarmPanelTab);
				}
				else {
					zoneIsolationPanel.LoadPanel(stu, alarmPanelConfig, skyPanelController);
				}
				// The control tab is always removed, yet its panel is still bound below.
				tabControl.TabPages.Remove(controlTab);

				controlActionsPanel.Bind(skyPanelController.Device, skyPanelController);

				this.Text = string.Format(StringTable.ReadString(53099), stu.ClientCodeString, stu.STUName);

				// Reached only when every step above succeeded; on any early return loginRequest
				// stays null.
				loginRequest = ProcessorSession.Instance.ProcessorRoot.ProcessorServices.SkyWebServices.GetUserLoginRequestForMIPClient();
			} finally {
				if (dataContext != null) {
					IR.RPC.Util.ReleaseRemoteObject(dataContext);
					dataContext = null;
				}
			}
		}

		void InitializeBrowser() {
			// The start address is the same string-table entry that Browser_FrameLoadEnd compares
			// e.Url against to recognise the first page.
			browser = new ChromiumWebBrowser(StringTable.ReadString(52333));
			browser.Dock = DockStyle.Fill;
			browser.FrameLoadEnd += Browser_FrameLoadEnd;
			webTab.Controls.Add(browser);
		}

		/// <summary>
		/// Serves as both the event handler and the BeginInvoke target, so the queued call finds
		/// InvokeRequired false and updates the controls.
		/// </summary>
		void OnCommandStatus(Object sender, BasicAsyncResultEventArgs e) {
			if (this.InvokeRequired) {
				// Status events can arrive off the UI thread, so this re-enters the same handler
				// on the UI thread.
				this.BeginInvoke(new EventHandler<BasicAsyncResultEventArgs>(OnCommandStatus), sender, e);
			} else {
				UpdateCommandStatus(e.Result, e.Complete, e.Success);
			}
		}

		void UpdateCommandStatus(String result, Boolean complete, Boolean success) {
			// The spinner shows and spins only while a command is incomplete.
			connectionIndicator.Indicator.Active = !complete;
			connectionIndicator.Indicator.Visible = !complete;
			statusLabel.Text = result;
			statusLabel.ForeColor = (complete ? (success ? Color.Green : Color.Red) : SystemColors.ControlText);
		}

		void StuForm_FormClosing(Object sender, FormClosingEventArgs e) {
			if (skyPanelController != null) {
				skyPanelController.Dispose();
				skyPanelController = null;
			}
		}

		void StuForm_Load(Object sender, EventArgs e) {
			// Null when the STU was not found, when the controller threw NotSupportedException, or
			// when only the parameterless constructor ran.
			if (skyPanelController == null) {
				this.Close();
				return;
			}

			// The returned task is not awaited, so Load returns and the window shows while the
			// state request runs.
			Task initialStateTask = skyPanelController.RequestInitialStateAsync();
		}

		Boolean autoLoginPending = true;
		/// <summary>
		/// Credentials are injected only once. The flag is cleared after the first login-page load,
		/// so later visits to the login path are not filled in again.
		/// </summary>
		void Browser_FrameLoadEnd(Object sender, FrameLoadEndEventArgs e) {
			ChromiumWebBrowser loadedBrowser = sender as ChromiumWebBrowser;
			if (loadedBrowser == null) return;

			Uri uri = new Uri(e.Url);

			if (e.Url == StringTable.ReadString(52333)) {
				if (autoLoginPending) {
					// Resolving the string-table path against the base URI keeps the configured
					// scheme, host and port.
					loadedBrowser.Load(new Uri(SkyCommandBaseUri, StringTable.ReadString(52356)).ToString());
				}
			}

			if (uri.Host.Equals(SkyCommandBaseUri.Host, StringComparison.OrdinalIgnoreCase)) {
				// Runs on every frame load whose host matches the portal host, compared
				// case-insensitively.
				e.Frame.ExecuteJavaScriptAsync(StringTable.ReadString(52391), StringTable.ReadString(52333), 1);
			}

			// AbsolutePath leaves out the query and the fragment, and == compares the strings
			// ordinally and case-sensitively.
			if (uri.AbsolutePath == StringTable.ReadString(52356)) {
				if (autoLoginPending) {
					// User name and password are JavaScript-encoded before being joined into the
					// script, so quotes or backslashes in them cannot end the string literal.
					var userName = System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(loginRequest.UserName);
					var pass = System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(loginRequest.Password);
					e.Frame.ExecuteJavaScriptAsync(StringTable.ReadString(52490) + userName + StringTable.ReadString(52557) + pass + StringTable.ReadString(52606), StringTable.ReadString(52333), 1);
					// The flag is cleared as soon as the script is queued, not when the script
					// finishes running in the page.
					autoLoginPending = false;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates all three tabs and wires Load and FormClosing. Layout is suspended while
		/// children are added and resumed afterwards in the same order.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StuForm));
			this.controlActionsPanel = new ControlActionsPanel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.alarmPanelTab = new System.Windows.Forms.TabPage();
			this.zoneIsolationPanel = new ZoneIsolationPanel();
			this.controlTab = new System.Windows.Forms.TabPage();
			this.webTab = new System.Windows.Forms.TabPage();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.connectionIndicator = new ConnectionIndicator();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl.SuspendLayout();
			this.alarmPanelTab.SuspendLayout();
			this.controlTab.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlActionsPanel
			// 
			this.controlActionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlActionsPanel.Location = new System.Drawing.Point(3, 3);
			this.controlActionsPanel.Name = StringTable.ReadString(52689);
			this.controlActionsPanel.Size = new System.Drawing.Size(740, 315);
			this.controlActionsPanel.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.alarmPanelTab);
			this.tabControl.Controls.Add(this.controlTab);
			this.tabControl.Controls.Add(this.webTab);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = StringTable.ReadString(52714);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1008, 707);
			this.tabControl.TabIndex = 12;
			// 
			// alarmPanelTab
			// 
			this.alarmPanelTab.Controls.Add(this.zoneIsolationPanel);
			this.alarmPanelTab.Location = new System.Drawing.Point(4, 22);
			this.alarmPanelTab.Name = StringTable.ReadString(52739);
			this.alarmPanelTab.Padding = new System.Windows.Forms.Padding(3);
			this.alarmPanelTab.Size = new System.Drawing.Size(1000, 681);
			this.alarmPanelTab.TabIndex = 0;
			this.alarmPanelTab.Text = StringTable.ReadString(52774);
			this.alarmPanelTab.UseVisualStyleBackColor = true;
			// 
			// zoneIsolationPanel
			// 
			this.zoneIsolationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zoneIsolationPanel.Location = new System.Drawing.Point(3, 3);
			this.zoneIsolationPanel.Name = StringTable.ReadString(52811);
			this.zoneIsolationPanel.Size = new System.Drawing.Size(994, 675);
			this.zoneIsolationPanel.TabIndex = 0;
			// 
			// controlTab
			// 
			this.controlTab.Controls.Add(this.controlActionsPanel);
			this.controlTab.Location = new System.Drawing.Point(4, 22);
			this.controlTab.Name = StringTable.ReadString(52850);
			this.controlTab.Padding = new System.Windows.Forms.Padding(3);
			this.controlTab.Size = new System.Drawing.Size(746, 321);
			this.controlTab.TabIndex = 1;
			this.controlTab.Text = StringTable.ReadString(52879);
			this.controlTab.UseVisualStyleBackColor = true;
			// 
			// webTab
			// 
			this.webTab.Location = new System.Drawing.Point(4, 22);
			this.webTab.Name = StringTable.ReadString(52894);
			this.webTab.Size = new System.Drawing.Size(746, 321);
			this.webTab.TabIndex = 2;
			this.webTab.Text = StringTable.ReadString(52929);
			this.webTab.UseVisualStyleBackColor = true;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionIndicator,
            this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 707);
			this.statusStrip.Name = StringTable.ReadString(45072);
			this.statusStrip.Size = new System.Drawing.Size(1008, 22);
			this.statusStrip.TabIndex = 5;
			this.statusStrip.Text = StringTable.ReadString(826);
			// 
			// connectionIndicator
			// 
			this.connectionIndicator.Indicator.AccessibleName = StringTable.ReadString(52950);
			this.connectionIndicator.Indicator.Active = false;
			this.connectionIndicator.Indicator.Color = System.Drawing.Color.DarkGray;
			this.connectionIndicator.Indicator.InnerCircleRadius = 4;
			this.connectionIndicator.Indicator.Location = new System.Drawing.Point(1, 2);
			this.connectionIndicator.Indicator.Name = StringTable.ReadString(52950);
			this.connectionIndicator.Indicator.OuterCircleRadius = 10;
			this.connectionIndicator.Indicator.NumberSpoke = 8;
			this.connectionIndicator.Indicator.RotationSpeed = 100;
			this.connectionIndicator.Indicator.Size = new System.Drawing.Size(20, 20);
			this.connectionIndicator.Indicator.SpokeThickness = 2;
			this.connectionIndicator.Indicator.TabIndex = 1;
			this.connectionIndicator.Name = StringTable.ReadString(52950);
			this.connectionIndicator.Size = new System.Drawing.Size(20, 20);
			// 
			// statusLabel
			// 
			this.statusLabel.Name = StringTable.ReadString(52991);
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// StuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 729);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(1451))));
			this.Name = StringTable.ReadString(53038);
			this.Text = StringTable.ReadString(53065);
			this.FormClosing += StuForm_FormClosing;
			this.Load += StuForm_Load;
			this.tabControl.ResumeLayout(false);
			this.alarmPanelTab.ResumeLayout(false);
			this.controlTab.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
