/*
 * Builds a status panel. A group box holds a two-row table: a header of icon, title and
 * caption/value labels on top, and below it a three-group navigation bar beside a narrow column of
 * two icon buttons. The first group starts active and holds four status rows.
 */
namespace LogViewer
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraNavBar;

    public class NavigationControl : UserControl
    {
        /// <summary>
        /// Owns the non-control components, here only the tooltip, so that Dispose can release
        /// them.
        /// </summary>
        private IContainer components;
        private Panel headerPanel;
        private Label firstValueLabel;
        private Label serverIconLabel;
        private Label secondValueLabel;
        private Label titleLabel;
        private Label firstCaptionLabel;
        private Label warningIconLabel;
        private Label secondCaptionLabel;
        private Label subtitleLabel;
        private TableLayoutPanel layoutTable;
        private CustomNavBar navBar;
        private NavBarGroup statusGroup;
        private NavBarGroupControlContainer middleGroupContainer;
        private NavBarGroupControlContainer lastGroupContainer;
        private NavBarGroup middleGroup;
        private NavBarGroup lastGroup;
        private GroupControl groupControl;
        private NavBarGroupControlContainer statusGroupContainer;
        private StatusBarControl statusItem1;
        private StatusBarControl statusItem2;
        private StatusBarControl statusItem3;
        private StatusBarControl statusItem4;
        private Panel buttonPanel;
        private Button flagButton;
        private Button reloadButton;
        private ToolTip toolTip;
        public NavigationControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Status rows dock Top in reverse add order, so statusItem4, added last, sits at y=0 and
        /// statusItem1 at y=48.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationControl));
            headerPanel = new System.Windows.Forms.Panel();
            firstValueLabel = new System.Windows.Forms.Label();
            serverIconLabel = new System.Windows.Forms.Label();
            secondValueLabel = new System.Windows.Forms.Label();
            titleLabel = new System.Windows.Forms.Label();
            firstCaptionLabel = new System.Windows.Forms.Label();
            warningIconLabel = new System.Windows.Forms.Label();
            secondCaptionLabel = new System.Windows.Forms.Label();
            subtitleLabel = new System.Windows.Forms.Label();
            layoutTable = new System.Windows.Forms.TableLayoutPanel();
            navBar = new CustomNavBar();
            statusGroup = new DevExpress.XtraNavBar.NavBarGroup();
            statusGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            statusItem1 = new StatusBarControl();
            statusItem2 = new StatusBarControl();
            statusItem3 = new StatusBarControl();
            statusItem4 = new StatusBarControl();
            lastGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            middleGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            middleGroup = new DevExpress.XtraNavBar.NavBarGroup();
            lastGroup = new DevExpress.XtraNavBar.NavBarGroup();
            buttonPanel = new System.Windows.Forms.Panel();
            flagButton = new System.Windows.Forms.Button();
            reloadButton = new System.Windows.Forms.Button();
            groupControl = new DevExpress.XtraEditors.GroupControl();
            toolTip = new System.Windows.Forms.ToolTip(components);
            headerPanel.SuspendLayout();
            layoutTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(navBar)).BeginInit();
            navBar.SuspendLayout();
            statusGroupContainer.SuspendLayout();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl)).BeginInit();
            groupControl.SuspendLayout();
            SuspendLayout();
            layoutTable.SetColumnSpan(headerPanel, 2);
            headerPanel.Controls.Add(firstValueLabel);
            headerPanel.Controls.Add(serverIconLabel);
            headerPanel.Controls.Add(secondValueLabel);
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Controls.Add(firstCaptionLabel);
            headerPanel.Controls.Add(warningIconLabel);
            headerPanel.Controls.Add(secondCaptionLabel);
            headerPanel.Controls.Add(subtitleLabel);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            headerPanel.Location = new System.Drawing.Point(3, 3);
            headerPanel.Name = StringTable.ReadString(81413);
            headerPanel.Size = new System.Drawing.Size(390, 39);
            headerPanel.TabIndex = 12;
            firstValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            firstValueLabel.Location = new System.Drawing.Point(277, 4);
            firstValueLabel.Name = StringTable.ReadString(81426);
            firstValueLabel.Size = new System.Drawing.Size(71, 13);
            firstValueLabel.TabIndex = 7;
            firstValueLabel.Text = StringTable.ReadString(49624);
            firstValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            serverIconLabel.Image = IconResources.smserver;
            serverIconLabel.Location = new System.Drawing.Point(3, 4);
            serverIconLabel.Name = StringTable.ReadString(81461);
            serverIconLabel.Size = new System.Drawing.Size(32, 32);
            serverIconLabel.TabIndex = 0;
            secondValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            secondValueLabel.Location = new System.Drawing.Point(277, 20);
            secondValueLabel.Name = StringTable.ReadString(81490);
            secondValueLabel.Size = new System.Drawing.Size(71, 13);
            secondValueLabel.TabIndex = 8;
            secondValueLabel.Text = StringTable.ReadString(81523);
            secondValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            titleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.Location = new System.Drawing.Point(41, 2);
            titleLabel.Name = StringTable.ReadString(81550);
            titleLabel.Size = new System.Drawing.Size(171, 20);
            titleLabel.TabIndex = 1;
            titleLabel.Text = StringTable.ReadString(81577);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            firstCaptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            firstCaptionLabel.AutoSize = true;
            firstCaptionLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            firstCaptionLabel.Location = new System.Drawing.Point(218, 4);
            firstCaptionLabel.Name = StringTable.ReadString(81596);
            firstCaptionLabel.Size = new System.Drawing.Size(50, 13);
            firstCaptionLabel.TabIndex = 5;
            firstCaptionLabel.Text = StringTable.ReadString(81619);
            firstCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            warningIconLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            warningIconLabel.Image = IconResources.messagebox_warning;
            warningIconLabel.Location = new System.Drawing.Point(354, 2);
            warningIconLabel.Name = StringTable.ReadString(81638);
            warningIconLabel.Size = new System.Drawing.Size(32, 32);
            warningIconLabel.TabIndex = 3;
            secondCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            secondCaptionLabel.AutoSize = true;
            secondCaptionLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondCaptionLabel.Location = new System.Drawing.Point(218, 20);
            secondCaptionLabel.Name = StringTable.ReadString(65922);
            secondCaptionLabel.Size = new System.Drawing.Size(57, 13);
            secondCaptionLabel.TabIndex = 6;
            secondCaptionLabel.Text = StringTable.ReadString(81669);
            secondCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            subtitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            subtitleLabel.Location = new System.Drawing.Point(41, 16);
            subtitleLabel.Name = StringTable.ReadString(81688);
            subtitleLabel.Size = new System.Drawing.Size(171, 20);
            subtitleLabel.TabIndex = 2;
            subtitleLabel.Text = StringTable.ReadString(81715);
            subtitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layoutTable.AutoSize = true;
            layoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutTable.ColumnCount = 2;
            layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            layoutTable.Controls.Add(headerPanel, 0, 0);
            layoutTable.Controls.Add(navBar, 0, 1);
            layoutTable.Controls.Add(buttonPanel, 1, 1);
            layoutTable.Dock = System.Windows.Forms.DockStyle.Top;
            layoutTable.Location = new System.Drawing.Point(2, 20);
            layoutTable.Name = StringTable.ReadString(14172);
            layoutTable.RowCount = 2;
            layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutTable.Size = new System.Drawing.Size(396, 135);
            layoutTable.TabIndex = 13;
            navBar.ActiveGroup = statusGroup;
            navBar.ContentButtonHint = null;
            navBar.Controls.Add(lastGroupContainer);
            navBar.Controls.Add(middleGroupContainer);
            navBar.Controls.Add(statusGroupContainer);
            navBar.Dock = System.Windows.Forms.DockStyle.Top;
            navBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            statusGroup,
            middleGroup,
            lastGroup});
            navBar.Location = new System.Drawing.Point(3, 48);
            navBar.Name = StringTable.ReadString(81736);
            navBar.OptionsNavPane.ExpandedWidth = 564;
            navBar.Size = new System.Drawing.Size(342, 84);
            navBar.TabIndex = 13;
            navBar.Text = StringTable.ReadString(81736);
            statusGroup.Caption = StringTable.ReadString(81771);
            statusGroup.ControlContainer = statusGroupContainer;
            statusGroup.GroupClientHeight = 70;
            statusGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            statusGroup.Name = StringTable.ReadString(81800);
            statusGroup.SmallImage = IconResources.ok;
            statusGroupContainer.Controls.Add(statusItem1);
            statusGroupContainer.Controls.Add(statusItem2);
            statusGroupContainer.Controls.Add(statusItem3);
            statusGroupContainer.Controls.Add(statusItem4);
            statusGroupContainer.MinimumSize = new System.Drawing.Size(0, 70);
            statusGroupContainer.Name = StringTable.ReadString(81833);
            statusGroupContainer.Size = new System.Drawing.Size(386, 70);
            statusGroupContainer.TabIndex = 3;
            statusItem1.BackColor = System.Drawing.Color.Transparent;
            statusItem1.Dock = System.Windows.Forms.DockStyle.Top;
            statusItem1.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusItem1.PrimaryText = StringTable.ReadString(81890);
            statusItem1.Location = new System.Drawing.Point(0, 48);
            statusItem1.MinimumSize = new System.Drawing.Size(100, 16);
            statusItem1.Name = StringTable.ReadString(81997);
            statusItem1.Size = new System.Drawing.Size(386, 16);
            statusItem1.State = Priority.Low;
            statusItem1.TrailingLabelWidth = 26;
            statusItem1.TabIndex = 3;
            statusItem1.IsOk = true;
            statusItem1.FallbackText = StringTable.ReadString(174);
            statusItem2.BackColor = System.Drawing.Color.Transparent;
            statusItem2.Dock = System.Windows.Forms.DockStyle.Top;
            statusItem2.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusItem2.PrimaryText = StringTable.ReadString(82038);
            statusItem2.Location = new System.Drawing.Point(0, 32);
            statusItem2.MinimumSize = new System.Drawing.Size(100, 16);
            statusItem2.Name = StringTable.ReadString(82127);
            statusItem2.Size = new System.Drawing.Size(386, 16);
            statusItem2.State = Priority.Low;
            statusItem2.TrailingLabelWidth = 26;
            statusItem2.TabIndex = 2;
            statusItem2.IsOk = true;
            statusItem2.FallbackText = StringTable.ReadString(174);
            statusItem3.BackColor = System.Drawing.Color.Transparent;
            statusItem3.Dock = System.Windows.Forms.DockStyle.Top;
            statusItem3.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusItem3.PrimaryText = StringTable.ReadString(82150);
            statusItem3.Location = new System.Drawing.Point(0, 16);
            statusItem3.MinimumSize = new System.Drawing.Size(100, 16);
            statusItem3.Name = StringTable.ReadString(82169);
            statusItem3.Size = new System.Drawing.Size(386, 16);
            statusItem3.State = Priority.Low;
            statusItem3.TrailingLabelWidth = 26;
            statusItem3.TabIndex = 1;
            statusItem3.IsOk = true;
            statusItem3.FallbackText = StringTable.ReadString(174);
            statusItem4.BackColor = System.Drawing.Color.Transparent;
            statusItem4.Dock = System.Windows.Forms.DockStyle.Top;
            statusItem4.PrimaryFont = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusItem4.PrimaryText = StringTable.ReadString(82202);
            statusItem4.Location = new System.Drawing.Point(0, 0);
            statusItem4.MinimumSize = new System.Drawing.Size(100, 16);
            statusItem4.Name = StringTable.ReadString(82241);
            statusItem4.Size = new System.Drawing.Size(386, 16);
            statusItem4.State = Priority.Low;
            statusItem4.TrailingLabelWidth = 26;
            statusItem4.TabIndex = 4;
            statusItem4.IsOk = true;
            statusItem4.FallbackText = StringTable.ReadString(174);
            lastGroupContainer.Name = StringTable.ReadString(82282);
            lastGroupContainer.Size = new System.Drawing.Size(338, 78);
            lastGroupContainer.TabIndex = 2;
            middleGroupContainer.Name = StringTable.ReadString(82339);
            middleGroupContainer.Size = new System.Drawing.Size(338, 78);
            middleGroupContainer.TabIndex = 1;
            middleGroup.Caption = StringTable.ReadString(82396);
            middleGroup.ControlContainer = middleGroupContainer;
            middleGroup.GroupClientHeight = 80;
            middleGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            middleGroup.Name = StringTable.ReadString(82435);
            middleGroup.SmallImage = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(82478))));
            lastGroup.Caption = StringTable.ReadString(82543);
            lastGroup.ControlContainer = lastGroupContainer;
            lastGroup.GroupClientHeight = 80;
            lastGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            lastGroup.Name = StringTable.ReadString(82584);
            lastGroup.SmallImage = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(82629))));
            buttonPanel.Controls.Add(flagButton);
            buttonPanel.Controls.Add(reloadButton);
            buttonPanel.Location = new System.Drawing.Point(351, 48);
            buttonPanel.Name = StringTable.ReadString(82696);
            buttonPanel.Size = new System.Drawing.Size(42, 84);
            buttonPanel.TabIndex = 14;
            flagButton.Image = IconResources.flag;
            flagButton.Location = new System.Drawing.Point(9, 26);
            flagButton.Name = StringTable.ReadString(82709);
            flagButton.Size = new System.Drawing.Size(25, 25);
            flagButton.TabIndex = 1;
            toolTip.SetToolTip(flagButton, StringTable.ReadString(82734));
            flagButton.UseVisualStyleBackColor = true;
            reloadButton.Image = IconResources.reload_page;
            reloadButton.Location = new System.Drawing.Point(9, -1);
            reloadButton.Name = StringTable.ReadString(82771);
            reloadButton.Size = new System.Drawing.Size(25, 25);
            reloadButton.TabIndex = 0;
            toolTip.SetToolTip(reloadButton, StringTable.ReadString(82792));
            reloadButton.UseVisualStyleBackColor = true;
            groupControl.AutoSize = true;
            groupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupControl.Controls.Add(layoutTable);
            groupControl.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl.Location = new System.Drawing.Point(0, 0);
            groupControl.Name = StringTable.ReadString(82837);
            groupControl.Size = new System.Drawing.Size(400, 157);
            groupControl.TabIndex = 14;
            groupControl.Text = StringTable.ReadString(82870);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(groupControl);
            this.MinimumSize = new System.Drawing.Size(300, 100);
            this.Name = StringTable.ReadString(82923);
            this.Size = new System.Drawing.Size(400, 157);
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            layoutTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(navBar)).EndInit();
            navBar.ResumeLayout(false);
            statusGroupContainer.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl)).EndInit();
            groupControl.ResumeLayout(false);
            groupControl.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
