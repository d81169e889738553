/*
 * Builds a fixed-layout status panel: a group box containing a two-column table with a header of
 * labels and icons, a nav bar group with three stacked status bars, and a reload button.
 * InitializeComponent, called once from the constructor, creates and configures every child; names
 * and captions come from StringTable lookups.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace LogViewer
{
    public class StatusPanelControl : UserControl
    {
        /// <summary>
        /// Owns the ToolTip, so disposing it releases the tooltip too.
        /// </summary>
        private IContainer components;
        private GroupControl groupControl;
        private TableLayoutPanel tableLayoutPanel;
        private Panel headerPanel;
        private Label firstValueLabel;
        private Label iconLabel;
        private Label secondValueLabel;
        private Label titleLabel;
        private Label firstCaptionLabel;
        private Label warningLabel;
        private Label secondCaptionLabel;
        private Label subtitleLabel;
        private CustomNavBar navBar;
        private NavBarGroup statusGroup;
        private NavBarGroupControlContainer statusGroupContainer;
        private StatusBarControl thirdStatusBar;
        private StatusBarControl secondStatusBar;
        private StatusBarControl firstStatusBar;
        private Panel buttonPanel;
        private Button reloadButton;
        private ToolTip toolTip;

        #region Constructor
        public StatusPanelControl()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container while properties are set, then resumed. The
        /// status bars are added third to first, so with top docking firstStatusBar lands on top.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControl = new GroupControl();
            tableLayoutPanel = new TableLayoutPanel();
            headerPanel = new Panel();
            firstValueLabel = new Label();
            iconLabel = new Label();
            secondValueLabel = new Label();
            titleLabel = new Label();
            firstCaptionLabel = new Label();
            warningLabel = new Label();
            secondCaptionLabel = new Label();
            subtitleLabel = new Label();
            navBar = new CustomNavBar();
            statusGroup = new NavBarGroup();
            statusGroupContainer = new NavBarGroupControlContainer();
            thirdStatusBar = new StatusBarControl();
            secondStatusBar = new StatusBarControl();
            firstStatusBar = new StatusBarControl();
            buttonPanel = new Panel();
            reloadButton = new Button();
            toolTip = new ToolTip(components);
            ((ISupportInitialize)groupControl).BeginInit();
            groupControl.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            headerPanel.SuspendLayout();
            ((ISupportInitialize)navBar).BeginInit();
            navBar.SuspendLayout();
            statusGroupContainer.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            groupControl.AutoSize = true;
            groupControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupControl.Controls.Add(tableLayoutPanel);
            groupControl.Dock = DockStyle.Top;
            groupControl.Location = new Point(0, 0);
            groupControl.Name = StringTable.ReadString(82964);
            groupControl.Size = new Size(400, 101);
            groupControl.TabIndex = 15;
            groupControl.Text = StringTable.ReadString(82995);

            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            tableLayoutPanel.Controls.Add(headerPanel, 0, 0);
            tableLayoutPanel.Controls.Add(navBar, 0, 1);
            tableLayoutPanel.Controls.Add(buttonPanel, 1, 1);
            tableLayoutPanel.Dock = DockStyle.Top;
            tableLayoutPanel.Location = new Point(2, 20);
            tableLayoutPanel.Name = StringTable.ReadString(14172);
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(396, 79);
            tableLayoutPanel.TabIndex = 13;
            tableLayoutPanel.SetColumnSpan(headerPanel, 2);

            headerPanel.Controls.Add(firstValueLabel);
            headerPanel.Controls.Add(iconLabel);
            headerPanel.Controls.Add(secondValueLabel);
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Controls.Add(firstCaptionLabel);
            headerPanel.Controls.Add(warningLabel);
            headerPanel.Controls.Add(secondCaptionLabel);
            headerPanel.Controls.Add(subtitleLabel);
            headerPanel.Dock = DockStyle.Fill;
            headerPanel.Location = new Point(3, 3);
            headerPanel.Name = StringTable.ReadString(81413);
            headerPanel.Size = new Size(390, 39);
            headerPanel.TabIndex = 12;

            firstValueLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            firstValueLabel.Location = new Point(277, 4);
            firstValueLabel.Name = StringTable.ReadString(81426);
            firstValueLabel.Size = new Size(71, 13);
            firstValueLabel.TabIndex = 7;
            firstValueLabel.Text = StringTable.ReadString(49624);
            firstValueLabel.TextAlign = ContentAlignment.MiddleLeft;

            iconLabel.Image = IconResources.socket;
            iconLabel.Location = new Point(3, 4);
            iconLabel.Name = StringTable.ReadString(81461);
            iconLabel.Size = new Size(32, 32);
            iconLabel.TabIndex = 0;

            secondValueLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            secondValueLabel.Location = new Point(277, 20);
            secondValueLabel.Name = StringTable.ReadString(81490);
            secondValueLabel.Size = new Size(71, 13);
            secondValueLabel.TabIndex = 8;
            secondValueLabel.Text = StringTable.ReadString(81523);
            secondValueLabel.TextAlign = ContentAlignment.MiddleLeft;

            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            titleLabel.Font = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(41, 2);
            titleLabel.Name = StringTable.ReadString(81550);
            titleLabel.Size = new Size(171, 20);
            titleLabel.TabIndex = 1;
            titleLabel.Text = StringTable.ReadString(81577);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            firstCaptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            firstCaptionLabel.AutoSize = true;
            firstCaptionLabel.Font = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            firstCaptionLabel.Location = new Point(218, 4);
            firstCaptionLabel.Name = StringTable.ReadString(81596);
            firstCaptionLabel.Size = new Size(50, 13);
            firstCaptionLabel.TabIndex = 5;
            firstCaptionLabel.Text = StringTable.ReadString(81619);
            firstCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;

            warningLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            warningLabel.Image = IconResources.messagebox_warning;
            warningLabel.Location = new Point(354, 2);
            warningLabel.Name = StringTable.ReadString(81638);
            warningLabel.Size = new Size(32, 32);
            warningLabel.TabIndex = 3;

            secondCaptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            secondCaptionLabel.AutoSize = true;
            secondCaptionLabel.Font = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            secondCaptionLabel.Location = new Point(218, 20);
            secondCaptionLabel.Name = StringTable.ReadString(65922);
            secondCaptionLabel.Size = new Size(57, 13);
            secondCaptionLabel.TabIndex = 6;
            secondCaptionLabel.Text = StringTable.ReadString(81669);
            secondCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;

            subtitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            subtitleLabel.Location = new Point(41, 16);
            subtitleLabel.Name = StringTable.ReadString(81688);
            subtitleLabel.Size = new Size(171, 20);
            subtitleLabel.TabIndex = 2;
            subtitleLabel.Text = StringTable.ReadString(83060);
            subtitleLabel.TextAlign = ContentAlignment.MiddleLeft;

            navBar.ActiveGroup = statusGroup;
            navBar.ContentButtonHint = null;
            navBar.Controls.Add(statusGroupContainer);
            navBar.Dock = DockStyle.Top;
            navBar.Groups.AddRange(new NavBarGroup[] { statusGroup });
            navBar.Location = new Point(3, 48);
            navBar.Name = StringTable.ReadString(81736);
            navBar.OptionsNavPane.ExpandedWidth = 564;
            navBar.Size = new Size(342, 28);
            navBar.TabIndex = 13;
            navBar.Text = StringTable.ReadString(81736);

            statusGroup.Caption = StringTable.ReadString(83083);
            statusGroup.ControlContainer = statusGroupContainer;
            statusGroup.GroupClientHeight = 60;
            statusGroup.GroupStyle = NavBarGroupStyle.ControlContainer;
            statusGroup.Name = StringTable.ReadString(83112);
            statusGroup.SmallImage = IconResources.ok;

            statusGroupContainer.Controls.Add(thirdStatusBar);
            statusGroupContainer.Controls.Add(secondStatusBar);
            statusGroupContainer.Controls.Add(firstStatusBar);
            statusGroupContainer.MinimumSize = new Size(0, 60);
            statusGroupContainer.Name = StringTable.ReadString(81833);
            statusGroupContainer.Size = new Size(386, 60);
            statusGroupContainer.TabIndex = 3;

            thirdStatusBar.BackColor = Color.Transparent;
            thirdStatusBar.Dock = DockStyle.Top;
            thirdStatusBar.PrimaryFont = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            thirdStatusBar.PrimaryText = StringTable.ReadString(83145);
            thirdStatusBar.Location = new Point(0, 32);
            thirdStatusBar.MinimumSize = new Size(100, 16);
            thirdStatusBar.Name = StringTable.ReadString(82127);
            thirdStatusBar.Size = new Size(386, 16);
            thirdStatusBar.State = Priority.Low;
            thirdStatusBar.TrailingLabelWidth = 26;
            thirdStatusBar.TabIndex = 2;
            thirdStatusBar.IsOk = true;
            thirdStatusBar.FallbackText = StringTable.ReadString(174);

            secondStatusBar.BackColor = Color.Transparent;
            secondStatusBar.Dock = DockStyle.Top;
            secondStatusBar.PrimaryFont = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            secondStatusBar.PrimaryText = StringTable.ReadString(83176);
            secondStatusBar.Location = new Point(0, 16);
            secondStatusBar.MinimumSize = new Size(100, 16);
            secondStatusBar.Name = StringTable.ReadString(82169);
            secondStatusBar.Size = new Size(386, 16);
            secondStatusBar.State = Priority.Low;
            secondStatusBar.TrailingLabelWidth = 26;
            secondStatusBar.TabIndex = 1;
            secondStatusBar.IsOk = true;
            secondStatusBar.FallbackText = StringTable.ReadString(174);

            firstStatusBar.BackColor = Color.Transparent;
            firstStatusBar.Dock = DockStyle.Top;
            firstStatusBar.PrimaryFont = new Font(StringTable.ReadString(5469), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            firstStatusBar.PrimaryText = StringTable.ReadString(83209);
            firstStatusBar.Location = new Point(0, 0);
            firstStatusBar.MinimumSize = new Size(100, 16);
            firstStatusBar.Name = StringTable.ReadString(82241);
            firstStatusBar.Size = new Size(386, 16);
            firstStatusBar.State = Priority.Low;
            firstStatusBar.TrailingLabelWidth = 26;
            firstStatusBar.TabIndex = 4;
            firstStatusBar.IsOk = true;
            firstStatusBar.FallbackText = StringTable.ReadString(174);

            buttonPanel.Controls.Add(reloadButton);
            buttonPanel.Location = new Point(351, 48);
            buttonPanel.Name = StringTable.ReadString(82696);
            buttonPanel.Size = new Size(42, 28);
            buttonPanel.TabIndex = 14;

            reloadButton.Image = IconResources.reload_page;
            reloadButton.Location = new Point(9, -1);
            reloadButton.Name = StringTable.ReadString(82771);
            reloadButton.Size = new Size(25, 25);
            reloadButton.TabIndex = 1;
            toolTip.SetToolTip(reloadButton, StringTable.ReadString(83246));
            reloadButton.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(groupControl);
            MinimumSize = new Size(300, 100);
            Name = StringTable.ReadString(83289);
            Size = new Size(400, 101);
            ((ISupportInitialize)groupControl).EndInit();
            groupControl.ResumeLayout(false);
            groupControl.PerformLayout();
            tableLayoutPanel.ResumeLayout(false);
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ((ISupportInitialize)navBar).EndInit();
            navBar.ResumeLayout(false);
            statusGroupContainer.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
