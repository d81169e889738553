/*
 * A Windows Forms dialog that shows live diagnostics for one STU: path state, Ethernet status, the
 * signal of each SIM and PSTN status, with buttons to start GPRS, swap SIM, run a PSTN test and
 * send a test report. The public constructor opens a diagnostic session for the unit's ID,
 * subscribes to its Status event and to the summary cache's record-changed event, then starts the
 * session. Each status update is marshalled onto the UI thread, copied into the controls, and then
 * the buttons are enabled or disabled again. A timer closes the form after 1,800,000 ms (30
 * minutes), and the GPRS, SIM-swap and PSTN buttons restart it. Closing the form unsubscribes from
 * the cache and releases the remote diagnostic object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast.Decoders;
using MIPCommon.SharedTypes;
using MIPCommon.Domain;

using IR.RPC;

namespace LogViewer
{
	public class DiagnosticsForm : Form
	{
		private STUVersionInfo stuInfo;
		private STU _stu;
		private Guid _stuID;

		private StuSummaryCache _stuListModel;

		private ISTUDiagnostics _processor;
		/// <summary>
		/// Holds the last status received. It is null until the first Status event, and while it is
		/// null the GPRS, SIM-swap and test-report buttons stay disabled.
		/// </summary>
		private StuDiagnosticStatusEventArgs _stuFastRefresh;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.GroupBox testsGroupBox;
		private System.Windows.Forms.Button pstnButton;
		private System.Windows.Forms.Button switchButton;
		private System.Windows.Forms.Button gprsButton;
		private System.Windows.Forms.GroupBox gsmGroupBox;
		private System.Windows.Forms.GroupBox plantControlsGroupbox;
		private System.Windows.Forms.Label pstnStatusLabel;
		private System.Windows.Forms.TextBox currentSimTB;
		private System.Windows.Forms.Label currentSimLabel;
		private System.Windows.Forms.TextBox gsmStatusTB;
		private System.Windows.Forms.Label gsmStatusLabel;
		private System.Windows.Forms.TextBox pstn_tb;
		private System.Windows.Forms.Label signal1Label;
		private System.Windows.Forms.GroupBox pathGroupBox;
		private System.Windows.Forms.Label pathStateLabel;
		private ProgressGauge signal1Dial;
		private PathStatusPanel cpoPathStateInd;
		private ProgressGauge signal2Dial;
		private System.Windows.Forms.Label signal2Label;
		private System.Windows.Forms.TextBox ipAddressTB;
		private System.Windows.Forms.Label ipAddressLabel;
		private System.Windows.Forms.GroupBox ethernetGroupBox;
		private StatusBarControl ethernetOK;
		private StatusBarControl ethernetLink;
		private StatusBarControl ethernetIPOK;
		private System.Windows.Forms.TextBox ethernetAddress;
		private System.Windows.Forms.Label ethernetAddressLabel;
		private System.Windows.Forms.Label npcWdssNoticeTB;
		private System.Windows.Forms.Timer refreshTimer;
		private System.Windows.Forms.Button sendTestReportButton;

		public DiagnosticsForm(STU stu)
			: this()
		{
			_stu = stu;

			stuInfo = new STUVersionInfo(stu);

			_stuID = stu.ID;

			// The warning does not stop construction. The form still opens its session below.
			if (stuInfo.IsDeprecated)
			{
				DialogResult x = MessageBox.Show("This function is not available on this version of STU. Please refer to the support website for new firmware and compatibility tables" , "Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			_stuListModel = ProcessorSession.Instance.StateObserver;
			// This subscription is made outside the try, so it stays in place even if the session
			// fails. DiagnosticsForm_FormClosing removes it.
			_stuListModel.StuRecordChanged += new System.EventHandler<StuRecordChangedArgs>(_stuListModel_StuRecordChanged);

			try
			{
				// If this call throws, _processor stays null and DiagnosticsForm_Load closes the
				// form.
				_processor = ProcessorSession.Instance.StateManager.CreateSTUDiagnostic(_stuID);
				_processor.Status += new EventHandler<StuDiagnosticStatusEventArgs>(Processor_Status);
				EnableDisableControls();
				// -113 is the value SetSignalIndicator treats as no signal, so both dials start
				// empty.
				SetSignalIndicator(1, -113, false);
				SetSignalIndicator(2, -113, false);
				STUSummary s = _stuListModel.GetSummary( _stu.ID );
				if (s != null)
				{
					cpoPathStateInd.PathStates = s.PathState;
				}

				_processor.Start();
			}
			catch (NotSupportedException x)
			{
				MessageBox.Show(x.Message);
			}
		}

		protected DiagnosticsForm()
		{
			InitializeComponent();
		}

		void _stuListModel_StuRecordChanged(object sender, StuRecordChangedArgs e)
		{
			// The cache raises this event for every unit, so updates for other IDs are ignored.
			if(e.StuID != _stuID)
				return;

			// refresh PATH state
			cpoPathStateInd.PathStates = e.StuSummary.PathState;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			refreshTimer.Enabled = true;
		}

		private void ResetRefreshTimer()
		{
			// Stop followed by Start restarts the full interval from zero.
			refreshTimer.Stop();
			refreshTimer.Start();
		}

		void Processor_Status(object sender, StuDiagnosticStatusEventArgs e)
		{
			if(InvokeRequired)
			{
				// Re-posts the same handler to the UI thread without waiting, so the code below
				// only ever runs on the UI thread.
				this.BeginInvoke(
					new EventHandler<StuDiagnosticStatusEventArgs>(Processor_Status),
					new object[] {sender, e});
				return;
			}
			_stuFastRefresh = e;

			this.pstn_tb.Text = e.PSTNStatus;
			this.gsmStatusTB.Text = e.GSMStatusText;

			// Only the dial for the active SIM shows progress. The other dial keeps its text but
			// is set to zero.
			SetSignalIndicator(1, e.SigSIM1, e.CurrentSIM == 1);
			SetSignalIndicator(2, e.SigSIM2, e.CurrentSIM == 2);

			// A CurrentSIM of zero or below is shown as "None".
			this.currentSimTB.Text = e.CurrentSIM <= 0 ?"None": e.CurrentSIM.ToString();

			this.ipAddressTB.Text = e.GPRSIP;

			this.ethernetLink.IsOk = e.EthernetStatus.CarrierDetect;
			this.ethernetOK.IsOk = e.EthernetStatus.NormalOP;
			// The IP indicator also needs carrier detect, so it turns off when the link drops.
			this.ethernetIPOK.IsOk = e.EthernetStatus.IPAddressOK && e.EthernetStatus.CarrierDetect;
			this.ethernetAddress.Text = e.EthernetIP;

			EnableDisableControls();
		}

		private void SetSignalIndicator(int number, int signal, bool currSim)
		{
			ProgressGauge dial = null;
			if (number == 1)
				dial = signal1Dial;
			else if (number == 2)
				dial = signal2Dial;

			// A number other than 1 or 2 leaves no dial, so the call does nothing.
			if (dial == null)
				return;

			string network = GetNetworkName(number);

			// Maps -113..-51 dBm onto 0..1, clamped. For example, -82 dBm gives (31)/62 = 0.5.
			double val = ((signal+113.0) / (31.0 * 2));
			val = val < 0.0 ? 0.0 : val;
			val = val > 1.0 ? 1.0 : val;

			if (signal > -113)
				dial.Text = String.Format("{0}\n{1}dBm", network, signal);
			else
				dial.Text = string.Format("{0}\nNo Signal", network);
			dial.Progress = currSim ? val : 0.0;
		}

		private string GetNetworkName(int sim)
		{
			// Any SIM number other than 1 falls through to the backup network name.
			if (sim == 1)
				return _stu.Plan.NetworkProfile.PrimaryNetworkName;

			return _stu.Plan.NetworkProfile.BackupNetworkName;
		}

		private void gprsButton_Click(object sender, EventArgs e)
		{
			try
			{
				ResetRefreshTimer();
				_processor.StartGPRS();
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message);
			}
		}

		private void switchButton_Click(object sender, EventArgs e)
		{
			try
			{
				ResetRefreshTimer();
				_processor.SwapSIMCard();
			}
			catch (Exception x)
			{
				DialogResult dr = MessageBox.Show(x.Message);
			}
		}

		private void pstnButton_Click(object sender, EventArgs e)
		{
			try
			{
				ResetRefreshTimer();
				_processor.StartPSTNTest();
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message);
			}
		}

		private void DiagnosticsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A new delegate instance still removes the handler, because delegates compare equal
			// by target and method.
			_stuListModel.StuRecordChanged -= 
				new System.EventHandler<StuRecordChangedArgs>(_stuListModel_StuRecordChanged);

			Util.ReleaseRemoteObject(_processor);
			_processor = null;
		}


		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void EnableDisableControls()
		{
			plantControlsGroupbox.Enabled = ProductTypeInfo.HasPSTNDialler( _stu.ProductType );

			// Parsed as (HasIPAddressTable && status received) ? IsGSMStatusOk : false.
			gprsButton.Enabled = stuInfo.HasIPAddressTable && _stuFastRefresh != null? _stuFastRefresh.IsGSMStatusOk : false;
			pstnButton.Enabled = ProductTypeInfo.HasPSTNDialler( _stu.ProductType ) && ProcessorSession.Instance.SessionUser.CanStartPSTNTest;
			// SIM swap needs a unit with exactly two SIMs and at least one status received.
			switchButton.Enabled = stuInfo.CanSwapSIM && _stu.NumSimCards==2 && _stuFastRefresh != null;

			// With fewer than two SIMs, the notice label takes the place of the second dial.
			signal2Dial.Visible = (_stu.NumSimCards == 2);
			npcWdssNoticeTB.Visible = (_stu.NumSimCards < 2);
				
			sendTestReportButton.Enabled = _stuFastRefresh != null && (_stu.ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.T4000);
		}

		/// <summary>
		/// Fires once the 30-minute interval passes with no restart, and closes the form.
		/// </summary>
		private void refreshTimer_Tick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void DiagnosticsForm_Load(object sender, System.EventArgs e)
		{
			// Covers the case where the constructor could not create the diagnostic session.
			if (_processor == null)
				this.Close();
		}
		/// <summary>
		/// Calls the remote method synchronously under a wait cursor. An empty ResponseText shows
		/// nothing. Status true shows a fixed message; otherwise the response text is shown.
		/// </summary>
		private void sendTestReportButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				TestReportResponse testReportResponse =	_processor.SendTestReport();
				Cursor.Current = Cursors.Default;
				if (!String.IsNullOrEmpty(testReportResponse.ResponseText))
				{
					if (testReportResponse.Status)
					{
						DialogResult dr = MessageBox.Show("This STU can now be field fitted\n\n", "Diagnostics");
					}
					else
					{
						MessageBox.Show(testReportResponse.ResponseText, "Diagnostics");
					}
				}
			}
			catch (Exception x)
			{
				// The cursor is restored here too, because the exception skips the reset in the
				// try.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(x.Message, "Diagnostics");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// The container owns refreshTimer, so disposing it also disposes the timer.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control. Control names and captions come from StringTable lookups, and
		/// refreshTimer is created inside the components container.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticsForm));
			this.infoPanel = new System.Windows.Forms.Panel();
			this.infoLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.testsGroupBox = new System.Windows.Forms.GroupBox();
			this.pstnButton = new System.Windows.Forms.Button();
			this.switchButton = new System.Windows.Forms.Button();
			this.gprsButton = new System.Windows.Forms.Button();
			this.gsmGroupBox = new System.Windows.Forms.GroupBox();
			this.signal2Dial = new ProgressGauge();
			this.signal1Dial = new ProgressGauge();
			this.npcWdssNoticeTB = new System.Windows.Forms.Label();
			this.ipAddressTB = new System.Windows.Forms.TextBox();
			this.ipAddressLabel = new System.Windows.Forms.Label();
			this.signal2Label = new System.Windows.Forms.Label();
			this.signal1Label = new System.Windows.Forms.Label();
			this.currentSimTB = new System.Windows.Forms.TextBox();
			this.currentSimLabel = new System.Windows.Forms.Label();
			this.gsmStatusTB = new System.Windows.Forms.TextBox();
			this.gsmStatusLabel = new System.Windows.Forms.Label();
			this.plantControlsGroupbox = new System.Windows.Forms.GroupBox();
			this.pstn_tb = new System.Windows.Forms.TextBox();
			this.pstnStatusLabel = new System.Windows.Forms.Label();
			this.pathGroupBox = new System.Windows.Forms.GroupBox();
			this.cpoPathStateInd = new PathStatusPanel();
			this.pathStateLabel = new System.Windows.Forms.Label();
			this.ethernetGroupBox = new System.Windows.Forms.GroupBox();
			this.ethernetAddress = new System.Windows.Forms.TextBox();
			this.ethernetAddressLabel = new System.Windows.Forms.Label();
			this.ethernetOK = new StatusBarControl();
			this.ethernetLink = new StatusBarControl();
			this.ethernetIPOK = new StatusBarControl();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.sendTestReportButton = new System.Windows.Forms.Button();
			this.infoPanel.SuspendLayout();
			this.testsGroupBox.SuspendLayout();
			this.gsmGroupBox.SuspendLayout();
			this.plantControlsGroupbox.SuspendLayout();
			this.pathGroupBox.SuspendLayout();
			this.ethernetGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoPanel
			// 
			this.infoPanel.BackColor = System.Drawing.Color.DimGray;
			this.infoPanel.Controls.Add(this.infoLabel);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.infoPanel.Location = new System.Drawing.Point(0, 0);
			this.infoPanel.Name = StringTable.ReadString(6723);
			this.infoPanel.Padding = new System.Windows.Forms.Padding(4, 24, 4, 4);
			this.infoPanel.Size = new System.Drawing.Size(120, 423);
			this.infoPanel.TabIndex = 11;
			// 
			// infoLabel
			// 
			this.infoLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.infoLabel.Font = new System.Drawing.Font(StringTable.ReadString(6746), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.infoLabel.ForeColor = System.Drawing.Color.White;
			this.infoLabel.Location = new System.Drawing.Point(4, 24);
			this.infoLabel.Name = StringTable.ReadString(6761);
			this.infoLabel.Size = new System.Drawing.Size(112, 347);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = resources.GetString(StringTable.ReadString(6780));
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(707, 388);
			this.cancelButton.Name = StringTable.ReadString(6809);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = StringTable.ReadString(6826);
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// testsGroupBox
			// 
			this.testsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.testsGroupBox.Controls.Add(this.sendTestReportButton);
			this.testsGroupBox.Controls.Add(this.pstnButton);
			this.testsGroupBox.Controls.Add(this.switchButton);
			this.testsGroupBox.Controls.Add(this.gprsButton);
			this.testsGroupBox.Location = new System.Drawing.Point(126, 330);
			this.testsGroupBox.Name = StringTable.ReadString(8630);
			this.testsGroupBox.Size = new System.Drawing.Size(656, 52);
			this.testsGroupBox.TabIndex = 14;
			this.testsGroupBox.TabStop = false;
			this.testsGroupBox.Text = StringTable.ReadString(8669);
			// 
			// pstnButton
			// 
			this.pstnButton.Location = new System.Drawing.Point(232, 19);
			this.pstnButton.Name = StringTable.ReadString(8686);
			this.pstnButton.Size = new System.Drawing.Size(105, 23);
			this.pstnButton.TabIndex = 3;
			this.pstnButton.Text = StringTable.ReadString(8709);
			this.pstnButton.UseVisualStyleBackColor = true;
			this.pstnButton.Click += new System.EventHandler(this.pstnButton_Click);
			// 
			// switchButton
			// 
			this.switchButton.Location = new System.Drawing.Point(121, 19);
			this.switchButton.Name = StringTable.ReadString(8738);
			this.switchButton.Size = new System.Drawing.Size(105, 23);
			this.switchButton.TabIndex = 1;
			this.switchButton.Text = StringTable.ReadString(8759);
			this.switchButton.UseVisualStyleBackColor = true;
			this.switchButton.Click += new System.EventHandler(this.switchButton_Click);
			// 
			// gprsButton
			// 
			this.gprsButton.Location = new System.Drawing.Point(10, 19);
			this.gprsButton.Name = StringTable.ReadString(8786);
			this.gprsButton.Size = new System.Drawing.Size(105, 23);
			this.gprsButton.TabIndex = 0;
			this.gprsButton.Text = StringTable.ReadString(8811);
			this.gprsButton.UseVisualStyleBackColor = true;
			this.gprsButton.Click += new System.EventHandler(this.gprsButton_Click);
			// 
			// gsmGroupBox
			// 
			this.gsmGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gsmGroupBox.Controls.Add(this.signal2Dial);
			this.gsmGroupBox.Controls.Add(this.signal1Dial);
			this.gsmGroupBox.Controls.Add(this.npcWdssNoticeTB);
			this.gsmGroupBox.Controls.Add(this.ipAddressTB);
			this.gsmGroupBox.Controls.Add(this.ipAddressLabel);
			this.gsmGroupBox.Controls.Add(this.signal2Label);
			this.gsmGroupBox.Controls.Add(this.signal1Label);
			this.gsmGroupBox.Controls.Add(this.currentSimTB);
			this.gsmGroupBox.Controls.Add(this.currentSimLabel);
			this.gsmGroupBox.Controls.Add(this.gsmStatusTB);
			this.gsmGroupBox.Controls.Add(this.gsmStatusLabel);
			this.gsmGroupBox.Location = new System.Drawing.Point(126, 139);
			this.gsmGroupBox.Name = StringTable.ReadString(8832);
			this.gsmGroupBox.Size = new System.Drawing.Size(656, 132);
			this.gsmGroupBox.TabIndex = 15;
			this.gsmGroupBox.TabStop = false;
			this.gsmGroupBox.Text = StringTable.ReadString(8859);
			// 
			// signal2Dial
			// 
			this.signal2Dial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.signal2Dial.Location = new System.Drawing.Point(115, 97);
			this.signal2Dial.Name = StringTable.ReadString(8894);
			this.signal2Dial.Progress = 0D;
			this.signal2Dial.Size = new System.Drawing.Size(533, 20);
			this.signal2Dial.TabIndex = 11;
			this.signal2Dial.Text = StringTable.ReadString(8913);
			// 
			// signal1Dial
			// 
			this.signal1Dial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.signal1Dial.Location = new System.Drawing.Point(115, 71);
			this.signal1Dial.Name = StringTable.ReadString(8972);
			this.signal1Dial.Progress = 0D;
			this.signal1Dial.Size = new System.Drawing.Size(533, 20);
			this.signal1Dial.TabIndex = 9;
			this.signal1Dial.Text = StringTable.ReadString(8991);
			// 
			// npcWdssNoticeTB
			// 
			this.npcWdssNoticeTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.npcWdssNoticeTB.Location = new System.Drawing.Point(115, 99);
			this.npcWdssNoticeTB.Name = StringTable.ReadString(9050);
			this.npcWdssNoticeTB.Size = new System.Drawing.Size(533, 16);
			this.npcWdssNoticeTB.TabIndex = 14;
			this.npcWdssNoticeTB.Text = StringTable.ReadString(9093);
			this.npcWdssNoticeTB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.npcWdssNoticeTB.Visible = false;
			// 
			// ipAddressTB
			// 
			this.ipAddressTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ipAddressTB.Location = new System.Drawing.Point(115, 45);
			this.ipAddressTB.Name = StringTable.ReadString(9120);
			this.ipAddressTB.ReadOnly = true;
			this.ipAddressTB.Size = new System.Drawing.Size(408, 20);
			this.ipAddressTB.TabIndex = 13;
			// 
			// ipAddressLabel
			// 
			this.ipAddressLabel.AutoSize = true;
			this.ipAddressLabel.Location = new System.Drawing.Point(8, 48);
			this.ipAddressLabel.Name = StringTable.ReadString(9143);
			this.ipAddressLabel.Size = new System.Drawing.Size(91, 13);
			this.ipAddressLabel.TabIndex = 12;
			this.ipAddressLabel.Text = StringTable.ReadString(9176);
			// 
			// signal2Label
			// 
			this.signal2Label.Location = new System.Drawing.Point(10, 97);
			this.signal2Label.Name = StringTable.ReadString(9207);
			this.signal2Label.Size = new System.Drawing.Size(99, 20);
			this.signal2Label.TabIndex = 10;
			this.signal2Label.Text = StringTable.ReadString(9228);
			this.signal2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// signal1Label
			// 
			this.signal1Label.Location = new System.Drawing.Point(10, 71);
			this.signal1Label.Name = StringTable.ReadString(9253);
			this.signal1Label.Size = new System.Drawing.Size(99, 20);
			this.signal1Label.TabIndex = 8;
			this.signal1Label.Text = StringTable.ReadString(9274);
			this.signal1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// currentSimTB
			// 
			this.currentSimTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.currentSimTB.Location = new System.Drawing.Point(598, 45);
			this.currentSimTB.Name = StringTable.ReadString(9299);
			this.currentSimTB.ReadOnly = true;
			this.currentSimTB.Size = new System.Drawing.Size(52, 20);
			this.currentSimTB.TabIndex = 5;
			// 
			// currentSimLabel
			// 
			this.currentSimLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.currentSimLabel.AutoSize = true;
			this.currentSimLabel.Location = new System.Drawing.Point(529, 48);
			this.currentSimLabel.Name = StringTable.ReadString(9316);
			this.currentSimLabel.Size = new System.Drawing.Size(63, 13);
			this.currentSimLabel.TabIndex = 4;
			this.currentSimLabel.Text = StringTable.ReadString(9343);
			// 
			// gsmStatusTB
			// 
			this.gsmStatusTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gsmStatusTB.Location = new System.Drawing.Point(115, 19);
			this.gsmStatusTB.Name = StringTable.ReadString(9366);
			this.gsmStatusTB.ReadOnly = true;
			this.gsmStatusTB.Size = new System.Drawing.Size(535, 20);
			this.gsmStatusTB.TabIndex = 3;
			// 
			// gsmStatusLabel
			// 
			this.gsmStatusLabel.AutoSize = true;
			this.gsmStatusLabel.Location = new System.Drawing.Point(7, 22);
			this.gsmStatusLabel.Name = StringTable.ReadString(9399);
			this.gsmStatusLabel.Size = new System.Drawing.Size(102, 13);
			this.gsmStatusLabel.TabIndex = 2;
			this.gsmStatusLabel.Text = StringTable.ReadString(9434);
			// 
			// plantControlsGroupbox
			// 
			this.plantControlsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.plantControlsGroupbox.Controls.Add(this.pstn_tb);
			this.plantControlsGroupbox.Controls.Add(this.pstnStatusLabel);
			this.plantControlsGroupbox.Location = new System.Drawing.Point(126, 277);
			this.plantControlsGroupbox.Name = StringTable.ReadString(9467);
			this.plantControlsGroupbox.Size = new System.Drawing.Size(656, 47);
			this.plantControlsGroupbox.TabIndex = 16;
			this.plantControlsGroupbox.TabStop = false;
			this.plantControlsGroupbox.Text = StringTable.ReadString(9494);
			// 
			// pstn_tb
			// 
			this.pstn_tb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pstn_tb.Location = new System.Drawing.Point(115, 18);
			this.pstn_tb.Name = StringTable.ReadString(9517);
			this.pstn_tb.ReadOnly = true;
			this.pstn_tb.Size = new System.Drawing.Size(535, 20);
			this.pstn_tb.TabIndex = 1;
			// 
			// pstnStatusLabel
			// 
			this.pstnStatusLabel.AutoSize = true;
			this.pstnStatusLabel.Location = new System.Drawing.Point(7, 21);
			this.pstnStatusLabel.Name = StringTable.ReadString(9556);
			this.pstnStatusLabel.Size = new System.Drawing.Size(92, 13);
			this.pstnStatusLabel.TabIndex = 0;
			this.pstnStatusLabel.Text = StringTable.ReadString(9591);
			// 
			// pathGroupBox
			// 
			this.pathGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pathGroupBox.Controls.Add(this.cpoPathStateInd);
			this.pathGroupBox.Controls.Add(this.pathStateLabel);
			this.pathGroupBox.Location = new System.Drawing.Point(126, 4);
			this.pathGroupBox.Name = StringTable.ReadString(9624);
			this.pathGroupBox.Size = new System.Drawing.Size(656, 47);
			this.pathGroupBox.TabIndex = 17;
			this.pathGroupBox.TabStop = false;
			this.pathGroupBox.Text = StringTable.ReadString(9651);
			// 
			// cpoPathStateInd
			// 
			this.cpoPathStateInd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cpoPathStateInd.Location = new System.Drawing.Point(532, 14);
			this.cpoPathStateInd.Name = StringTable.ReadString(9674);
			this.cpoPathStateInd.Size = new System.Drawing.Size(118, 23);
			this.cpoPathStateInd.TabIndex = 1;
			this.cpoPathStateInd.Text = StringTable.ReadString(9699);
			// 
			// pathStateLabel
			// 
			this.pathStateLabel.AutoSize = true;
			this.pathStateLabel.Location = new System.Drawing.Point(6, 21);
			this.pathStateLabel.Name = StringTable.ReadString(9728);
			this.pathStateLabel.Size = new System.Drawing.Size(62, 13);
			this.pathStateLabel.TabIndex = 0;
			this.pathStateLabel.Text = StringTable.ReadString(9651);
			// 
			// ethernetGroupBox
			// 
			this.ethernetGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ethernetGroupBox.Controls.Add(this.ethernetAddress);
			this.ethernetGroupBox.Controls.Add(this.ethernetAddressLabel);
			this.ethernetGroupBox.Controls.Add(this.ethernetOK);
			this.ethernetGroupBox.Controls.Add(this.ethernetLink);
			this.ethernetGroupBox.Controls.Add(this.ethernetIPOK);
			this.ethernetGroupBox.Location = new System.Drawing.Point(126, 57);
			this.ethernetGroupBox.Name = StringTable.ReadString(9755);
			this.ethernetGroupBox.Size = new System.Drawing.Size(656, 76);
			this.ethernetGroupBox.TabIndex = 18;
			this.ethernetGroupBox.TabStop = false;
			this.ethernetGroupBox.Text = StringTable.ReadString(9790);
			// 
			// ethernetAddress
			// 
			this.ethernetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ethernetAddress.Location = new System.Drawing.Point(240, 34);
			this.ethernetAddress.Name = StringTable.ReadString(9821);
			this.ethernetAddress.ReadOnly = true;
			this.ethernetAddress.Size = new System.Drawing.Size(408, 20);
			this.ethernetAddress.TabIndex = 15;
			// 
			// ethernetAddressLabel
			// 
			this.ethernetAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ethernetAddressLabel.AutoSize = true;
			this.ethernetAddressLabel.Location = new System.Drawing.Point(237, 16);
			this.ethernetAddressLabel.Name = StringTable.ReadString(9852);
			this.ethernetAddressLabel.Size = new System.Drawing.Size(101, 13);
			this.ethernetAddressLabel.TabIndex = 14;
			this.ethernetAddressLabel.Text = StringTable.ReadString(9893);
			// 
			// ethernetOK
			// 
			this.ethernetOK.Alignment = System.Drawing.ContentAlignment.MiddleRight;
			this.ethernetOK.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ethernetOK.PrimaryText = StringTable.ReadString(9932);
			this.ethernetOK.Location = new System.Drawing.Point(6, 16);
			this.ethernetOK.Margin = new System.Windows.Forms.Padding(0);
			this.ethernetOK.MinimumSize = new System.Drawing.Size(100, 16);
			this.ethernetOK.Name = StringTable.ReadString(9965);
			this.ethernetOK.Size = new System.Drawing.Size(179, 19);
			this.ethernetOK.State = Priority.Normal;
			this.ethernetOK.TrailingLabelWidth = 26;
			this.ethernetOK.TabIndex = 3;
			this.ethernetOK.IsOk = false;
			this.ethernetOK.FallbackText = "";
			// 
			// ethernetLink
			// 
			this.ethernetLink.Alignment = System.Drawing.ContentAlignment.MiddleRight;
			this.ethernetLink.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ethernetLink.PrimaryText = StringTable.ReadString(10004);
			this.ethernetLink.Location = new System.Drawing.Point(6, 34);
			this.ethernetLink.Margin = new System.Windows.Forms.Padding(0);
			this.ethernetLink.MinimumSize = new System.Drawing.Size(100, 16);
			this.ethernetLink.Name = StringTable.ReadString(10021);
			this.ethernetLink.Size = new System.Drawing.Size(179, 19);
			this.ethernetLink.State = Priority.Normal;
			this.ethernetLink.TrailingLabelWidth = 26;
			this.ethernetLink.TabIndex = 4;
			this.ethernetLink.IsOk = false;
			this.ethernetLink.FallbackText = "";
			// 
			// ethernetIPOK
			// 
			this.ethernetIPOK.Alignment = System.Drawing.ContentAlignment.MiddleRight;
			this.ethernetIPOK.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ethernetIPOK.PrimaryText = StringTable.ReadString(10062);
			this.ethernetIPOK.Location = new System.Drawing.Point(6, 53);
			this.ethernetIPOK.Margin = new System.Windows.Forms.Padding(0);
			this.ethernetIPOK.MinimumSize = new System.Drawing.Size(100, 16);
			this.ethernetIPOK.Name = StringTable.ReadString(10089);
			this.ethernetIPOK.Size = new System.Drawing.Size(179, 19);
			this.ethernetIPOK.State = Priority.Normal;
			this.ethernetIPOK.TrailingLabelWidth = 26;
			this.ethernetIPOK.TabIndex = 5;
			this.ethernetIPOK.IsOk = false;
			this.ethernetIPOK.FallbackText = "";
			// 
			// refreshTimer
			// 
			this.refreshTimer.Interval = 1800000;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// sendTestReportButton
			// 
			this.sendTestReportButton.Location = new System.Drawing.Point(343, 19);
			this.sendTestReportButton.Name = StringTable.ReadString(10122);
			this.sendTestReportButton.Size = new System.Drawing.Size(105, 23);
			this.sendTestReportButton.TabIndex = 4;
			this.sendTestReportButton.Text = StringTable.ReadString(10149);
			this.sendTestReportButton.UseVisualStyleBackColor = true;
			this.sendTestReportButton.Click += new System.EventHandler(this.sendTestReportButton_Click);
			// 
			// DiagnosticsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(788, 423);
			this.Controls.Add(this.ethernetGroupBox);
			this.Controls.Add(this.pathGroupBox);
			this.Controls.Add(this.plantControlsGroupbox);
			this.Controls.Add(this.gsmGroupBox);
			this.Controls.Add(this.testsGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.infoPanel);
			this.Name = StringTable.ReadString(10182);
			this.ShowIcon = false;
			this.Text = StringTable.ReadString(10217);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnosticsForm_FormClosing);
			this.Load += new System.EventHandler(this.DiagnosticsForm_Load);
			this.infoPanel.ResumeLayout(false);
			this.testsGroupBox.ResumeLayout(false);
			this.gsmGroupBox.ResumeLayout(false);
			this.gsmGroupBox.PerformLayout();
			this.plantControlsGroupbox.ResumeLayout(false);
			this.plantControlsGroupbox.PerformLayout();
			this.pathGroupBox.ResumeLayout(false);
			this.pathGroupBox.PerformLayout();
			this.ethernetGroupBox.ResumeLayout(false);
			this.ethernetGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
