/*
 * Shows a five-step status checklist in a three-column table, with a header row above one row per
 * step. UpdateStatus turns a UART status and two extra flags into per-step results, where each
 * step passes only if every earlier step passed. It records the first failing row and invalidates
 * the table. The CellPaint handler then fills passed rows green and only that first failed row
 * salmon.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.STUMessages.IPFast.Decoders;

namespace LogViewer
{
	public class StatusForm : Form
	{
		#region Internal Variables
		/// <summary>
		/// Indexed by table row; slot 0 matches the header row and is never set or read, because
		/// painting skips row 0.
		/// </summary>
		bool[] stepOk = new bool[6];
		/// <summary>
		/// Holds 6 when every step passes, so no row matches; its starting value of 0 is never
		/// reached by the painter, so nothing is highlighted before the first update.
		/// </summary>
		int firstFailedStep = 0;
		#endregion

		#region Initialize Component
		public StatusForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Event Handlers

		private void stepTable_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
		{
			if (e.Row > 0)
			{
				if (stepOk[e.Row])
				{
					// it's OK
					e.Graphics.FillRectangle(Brushes.LightGreen, e.CellBounds);
				}
				else if (e.Row == firstFailedStep)
				{
					// It's not OK, but it is the first of the not OK entries, render this entry to tell the user
					// to go fix this.
					e.Graphics.FillRectangle(Brushes.Salmon, e.CellBounds);
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Stuff

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel sidePanel;
		private System.Windows.Forms.TableLayoutPanel stepTable;
		private System.Windows.Forms.Label step5FailLabel;
		private System.Windows.Forms.Label step5OkLabel;
		private System.Windows.Forms.Label step5TitleLabel;
		private System.Windows.Forms.Label step4FailLabel;
		private System.Windows.Forms.Label step4OkLabel;
		private System.Windows.Forms.Label step4TitleLabel;
		private System.Windows.Forms.Label step3FailLabel;
		private System.Windows.Forms.Label step3OkLabel;
		private System.Windows.Forms.Label step3TitleLabel;
		private System.Windows.Forms.Label step2FailLabel;
		private System.Windows.Forms.Label step2OkLabel;
		private System.Windows.Forms.Label step2TitleLabel;
		private System.Windows.Forms.Label step1FailLabel;
		private System.Windows.Forms.Label step1OkLabel;
		private System.Windows.Forms.Label step1TitleLabel;
		private System.Windows.Forms.Label failHeaderLabel;
		private System.Windows.Forms.Label okHeaderLabel;
		private System.Windows.Forms.Label stepHeaderLabel;
		private DevExpress.XtraEditors.LabelControl helpLabel;

		/// <summary>
		/// Initialize Components - initialize controls and event handlers.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusForm));
			this.sidePanel = new System.Windows.Forms.Panel();
			this.helpLabel = new DevExpress.XtraEditors.LabelControl();
			this.stepTable = new System.Windows.Forms.TableLayoutPanel();
			this.step5FailLabel = new System.Windows.Forms.Label();
			this.step5OkLabel = new System.Windows.Forms.Label();
			this.step5TitleLabel = new System.Windows.Forms.Label();
			this.step4FailLabel = new System.Windows.Forms.Label();
			this.step4OkLabel = new System.Windows.Forms.Label();
			this.step4TitleLabel = new System.Windows.Forms.Label();
			this.step3FailLabel = new System.Windows.Forms.Label();
			this.step3OkLabel = new System.Windows.Forms.Label();
			this.step3TitleLabel = new System.Windows.Forms.Label();
			this.step2FailLabel = new System.Windows.Forms.Label();
			this.step2OkLabel = new System.Windows.Forms.Label();
			this.step2TitleLabel = new System.Windows.Forms.Label();
			this.step1FailLabel = new System.Windows.Forms.Label();
			this.step1OkLabel = new System.Windows.Forms.Label();
			this.step1TitleLabel = new System.Windows.Forms.Label();
			this.failHeaderLabel = new System.Windows.Forms.Label();
			this.okHeaderLabel = new System.Windows.Forms.Label();
			this.stepHeaderLabel = new System.Windows.Forms.Label();
			this.sidePanel.SuspendLayout();
			this.stepTable.SuspendLayout();
			this.SuspendLayout();

			#region sidePanel

			this.sidePanel.BackColor = Color.DimGray;
			this.sidePanel.Controls.Add(this.helpLabel);
			this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.sidePanel.Location = new System.Drawing.Point(0, 0);
			this.sidePanel.Name = StringTable.ReadString(6723);
			this.sidePanel.Padding = new System.Windows.Forms.Padding(4, 24, 4, 4);
			this.sidePanel.Size = new System.Drawing.Size(146, 426);
			this.sidePanel.TabIndex = 11;

			#endregion

			#region helpLabel

			this.helpLabel.AllowHtmlString = true;
			this.helpLabel.Appearance.ForeColor = Color.White;
			this.helpLabel.Appearance.Options.UseForeColor = true;
			this.helpLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.helpLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpLabel.Location = new System.Drawing.Point(4, 24);
			this.helpLabel.Name = StringTable.ReadString(6761);
			this.helpLabel.Size = new System.Drawing.Size(138, 322);
			this.helpLabel.TabIndex = 0;
			this.helpLabel.Text = resources.GetString(StringTable.ReadString(6780));

			#endregion

			#region stepTable

			this.stepTable.AutoSize = true;
			this.stepTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stepTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.stepTable.ColumnCount = 3;

			this.stepTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
			this.stepTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.9894F));
			this.stepTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.0106F));

			this.stepTable.Controls.Add(this.step5FailLabel, 2, 5);
			this.stepTable.Controls.Add(this.step5OkLabel, 1, 5);
			this.stepTable.Controls.Add(this.step5TitleLabel, 0, 5);
			this.stepTable.Controls.Add(this.step4FailLabel, 2, 4);
			this.stepTable.Controls.Add(this.step4OkLabel, 1, 4);
			this.stepTable.Controls.Add(this.step4TitleLabel, 0, 4);
			this.stepTable.Controls.Add(this.step3FailLabel, 2, 3);
			this.stepTable.Controls.Add(this.step3OkLabel, 1, 3);
			this.stepTable.Controls.Add(this.step3TitleLabel, 0, 3);
			this.stepTable.Controls.Add(this.step2FailLabel, 2, 2);
			this.stepTable.Controls.Add(this.step2OkLabel, 1, 2);
			this.stepTable.Controls.Add(this.step2TitleLabel, 0, 2);
			this.stepTable.Controls.Add(this.step1FailLabel, 2, 1);
			this.stepTable.Controls.Add(this.step1OkLabel, 1, 1);
			this.stepTable.Controls.Add(this.step1TitleLabel, 0, 1);
			this.stepTable.Controls.Add(this.failHeaderLabel, 2, 0);
			this.stepTable.Controls.Add(this.okHeaderLabel, 1, 0);
			this.stepTable.Controls.Add(this.stepHeaderLabel, 0, 0);
			this.stepTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.stepTable.Location = new System.Drawing.Point(146, 0);
			this.stepTable.Name = StringTable.ReadString(77454);
			this.stepTable.Padding = new System.Windows.Forms.Padding(3);
			this.stepTable.RowCount = 6;

			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.stepTable.Size = new System.Drawing.Size(675, 349);
			this.stepTable.TabIndex = 12;
			this.stepTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.stepTable_CellPaint);

			#endregion

			#region step5FailLabel

			this.step5FailLabel.AutoSize = true;
			this.step5FailLabel.BackColor = Color.Transparent;
			this.step5FailLabel.Location = new System.Drawing.Point(358, 261);
			this.step5FailLabel.Name = StringTable.ReadString(77481);
			this.step5FailLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step5FailLabel.Size = new System.Drawing.Size(305, 84);
			this.step5FailLabel.TabIndex = 17;
			this.step5FailLabel.Text = resources.GetString(StringTable.ReadString(77510));

			#endregion

			#region step5OkLabel

			this.step5OkLabel.AutoSize = true;
			this.step5OkLabel.BackColor = Color.Transparent;
			this.step5OkLabel.Location = new System.Drawing.Point(139, 261);
			this.step5OkLabel.Name = StringTable.ReadString(77549);
			this.step5OkLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step5OkLabel.Size = new System.Drawing.Size(204, 32);
			this.step5OkLabel.TabIndex = 16;
			this.step5OkLabel.Text = StringTable.ReadString(77580);

			#endregion

			#region step5TitleLabel

			this.step5TitleLabel.AutoSize = true;
			this.step5TitleLabel.BackColor = Color.Transparent;
			this.step5TitleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.step5TitleLabel.Location = new System.Drawing.Point(7, 261);
			this.step5TitleLabel.Name = StringTable.ReadString(77728);
			this.step5TitleLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step5TitleLabel.Size = new System.Drawing.Size(102, 19);
			this.step5TitleLabel.TabIndex = 15;
			this.step5TitleLabel.Text = StringTable.ReadString(77763);

			#endregion

			#region step4FailLabel

			this.step4FailLabel.AutoSize = true;
			this.step4FailLabel.BackColor = Color.Transparent;
			this.step4FailLabel.Location = new System.Drawing.Point(358, 176);
			this.step4FailLabel.Name = StringTable.ReadString(77794);
			this.step4FailLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step4FailLabel.Size = new System.Drawing.Size(310, 84);
			this.step4FailLabel.TabIndex = 14;
			this.step4FailLabel.Text = resources.GetString(StringTable.ReadString(77821));

			#endregion

			#region step4OkLabel

			this.step4OkLabel.AutoSize = true;
			this.step4OkLabel.BackColor = Color.Transparent;
			this.step4OkLabel.Location = new System.Drawing.Point(139, 176);
			this.step4OkLabel.Name = StringTable.ReadString(77858);
			this.step4OkLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step4OkLabel.Size = new System.Drawing.Size(196, 32);
			this.step4OkLabel.TabIndex = 13;
			this.step4OkLabel.Text = StringTable.ReadString(77887);

			#endregion

			#region step4TitleLabel

			this.step4TitleLabel.AutoSize = true;
			this.step4TitleLabel.BackColor = Color.Transparent;
			this.step4TitleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.step4TitleLabel.Location = new System.Drawing.Point(7, 176);
			this.step4TitleLabel.Name = StringTable.ReadString(77990);
			this.step4TitleLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step4TitleLabel.Size = new System.Drawing.Size(101, 19);
			this.step4TitleLabel.TabIndex = 12;
			this.step4TitleLabel.Text = StringTable.ReadString(78023);

			#endregion

			#region step3FailLabel

			this.step3FailLabel.AutoSize = true;
			this.step3FailLabel.BackColor = Color.Transparent;
			this.step3FailLabel.Location = new System.Drawing.Point(358, 104);
			this.step3FailLabel.Name = StringTable.ReadString(78052);
			this.step3FailLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step3FailLabel.Size = new System.Drawing.Size(310, 58);
			this.step3FailLabel.TabIndex = 11;
			this.step3FailLabel.Text = resources.GetString(StringTable.ReadString(78083));

			#endregion

			#region step3OkLabel

			this.step3OkLabel.AutoSize = true;
			this.step3OkLabel.BackColor = Color.Transparent;
			this.step3OkLabel.Location = new System.Drawing.Point(139, 104);
			this.step3OkLabel.Name = StringTable.ReadString(78124);
			this.step3OkLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step3OkLabel.Size = new System.Drawing.Size(211, 71);
			this.step3OkLabel.TabIndex = 10;
			this.step3OkLabel.Text = StringTable.ReadString(78157);

			#endregion

			#region step3TitleLabel

			this.step3TitleLabel.AutoSize = true;
			this.step3TitleLabel.BackColor = Color.Transparent;
			this.step3TitleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.step3TitleLabel.Location = new System.Drawing.Point(7, 104);
			this.step3TitleLabel.Name = StringTable.ReadString(78519);
			this.step3TitleLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step3TitleLabel.Size = new System.Drawing.Size(95, 19);
			this.step3TitleLabel.TabIndex = 9;
			this.step3TitleLabel.Text = StringTable.ReadString(10062);

			#endregion

			#region step2FailLabel

			this.step2FailLabel.AutoSize = true;
			this.step2FailLabel.BackColor = Color.Transparent;
			this.step2FailLabel.Location = new System.Drawing.Point(358, 58);
			this.step2FailLabel.Name = StringTable.ReadString(78548);
			this.step2FailLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step2FailLabel.Size = new System.Drawing.Size(308, 45);
			this.step2FailLabel.TabIndex = 8;
			this.step2FailLabel.Text = StringTable.ReadString(78571);

			#endregion

			#region step2OkLabel

			this.step2OkLabel.AutoSize = true;
			this.step2OkLabel.BackColor = Color.Transparent;
			this.step2OkLabel.Location = new System.Drawing.Point(139, 58);
			this.step2OkLabel.Name = StringTable.ReadString(78875);
			this.step2OkLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step2OkLabel.Size = new System.Drawing.Size(203, 32);
			this.step2OkLabel.TabIndex = 7;
			this.step2OkLabel.Text = StringTable.ReadString(78900);

			#endregion

			#region step2TitleLabel

			this.step2TitleLabel.AutoSize = true;
			this.step2TitleLabel.BackColor = Color.Transparent;
			this.step2TitleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.step2TitleLabel.Location = new System.Drawing.Point(7, 58);
			this.step2TitleLabel.Name = StringTable.ReadString(79044);
			this.step2TitleLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step2TitleLabel.Size = new System.Drawing.Size(66, 19);
			this.step2TitleLabel.TabIndex = 6;
			this.step2TitleLabel.Text = StringTable.ReadString(10004);

			#endregion

			#region step1FailLabel

			this.step1FailLabel.AutoSize = true;
			this.step1FailLabel.BackColor = Color.Transparent;
			this.step1FailLabel.Location = new System.Drawing.Point(358, 25);
			this.step1FailLabel.Name = StringTable.ReadString(79065);
			this.step1FailLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step1FailLabel.Size = new System.Drawing.Size(284, 32);
			this.step1FailLabel.TabIndex = 5;
			this.step1FailLabel.Text = StringTable.ReadString(79102);

			#endregion

			#region step1OkLabel

			this.step1OkLabel.AutoSize = true;
			this.step1OkLabel.BackColor = Color.Transparent;
			this.step1OkLabel.Location = new System.Drawing.Point(139, 25);
			this.step1OkLabel.Name = StringTable.ReadString(79234);
			this.step1OkLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step1OkLabel.Size = new System.Drawing.Size(189, 32);
			this.step1OkLabel.TabIndex = 4;
			this.step1OkLabel.Text = StringTable.ReadString(79273);

			#endregion

			#region step1TitleLabel

			this.step1TitleLabel.AutoSize = true;
			this.step1TitleLabel.BackColor = Color.Transparent;
			this.step1TitleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.step1TitleLabel.Location = new System.Drawing.Point(7, 25);
			this.step1TitleLabel.Name = StringTable.ReadString(79390);
			this.step1TitleLabel.Padding = new System.Windows.Forms.Padding(3);
			this.step1TitleLabel.Size = new System.Drawing.Size(112, 19);
			this.step1TitleLabel.TabIndex = 3;
			this.step1TitleLabel.Text = StringTable.ReadString(9932);

			#endregion

			#region failHeaderLabel

			this.failHeaderLabel.BackColor = Color.Transparent;
			this.failHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.failHeaderLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.failHeaderLabel.Image = IconResources.fileclose;
			this.failHeaderLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.failHeaderLabel.Location = new System.Drawing.Point(358, 4);
			this.failHeaderLabel.Name = StringTable.ReadString(14458);
			this.failHeaderLabel.Padding = new System.Windows.Forms.Padding(3);

			this.failHeaderLabel.Size = new System.Drawing.Size(310, 20);
			this.failHeaderLabel.TabIndex = 2;
			this.failHeaderLabel.Text = StringTable.ReadString(79425);
			this.failHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region okHeaderLabel

			this.okHeaderLabel.BackColor = Color.Transparent;
			this.okHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.okHeaderLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.okHeaderLabel.Image = IconResources.ok;
			this.okHeaderLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.okHeaderLabel.Location = new System.Drawing.Point(139, 4);
			this.okHeaderLabel.Name = StringTable.ReadString(12610);
			this.okHeaderLabel.Padding = new System.Windows.Forms.Padding(3);
			this.okHeaderLabel.Size = new System.Drawing.Size(212, 20);
			this.okHeaderLabel.TabIndex = 1;
			this.okHeaderLabel.Text = StringTable.ReadString(79446);
			this.okHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region stepHeaderLabel

			this.stepHeaderLabel.BackColor = Color.Transparent;
			this.stepHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.stepHeaderLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stepHeaderLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.stepHeaderLabel.Location = new System.Drawing.Point(7, 4);
			this.stepHeaderLabel.Name = StringTable.ReadString(14393);
			this.stepHeaderLabel.Padding = new System.Windows.Forms.Padding(3);
			this.stepHeaderLabel.Size = new System.Drawing.Size(125, 20);
			this.stepHeaderLabel.TabIndex = 0;
			this.stepHeaderLabel.Text = StringTable.ReadString(9790);
			this.stepHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			#endregion

			#region Ethernet_Status_Dialog

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(821, 426);
			this.Controls.Add(this.stepTable);
			this.Controls.Add(this.sidePanel);
			this.MinimumSize = new System.Drawing.Size(700, 460);
			this.Name = StringTable.ReadString(79469);
			this.Text = StringTable.ReadString(79512);

			#endregion

			this.sidePanel.ResumeLayout(false);
			this.stepTable.ResumeLayout(false);
			this.stepTable.PerformLayout();

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Methods

		public void UpdateStatus(EthernetUARTStatus status, bool step5Ok, bool step4Ok)
		{

			// Example: NormalOP true and CarrierDetect false give row 1 true and rows 2 to 5
			// false, so row 1 is green, row 2 salmon and rows 3 to 5 unfilled; a null status fails
			// every step.
			stepOk[1] = status != null ? status.NormalOP : false;
			stepOk[2] = status != null && stepOk[1] && status.CarrierDetect;
			stepOk[3] = status != null && stepOk[2] && status.IPAddressOK;
			stepOk[4] = stepOk[3] && step4Ok;
			stepOk[5] = stepOk[4] && step5Ok;

			firstFailedStep = stepOk.Length;

			// Find first row that is not OK
			for (int i = 1; i < stepOk.Length; i++)
			{
				if (stepOk[i] == false)
				{
					firstFailedStep = i;
					break;
				}
			}

			// Redraw the table.
			stepTable.Invalidate();
		}

		#endregion
	}
}
