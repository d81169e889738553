/*
 * Draws compact status indicators into a caller-supplied rectangle and provides a banner control
 * that shows a bold title, a detail text and an icon. PathStateRenderer colours four lettered
 * circles from a path-state map. MeterRenderer maps a dBm value to one of six signal images and
 * draws a labelled progress bar. ImageStripRenderer centres one image or a row of images.
 * PathStateRenderer keeps its per-path styling in static arrays that every call rewrites, so all
 * callers share them. InfoBanner re-lays out its icon and labels whenever its size or icon
 * changes, and InfoBannerDesigner hides two properties from the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

using MIPCommon.Domain;
using MIPCommon.STUMessages.IPFast;

namespace LogViewer
{
    #region Drawing Helper  Classes

    /// <summary>
    ///   Provides helper function to draw IPFast Path State Maps.
    /// </summary>
    public static class PathStateRenderer
    {
        /// <summary>
        /// Upper bound for each circle's diameter; a shorter rectangle shrinks the circles to its
        /// height.
        /// </summary>
        private const int PathStateIndicatorDimension = 16; // Width and Height of PathState Circle

        /// <summary>
        /// Index i in this array, PathDisplayText and the three style arrays all describe the same
        /// path, so all five arrays must keep the same length and order.
        /// </summary>
        private static IPFastMessage.Path[] AvailablePaths = { IPFastMessage.Path.WIFI, IPFastMessage.Path.TenBaseT, IPFastMessage.Path.GPRS, IPFastMessage.Path.GPRS_2 };

        private static string[] PathDisplayText = {"W", "L", "T", "H" };
        /// <summary>
        /// These style arrays are static and are overwritten on every DrawPathStates call, so they
        /// hold the styling computed for the most recent map.
        /// </summary>
        private static Brush[] PathFillBrushes = { Brushes.White, Brushes.White, Brushes.White, Brushes.White };
        private static Brush[] PathTextBrushes = { Brushes.Black, Brushes.Black, Brushes.Black, Brushes.Black };
        private static Pen[] PathEdgePens = { Pens.Black, Pens.Black, Pens.Black, Pens.Black };

        public static void DrawPathStates(Graphics g, Rectangle clientRectangle, PathStateMap pathStates)
        {
            // The bound comes from PathFillBrushes, but the loop also indexes AvailablePaths, so
            // both arrays must have four entries.
            for (int i = 0; i < PathFillBrushes.Length; ++i)
            {
                IPFastMessage.Path p = AvailablePaths[i];
                if (!pathStates.ContainsKey(p))
                {
                    // A path missing from the map gets a white fill and is still drawn.
                    PathFillBrushes[i] = Brushes.White;
                    continue;
                }
                PathDynamicState state = pathStates[p];
                switch(state.PathState)
                {
                    case EPathState.Active:
                        PathFillBrushes[i] = Brushes.Green;
                        PathTextBrushes[i] = Brushes.Black;
                        PathEdgePens[i] = Pens.Black;
                        break;
                    case EPathState.Idle:
                        PathFillBrushes[i] = Brushes.LightGray;
                        PathTextBrushes[i] = Brushes.Black;
                        PathEdgePens[i] = Pens.Black;
                        break;
                    case EPathState.OneWay:
                        PathFillBrushes[i] = Brushes.Orange;
                        PathTextBrushes[i] = Brushes.Black;
                        PathEdgePens[i] = Pens.Black;
                        break;
                    case EPathState.PathWarning:
                        PathFillBrushes[i] = Brushes.Red;
                        PathTextBrushes[i] = Brushes.Black;
                        PathEdgePens[i] = Pens.Black;
                        break;
                    case EPathState.NotAvailible:
                        PathFillBrushes[i] = Brushes.White;
                        PathTextBrushes[i] = Brushes.LightGray;
                        PathEdgePens[i] = Pens.Gray;
                        break;
                }

                // Traffic over Skytunnel overrides whatever the switch picked; for example, an
                // Idle path that is online via Skytunnel is drawn green like an Active one.
                if (state.OnlineViaSkytunnel)
                {
                    PathFillBrushes[i] = Brushes.Green;
                    PathTextBrushes[i] = Brushes.Black;
                    PathEdgePens[i] = Pens.Black;
                }
            }

            // The font and brush are created per call and released in the finally block, even if
            // drawing throws.
            Font textPathFont = new Font(FontFamily.GenericSansSerif, 8.0f, FontStyle.Regular);
            Brush textPathBackgroundBrush = new SolidBrush(Color.FromArgb(120, Color.White));
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                int squareDimension = Math.Min(PathStateIndicatorDimension, clientRectangle.Height);
                // Spreads the four circles across the width. With width 100 and height 20, the
                // square is 16 and xStep is (100 - 32) / 3 = 22. The circles then start at X+8,
                // X+30, X+52 and X+74, and the last one ends at X+90.
                int xStep = (clientRectangle.Width - 2 * squareDimension) / (PathDisplayText.Length - 1);
                int x = clientRectangle.X + squareDimension / 2;
                // Centres the circles vertically; for height 20 and square 16, y = Y + 10 - 8 = Y
                // + 2.
                int y = clientRectangle.Y + clientRectangle.Height / 2 - squareDimension / 2;
                for (int i = 0; i < PathDisplayText.Length; ++i)
                {
                    Rectangle pathStateIndicatorRect = new Rectangle(x, y, squareDimension, squareDimension);
                    g.FillEllipse(PathFillBrushes[i], pathStateIndicatorRect);
                    g.DrawEllipse(PathEdgePens[i], pathStateIndicatorRect);
                    OutlinedTextPainter.DrawOutlinedText(g, PathDisplayText[i], textPathFont, PathTextBrushes[i], textPathBackgroundBrush, pathStateIndicatorRect);
                    x += xStep;
                }
            }
            finally
            {
                textPathFont.Dispose();
                textPathBackgroundBrush.Dispose();
            }
        }
    }

    /// <summary>
    ///   Provides helper functions to draw close to cellular signal indicators.
    /// </summary>
    public static class MeterRenderer
    {
        /// <summary>
        /// The array is ordered from weakest to strongest, and DrawSignalStrength picks an index
        /// from 0 to 5.
        /// </summary>
        private static Image[] SignalStrengthImages = { IconResources.SignalStrength_0,
                                                            IconResources.SignalStrength_1,
                                                            IconResources.SignalStrength_2,
                                                            IconResources.SignalStrength_3,
                                                            IconResources.SignalStrength_4,
                                                            IconResources.SignalStrength_5 };

        public static void DrawSignalStrength(Graphics g, Rectangle clientRectangle, int dbmSignalStrengthValue)
        {
            int imageIndex = 1;
            // The bands are: 0 at or below -113; 1 from -112 to -105 (the default); 2 from -104 to
            // -99; 3 from -98 to -89; 4 from -88 to -81; 5 above -81. For example, -95 fails the
            // first three tests, passes > -99 and gets index 3.
            if (dbmSignalStrengthValue <= -113)
                imageIndex = 0;
            else if (dbmSignalStrengthValue > -81)
                imageIndex = 5;
            else if (dbmSignalStrengthValue > -89)
                imageIndex = 4;
            else if (dbmSignalStrengthValue > -99)
                imageIndex = 3;
            else if (dbmSignalStrengthValue > -105)
                imageIndex = 2;

            // The image is drawn square at its own width, capped by the rectangle height. It is
            // placed half a square in from the left edge and centred vertically.
            int squareDimension = Math.Min(SignalStrengthImages[imageIndex].Width, clientRectangle.Height);
            int x = clientRectangle.X + squareDimension / 2;
            int y = clientRectangle.Y + clientRectangle.Height / 2 - squareDimension / 2;
            g.DrawImage(SignalStrengthImages[imageIndex], new Rectangle(x, y, squareDimension, squareDimension));
        }

        public static void DrawProgressBar(Graphics g, Rectangle clientRectangle, string barText, double fillFactor)
        {
            // Subtracting 6 leaves a 3-pixel inset on each side for the chunks. For example, width
            // 106 with fillFactor 0.5 gives a 50-pixel bar.
            int barWidth = (int)((clientRectangle.Width - 6d) * fillFactor);

            // IsSupported is true only when visual styles are active. Otherwise a plain black
            // outline and a light green fill stand in for the themed bar.
            if (ProgressBarRenderer.IsSupported)
            {
                ProgressBarRenderer.DrawHorizontalBar(g, clientRectangle);
                ProgressBarRenderer.DrawHorizontalChunks(g, new Rectangle(clientRectangle.X + 3, clientRectangle.Y + 3, barWidth, clientRectangle.Height - 6));
            }
            else
            {
                g.DrawRectangle(Pens.Black, new Rectangle(clientRectangle.X + 1, clientRectangle.Y + 1, clientRectangle.Width - 2, clientRectangle.Height));
                g.FillRectangle(Brushes.LightGreen, new Rectangle(clientRectangle.X + 2, clientRectangle.Y + 2, barWidth, clientRectangle.Height - 1));
            }

            Font textPathFont = new Font(FontFamily.GenericSansSerif, 8.0f, FontStyle.Regular);
            Brush textPathBackgroundBrush = new SolidBrush(Color.FromArgb(120, Color.White));
            // The text is drawn after the bar so it sits on top of the fill, centred over the
            // whole rectangle.
            OutlinedTextPainter.DrawOutlinedText(g, barText, textPathFont, Brushes.Black, textPathBackgroundBrush, clientRectangle);
            textPathFont.Dispose();
            textPathBackgroundBrush.Dispose();
        }
    }

    public static class ImageStripRenderer
    {
        public static void DrawCentered(Graphics g, Rectangle clientRectangle, Image image)
        {
            // Centres the image at its native size using integer halves. An image larger than the
            // rectangle gets negative offsets and spills past its edges.
            Rectangle imageRectangle = new Rectangle(clientRectangle.X + (clientRectangle.Width / 2 - image.Width / 2), 
                                                     clientRectangle.Y + (clientRectangle.Height / 2 - image.Height / 2), 
                                                     image.Width, 
                                                     image.Height);
            g.DrawImage(image, imageRectangle);
        }
        
        public static void DrawImageRow(Graphics g, Rectangle clientRectangle, params Image[] images)
        {
            const int xPadding = 2;

            // Returning early on an empty array avoids reading images[0] below.
            if (images.Length == 0)
                return;

            // Every image is drawn square at the first image's width, capped by the rectangle
            // height.
            int singleImageDimension = Math.Min(images[0].Width, clientRectangle.Height);

            // Padding sits between images but not at the outer ends. For example, three 16-pixel
            // images give 3 * 20 - 4 = 56 pixels in total with a 20-pixel step, starting at X +
            // Width/2 - 28.
            int totalImageWidth = images.Length * (2 * xPadding + singleImageDimension) - 2 * xPadding;
            int imageXStep = 2 * xPadding + singleImageDimension;
            int x = clientRectangle.X + clientRectangle.Width / 2 - totalImageWidth / 2;
            int y = clientRectangle.Y + clientRectangle.Height / 2 - singleImageDimension / 2;

            foreach (Image img in images)
            {
                Rectangle imgRect = new Rectangle(x, y, singleImageDimension, singleImageDimension);
                x += imageXStep;
                
                g.DrawImage(img, imgRect);
            }
        }
    }

    #endregion // Drawing Helper Classes

    /// <summary>
    /// InfoBanner
    /// A simple control that hosts a bold title, a detail text and an icon together.
    /// </summary>
    [System.ComponentModel.DesignerAttribute(typeof(InfoBannerDesigner))]
    public class InfoBanner : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlContainer;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Label lblName;
		/// <summary>
		/// This picture box shows the Icon property; its size follows the image in
		/// CalculateControlLayout.
		/// </summary>
		private System.Windows.Forms.PictureBox lblEncryptionStatus;
		private System.Windows.Forms.Panel pnlSep;
		private System.Windows.Forms.Panel pnlTopSeparator;
		/// <summary>
		/// The designer never fills this container, so Dispose checks it for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public InfoBanner()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InfoBanner));
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.lblText = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblEncryptionStatus = new System.Windows.Forms.PictureBox();
			this.pnlSep = new System.Windows.Forms.Panel();
			this.pnlTopSeparator = new System.Windows.Forms.Panel();
			this.pnlContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlContainer
			// 
			this.pnlContainer.BackColor = System.Drawing.SystemColors.Window;
			this.pnlContainer.Controls.Add(this.lblText);
			this.pnlContainer.Controls.Add(this.lblName);
			this.pnlContainer.Controls.Add(this.lblEncryptionStatus);
			this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContainer.DockPadding.Bottom = 4;
			this.pnlContainer.DockPadding.Left = 8;
			this.pnlContainer.DockPadding.Right = 4;
			this.pnlContainer.DockPadding.Top = 6;
			this.pnlContainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlContainer.Location = new System.Drawing.Point(0, 0);
			this.pnlContainer.Name = "pnlContainer";
			this.pnlContainer.Size = new System.Drawing.Size(324, 64);
			this.pnlContainer.TabIndex = 6;
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblText.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblText.Location = new System.Drawing.Point(8, 22);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(260, 38);
			this.lblText.TabIndex = 5;
            this.lblText.Text = "Ingrese aquí el valor";
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.Location = new System.Drawing.Point(8, 6);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(260, 16);
			this.lblName.TabIndex = 4;
            this.lblName.Text = "Valor";
			// 
			// lblEncryptionStatus
			// 
			this.lblEncryptionStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEncryptionStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblEncryptionStatus.Image")));
			this.lblEncryptionStatus.Location = new System.Drawing.Point(268, 6);
			this.lblEncryptionStatus.Name = "lblEncryptionStatus";
			this.lblEncryptionStatus.Size = new System.Drawing.Size(52, 54);
			this.lblEncryptionStatus.TabIndex = 3;
			this.lblEncryptionStatus.TabStop = false;
			// 
			// pnlSep
			// 
			this.pnlSep.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlSep.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSep.Location = new System.Drawing.Point(0, 62);
			this.pnlSep.Name = "pnlSep";
			this.pnlSep.Size = new System.Drawing.Size(324, 1);
			this.pnlSep.TabIndex = 7;
			// 
			// pnlTopSeparator
			// 
			this.pnlTopSeparator.BackColor = System.Drawing.Color.White;
			this.pnlTopSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTopSeparator.Location = new System.Drawing.Point(0, 63);
			this.pnlTopSeparator.Name = "pnlTopSeparator";
			this.pnlTopSeparator.Size = new System.Drawing.Size(324, 1);
			this.pnlTopSeparator.TabIndex = 8;
			// 
			// InfoBanner
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CausesValidation = false;
			this.Controls.Add(this.pnlSep);
			this.Controls.Add(this.pnlTopSeparator);
			this.Controls.Add(this.pnlContainer);
            this.Name = "TarjetaEditBox";
			this.Size = new System.Drawing.Size(324, 64);
			this.SizeChanged += new System.EventHandler(this.ControlSizeChanged);
			this.pnlContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sizes the picture box to its image, or to zero when there is none. It centres the box
		/// vertically, keeps it 8 pixels from the right edge, and shortens both labels to end at
		/// its left edge. For example, a 324x64 banner with a 48x48 icon puts the icon at Top 8 and
		/// Left 268, which makes lblName 260 wide.
		/// </summary>
		void CalculateControlLayout()	// put control back it it's proper place after a looksize change etc...
        {
			lblEncryptionStatus.Size = lblEncryptionStatus.Image != null ? lblEncryptionStatus.Image.Size : Size.Empty;
			lblEncryptionStatus.Top = (this.Height-lblEncryptionStatus.Height)/2;
			lblEncryptionStatus.Left = this.Width - lblEncryptionStatus.Width-8;
			lblName.Width = lblEncryptionStatus.Left-lblName.Left;
			lblText.Width = lblEncryptionStatus.Left-lblText.Left;
		}

		#region Event Handlers
		/// <summary>
		/// Wired to SizeChanged in InitializeComponent, so the icon and labels are re-laid out on
		/// every resize.
		/// </summary>
		private void ControlSizeChanged(object sender, System.EventArgs e)
		{
			CalculateControlLayout();
		}
		#endregion

		#region Customized Browsable Properties for our Control
		[System.ComponentModel.CategoryAttribute("Appearance")]
		public string Title
		{
			get { return lblName.Text; }
			set { lblName.Text = value; }
		}
		[System.ComponentModel.CategoryAttribute("Appearance")]
		public string Detail
		{
			get { return lblText.Text; }
			set { lblText.Text = value; }
		}

		[System.ComponentModel.CategoryAttribute("Appearance")]
		public Image Icon
		{
			get { return lblEncryptionStatus.Image; }
			// The layout runs again after the image is assigned because the picture box size and
			// the label widths depend on it.
			set { lblEncryptionStatus.Image = value; CalculateControlLayout(); }
		}
		#endregion

	}

	// InfoBannerDesigner - for owner-drawn controls that cannot be parents
	public class InfoBannerDesigner : System.Windows.Forms.Design.ParentControlDesigner
	{
		public InfoBannerDesigner()
		{}

		/// <summary>
		/// Turns off the design-time grid over the banner.
		/// </summary>
		protected override bool DrawGrid { get { return false; } }
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			// The base call fills the dictionary first; only then can the removals below hide
			// BackColor and BorderStyle from the property grid.
			base.PreFilterProperties(properties);
			// remove properties from the designer that the hosted
			// controls determine themselves
			if (properties.Contains("BackColor")) properties.Remove("BackColor");
			if (properties.Contains("BorderStyle")) properties.Remove("BorderStyle");
		}
	}
}
