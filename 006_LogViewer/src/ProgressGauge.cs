using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer {
    public partial class ProgressGauge : Control {
        /// <summary>
        /// Stores the value between 0 and 1 to display
        /// </summary>
        private double progress;

        #region Constructor

        /// <summary>
        /// Class initializer
        /// </summary>
        public ProgressGauge() {
            InitializeComponent();
            // Together with the empty OnPaintBackground, each frame comes from OnPaint alone, with
            // no separate erase to flicker.
            DoubleBuffered = true;
        }

        #endregion

        #region Properties

        public override string Text {
            get { return base.Text; }
            set {
                base.Text = value;
                // OnPaint draws the text, so changing it must repaint.
                Invalidate();
            }
        }

        /// <summary>
        /// Gets and sets the percentage to display
        /// </summary>
        public double Progress {
            get { return progress; }
            set {
                // Not clamped; values outside 0 to 1 reach the renderer unchanged.
                progress = value;
                Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Overridden to draw the progress bar on the canvas
        /// </summary>
        protected override void OnPaint( PaintEventArgs pe ) {
            MeterRenderer.DrawProgressBar( pe.Graphics, ClientRectangle, Text, progress );
        }

        /// <summary>
        /// Triggers an invalidate event
        /// </summary>
        protected override void OnResize( EventArgs e ) {
            // A plain Control does not repaint on resize by default.
            Invalidate();
            base.OnResize( e );
        }

        /// <summary>
        /// Overridden to prevent background paint
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs pevent ) { }
    }
}
