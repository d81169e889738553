/*
 * Builds a composite status bar: a primary label docked left, and an icon, a busy spinner and a
 * status label grouped on one side. Setting State or FallbackText runs UpdateState, which picks
 * the status text and icon for the state. A non-empty FallbackText replaces the per-state text.
 * Alignment moves the three side controls together, and OnSizeChanged keeps the label heights
 * equal to the control's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
	public class StatusBarControl : UserControl
	{
		private Priority state;

		private string fallbackText = "";

		private IContainer components;
		private Label primaryLabel;
		private Label iconLabel;
		private ImageList imageList;
		private Label statusLabel;
		private BusyIndicator busyIndicator;
		private ContentAlignment alignment = ContentAlignment.MiddleRight;

		[Category("Appearance")]
		public string PrimaryText
		{
			get
			{
				return primaryLabel.Text;
			}
			set
			{
				primaryLabel.Text = value;
			}
		}

		[Category("Appearance")]
		public string FallbackText
		{
			get
			{
				return fallbackText;
			}
			set
			{
				fallbackText = value;
				// Re-runs UpdateState so the new fallback text shows at once without changing
				// State.
				UpdateState();
			}
		}

		public int TrailingLabelWidth
		{
			get
			{
				return statusLabel.MinimumSize.Width;
			}
			set
			{
				statusLabel.MinimumSize = new Size(value, statusLabel.MinimumSize.Height);
			}
		}

		public Font PrimaryFont
		{
			get
			{
				return primaryLabel.Font;
			}
			set
			{
				primaryLabel.Font = value;
			}
		}

		[Category("Appearance")]
		public Priority State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
				UpdateState();
			}
		}

		[Category("Appearance")]
		public bool IsOk
		{
			get
			{
				return state == Priority.Low;
			}
			set
			{
				// Setting false always gives Normal, so writing false while the state is High or
				// Urgent lowers it.
				State = value ? Priority.Low : Priority.Normal;
			}
		}

		[Category("Appearance")]
		public ContentAlignment Alignment
		{
			get
			{
				return alignment;
			}
			set
			{
				// Top, middle and bottom variants all collapse to Middle. Centre values match no
				// case, so alignment and docking stay unchanged.
				switch (value)
				{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
				case ContentAlignment.TopLeft:
					alignment = ContentAlignment.MiddleLeft;
					iconLabel.Dock = DockStyle.Left;
					busyIndicator.Dock = DockStyle.Left;
					statusLabel.Dock = DockStyle.Left;
					break;
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
				case ContentAlignment.TopRight:
					alignment = ContentAlignment.MiddleRight;
					iconLabel.Dock = DockStyle.Right;
					busyIndicator.Dock = DockStyle.Right;
					statusLabel.Dock = DockStyle.Right;
					break;
				}
				Update();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Only the heights change and the widths are kept. For example, resizing the control
			// to 24 px sets both labels' minimum height to 24, so the AutoSize labels fill the
			// bar.
			statusLabel.MinimumSize = new Size(statusLabel.MinimumSize.Width, Height);
			primaryLabel.MinimumSize = new Size(primaryLabel.MinimumSize.Width, Height);
			base.OnSizeChanged(e);
		}

		private void UpdateState()
		{
			// Urgent hides the icon and shows and starts the spinner; every other state stops and
			// hides it.
			bool flag = Priority.Urgent == state;
			iconLabel.Visible = !flag;
			busyIndicator.Visible = flag;
			busyIndicator.Active = flag;
			switch (state)
			{
			case Priority.Low:
				statusLabel.Text = ((fallbackText.Length > 0) ? fallbackText : StringTable.ReadString(79558));
				iconLabel.ImageKey = StringTable.ReadString(85058);
				break;
			case Priority.Normal:
				statusLabel.Text = ((fallbackText.Length > 0) ? fallbackText : StringTable.ReadString(79553));
				iconLabel.ImageKey = StringTable.ReadString(85065);
				break;
			case Priority.High:
				statusLabel.Text = ((fallbackText.Length > 0) ? fallbackText : StringTable.ReadString(21863));
				iconLabel.ImageKey = StringTable.ReadString(85070);
				break;
			case Priority.Urgent:
				// No ImageKey is set here because the icon is hidden in this state.
				statusLabel.Text = ((fallbackText.Length > 0) ? fallbackText : StringTable.ReadString(85079));
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(StatusBarControl));
			primaryLabel = new Label();
			iconLabel = new Label();
			imageList = new ImageList(components);
			statusLabel = new Label();
			busyIndicator = new BusyIndicator();
			SuspendLayout();
			primaryLabel.AutoSize = true;
			primaryLabel.Dock = DockStyle.Left;
			primaryLabel.Location = new Point(0, 0);
			primaryLabel.MinimumSize = new Size(0, 16);
			primaryLabel.Name = StringTable.ReadString(85094);
			primaryLabel.Size = new Size(33, 16);
			primaryLabel.TabIndex = 4;
			primaryLabel.Text = StringTable.ReadString(85115);
			primaryLabel.TextAlign = ContentAlignment.MiddleLeft;
			iconLabel.Dock = DockStyle.Right;
			iconLabel.ImageKey = StringTable.ReadString(85065);
			iconLabel.ImageList = imageList;
			iconLabel.Location = new Point(198, 0);
			iconLabel.Margin = new Padding(0);
			iconLabel.Name = StringTable.ReadString(85126);
			iconLabel.Size = new Size(16, 16);
			iconLabel.TabIndex = 5;
			iconLabel.TextAlign = ContentAlignment.MiddleRight;
			imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringTable.ReadString(85147));
			imageList.TransparentColor = Color.Transparent;
			imageList.Images.SetKeyName(0, StringTable.ReadString(85058));
			imageList.Images.SetKeyName(1, StringTable.ReadString(85065));
			imageList.Images.SetKeyName(2, StringTable.ReadString(85070));
			statusLabel.AutoSize = true;
			statusLabel.Dock = DockStyle.Right;
			statusLabel.Location = new Point(230, 0);
			statusLabel.MinimumSize = new Size(0, 16);
			statusLabel.Name = StringTable.ReadString(21034);
			statusLabel.Size = new Size(25, 16);
			statusLabel.TabIndex = 6;
			statusLabel.Text = StringTable.ReadString(79558);
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			busyIndicator.Active = false;
			busyIndicator.Color = Color.DarkGray;
			busyIndicator.Dock = DockStyle.Right;
			busyIndicator.InnerCircleRadius = 4;
			busyIndicator.Location = new Point(214, 0);
			busyIndicator.Margin = new Padding(0);
			busyIndicator.MinimumSize = new Size(16, 16);
			busyIndicator.Name = StringTable.ReadString(85200);
			busyIndicator.NumberSpoke = 10;
			busyIndicator.OuterCircleRadius = 7;
			busyIndicator.RotationSpeed = 100;
			busyIndicator.Size = new Size(16, 16);
			busyIndicator.SpokeThickness = 2;
			busyIndicator.TabIndex = 7;
			busyIndicator.Text = StringTable.ReadString(85231);
			busyIndicator.Visible = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(iconLabel);
			Controls.Add(busyIndicator);
			Controls.Add(statusLabel);
			Controls.Add(primaryLabel);
			MinimumSize = new Size(100, 16);
			Name = StringTable.ReadString(85260);
			Size = new Size(255, 16);
			ResumeLayout(false);
			PerformLayout();
		}

		public StatusBarControl()
		{
			// Must run before any property is used, since the setters dereference the child
			// controls.
			InitializeComponent();
		}
	}
}
