using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LogViewer
{
    /// <summary>
    /// UserControl class displays Horizontal, Vertical line and a Rectangle Shape
    /// </summary>
    public class Divider : UserControl
    {
        #region Enums

        /// <summary>
        /// The Defined Gradient Direction Property Of this Control
        /// </summary>
		public enum GradientDirection
		{
			Horizontal = 1,
			Vertical = 2,
		}
		/// <summary>
		/// The Defined Shape Dispaly Property Of this Control
		/// </summary>
        public enum LineMode
        {
            /// <summary>
            /// No Shape selected
            /// </summary>
            None,


            /// <summary>
            /// This Shape is Vertical Line
            /// </summary>
            Vertical,


            /// <summary>
            /// This Shape is Horizontal Line
            /// </summary>
            Horizontal,


            /// <summary>
            /// This Shape is Rectangle
            /// </summary>
            Border
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Defaults to None, which the first parented Redraw turns into a centred 1-pixel
        /// horizontal line.
        /// </summary>
        private LineMode mode;
        private bool fillParent;
        private bool useGradient;

        private PaintEventHandler paintedHandler;

        private System.ComponentModel.Container components = null;
        private Color lineColor = Color.Black;
        private Color gradientStartColor = Color.Transparent;
        private int thickness = 1;
        private Color gradientEndColor = Color.Transparent;

		/// <summary>
		/// Used only by the Border mode's gradient.
		/// </summary>
		private LogViewer.Divider.GradientDirection direction = LogViewer.Divider.GradientDirection.Horizontal;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the LogViewer.Divider class.
        /// </summary>
        public Divider()
        {
            // This call is required by the Windows.Forms Component Designer.
            InitializeComponent();

            Redraw();
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised after the Control has been painted.
        /// </summary>
        public event System.Windows.Forms.PaintEventHandler Painted
		{
			add
			{
				// Copy-and-swap loop: the combined delegate is stored only if no other thread
				// replaced the field since it was read; otherwise it retries with the newer value,
				// so concurrent subscribers are not lost.
				PaintEventHandler w = paintedHandler;
                PaintEventHandler x;
				do
				{
					x = w;
					PaintEventHandler y = (PaintEventHandler)System.Delegate.Combine(x, value);
					w = System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref paintedHandler, y, x);
				}
				while (w != x);
			}
			remove
			{
				// Same retry loop as add, using Delegate.Remove, so concurrent unsubscribes are
				// not lost.
				PaintEventHandler w = paintedHandler;
                PaintEventHandler x;
				do
				{
					x = w;
					PaintEventHandler y = (PaintEventHandler)System.Delegate.Remove(x, value);
					w = System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref paintedHandler, y, x);
				}
				while (w != x);
			}
		}

        #endregion

        #region Protected Methods

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			
            base.Dispose( disposing );
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets the direction of the gradient for the rectangle shape.
        /// </summary>
		[System.ComponentModel.Category("Custom")]
		public LogViewer.Divider.GradientDirection Direction
		{
			get { return direction; }
            set
            {
                direction = value;
                Redraw();
            }
        }

        /// <summary>
        /// Get and sets value to automatically align itself according to parent container to Control.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public bool FillParent
        {
            get { return fillParent; }
            set
            {
                fillParent = value;
                Redraw();
            }
        }


        /// <summary>
        /// Get and sets value to make Line Shape with Gradient Brush
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public bool UseGradient
        {
            get { return useGradient; }
            set
            {
                useGradient = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or Sets Start Color for the gradient shape.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public Color GradientStartColor
        {
            get { return gradientStartColor; }
            set
            {
                gradientStartColor = value;
                Redraw();
            }
        }


        /// <summary>
        /// Gets or Sets the Ending color of the gradient shape.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public Color GradientEndColor
        {
            get { return gradientEndColor; }
            set
            {
                gradientEndColor = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or Sets the border color of the shape.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public Color LineColor
        {
            get
            {
                if (lineColor == Color.Transparent)
                {
                    // When the colour is Transparent, the first read stores the parent's current
                    // back colour, so later parent colour changes are not followed. Requires a
                    // parent.
                    lineColor = Parent.BackColor;

                    return Parent.BackColor;
                }
                else
                    return lineColor;
            }
            set
            {
                lineColor = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or Sets the thickness for drawing Shape.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
        public int Thickness
        {
            get { return thickness; }
            set
            {
                thickness = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or Sets Type of Shape.
        /// </summary>
        [System.ComponentModel.Category("Custom")]
		public LogViewer.Divider.LineMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;

                if (value == LineMode.Vertical)//if Lines Type is Vertical
                {
                    if (Height <= Thickness)
                    {
                        // A vertical line shorter than or equal to its thickness is reset, e.g.
                        // Thickness 3 and Height 2 become 3 wide by 50 tall.
                        Height = 50; Width = Thickness;
                    }
                }

                if (value == LineMode.Horizontal)//if Lines Type is Horizontal
                {
                    if (Width <= Thickness)
                    {
                        // Same reset for a horizontal line: 50 wide by Thickness high.
                        Width = 50; Height = Thickness;
                    }
                }
                if (value == LineMode.Border)//if Shape is Rectangle
                {
                    if (Width <= Thickness || Height <= Thickness)
                    {
                        // The rectangle needs room inside its border on both axes, else it becomes
                        // 50 by 50.
                        Height = 50; Width = 50;
                    }
                }

                Redraw();
            }
        }
        #endregion

        #region Protected Overrides
        /// <summary>
        /// Redraws the shape when the layout is initialized.
        /// </summary>
        protected override void InitLayout()
        {
            // Called when the control is added to a container, the first point where Parent is
            // set.
            Redraw();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Draws a shape according to the parent container.
        /// </summary>
        public void Redraw()
        {
            // No surface to draw on until parented. The constructor's call always returns here,
            // and InitLayout draws once the control is added to a container.
            if (Parent == null)
                return;

            //If no shape is selected, a default horizontal line is centered in the parent container.
            if (Mode == LineMode.None)
            {
                // Assigns fields, not properties, so no nested Redraw is triggered. A None mode
                // becomes Horizontal for good.
                mode = LineMode.Horizontal;//set default alignment to horizontal
                thickness = 1;//Set default
                // Centres horizontally, e.g. parent width 200 and width 96 give Left 52.
                Left = Parent.Width / 2 - Width / 2;//set center from left
                Top = Parent.Height / 2;//set middle from top
            }

            Graphics g = CreateGraphics();
            g.Clear(Parent.BackColor);//Clears the Client Rectange of the UserControl

            Pen p;//to store Shapes drawing Styles

            if (Mode == LineMode.Vertical || Mode == LineMode.Horizontal)//checks if shape is line
            {
                // The line runs along the control's edge and the pen is centred on it, so half its
                // width falls outside the client area. Doubling leaves Thickness pixels visible,
                // e.g. Thickness 2 gives a 4-pixel pen with 2 pixels inside.
                p = new Pen(LineColor, (float)(Thickness * 2));
                //draws Line Shape, with border width as input by user, to make its thickness equals to steps.
            }
            else
                p = new Pen(LineColor, (float)Thickness);
            //else if shape is rectangle set the pens width to border width

            Point LinesDrawPointStart = new Point(0, 0);//top/left starting point for drawing

            Point LinesDrawPointEnd;//Stored end position value
            if (Mode == LineMode.Horizontal)//Horizontal Line Case
            {
                if (FillParent) //Fix Lines to the parent Width
                {
                    Left = 0; Width = Parent.ClientRectangle.Width;
                }

                // Changing the size raises OnResize, which calls Redraw again. The nesting stops
                // once the size already matches.
                Height = Thickness;
                // A Thickness of 0 or less still leaves a 1-pixel-high control.
                if (Height < 1) { Height = 1; }//set the height to Pen Width


                LinesDrawPointEnd = new Point(Width, 0);

                if (UseGradient == false)
                {
                    g.DrawLine(p, LinesDrawPointStart, LinesDrawPointEnd);//Draw solid Line
                }
                else//Draw Gradient Shape
                {
                    Rectangle rect = new Rectangle(new Point(0, 0), new Size(ClientRectangle.Width, Height));

                    // This goes through the property setter, so a nested Redraw runs before this
                    // one continues.
                    if (GradientStartColor == Color.Transparent)
                        GradientStartColor = Parent.BackColor;

                    // Angle 0 runs the gradient left to right. Line modes ignore Direction.
                    System.Drawing.Drawing2D.LinearGradientBrush lgbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, GradientStartColor, GradientEndColor, 0.0f, false);
                    g.FillRectangle(lgbrush, 0, 0, Width, Thickness);//Fills the Rectangle with gardient
                }
            }


            // A plain if, so a horizontal line also passes through here. The else below applies
            // only to Vertical vs Border.
            if (Mode == LineMode.Vertical)//if shape is Vertical Line
            {
                if (FillParent)
                {
                    Top = 0; Height = Parent.Height;
                }

                Width = Thickness;
                if (Width < 1) { Width = 1; }

                LinesDrawPointEnd = new Point(0, Height);

                if (UseGradient == false)
                {
                    g.DrawLine(p, LinesDrawPointStart, LinesDrawPointEnd);//Draw solid Line
                }
                else//Draw Gradient Shape
                {
                    Rectangle rect = new Rectangle(new Point(0, 0), new Size(Width, Height));
                    if (GradientStartColor == Color.Transparent) { GradientStartColor = Parent.BackColor; }

                    // Angle 90 runs the gradient top to bottom.
                    System.Drawing.Drawing2D.LinearGradientBrush lgbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, GradientStartColor, GradientEndColor, 90.0f, false);
                    g.FillRectangle(lgbrush, 0, 0, Thickness, Height);//Fills the Rectangle with gardient
                }
            }
            else if (Mode == LineMode.Border)//if its rectangle
            {
                if (FillParent)//align with form
                {
                    Top = 0; Left = 0; Width = Parent.Width; Height = Parent.Height;
                }

                // The same bounds feed the gradient brush and, after the offset, the border.
                Rectangle rect = new Rectangle(new Point(0, 0), new Size(Width, Height));

                if (GradientStartColor == Color.Transparent)
                    GradientStartColor = Parent.BackColor;

                if (UseGradient)
                {
                    System.Drawing.Drawing2D.LinearGradientBrush lgbrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, GradientStartColor, GradientEndColor, Direction == GradientDirection.Horizontal ? 0.0f : 90.0f, false);
                    // The fill stops Thickness short of the right and bottom edges; the border
                    // drawn below covers the rest.
                    g.FillRectangle(lgbrush, 0, 0, Width - Thickness, Height - Thickness);//Fills the Rectangle with gardient
                }
                else
                {
                    SolidBrush sb = new SolidBrush(GradientStartColor);
                    g.FillRectangle(sb, 0, 0, Width - Thickness, Height - Thickness);//Fills the Rectangle with solid brush
                }

                //Corner of Rectangle Border claculation
                decimal oddInRect = decimal.Remainder(Thickness, 2);

                int tempVal = 0;
                if (oddInRect != decimal.Zero)
                {
                    if (Thickness != 1) { tempVal = 1; }
                }

                // Pulls the border inward by half the pen width. DrawRectangle covers width+1
                // pixels, hence the -1. Thickness 3, Width 50: offset 1, tempVal 1, width 47.
                // Thickness 4: offset 2, width 45. Thickness 1: offset 0, width 49.
                rect.Offset(Thickness / 2, Thickness / 2);
                rect.Height = rect.Height - Thickness + tempVal - 1;
                rect.Width = rect.Width - Thickness + tempVal - 1;

                // With Thickness 0 or less only the fill is drawn.
                if (Thickness > 0)
                {
                    g.DrawRectangle(p, rect);//Draws the Rectangle border
                }

            }
            //Dispose the Graphics object.
            g.Dispose();
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// This event Raises PaintEventHandler i.e. Painted
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Every paint goes through OnResize, so FillParent sizing and the CreateGraphics
            // drawing run on each paint before Painted is raised.
            OnResize(System.EventArgs.Empty); // used when alignment is on
            if (paintedHandler != null)
                paintedHandler(this, e);
        }
        /// <summary>
        /// Occurs when the user control is resized to handle redrawing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            Redraw();
            base.OnResize(e);
        }
        #endregion

        #region InitializeComponent

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.Name = StringTable.ReadString(83844);
			this.Size = new System.Drawing.Size(96, 32);
        }
        #endregion
    }
}
