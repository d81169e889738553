#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LogViewer
{
    ///<summary>
    ///Provides custom control for displaying a progress bar for displaying a percentage...
    ///</summary>
    public class PercentBar : UserControl
    {
        private int percent;
        private System.ComponentModel.IContainer components;
        private string caption = "";

        ///<summary>
        ///Constructor for "PercentBar" type object...
        ///</summary>
        public PercentBar()
        {
            InitializeComponent();
        }

        ///<summary>
        ///Overridden method for painting the control in response to a paint event...
        ///</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The bounds cover the full control size from its own origin.
            Rectangle bounds = new Rectangle(0, 0, Size.Width, Size.Height);
            // The percent becomes a fraction, for example 45 gives 0.45. Values below 0 or above
            // 100 are passed through as they are, so 150 gives 1.5.
            MeterRenderer.DrawProgressBar(e.Graphics, bounds, this.caption, (double)this.percent / 100D);
            base.OnPaint(e);
        }
        
        ///<summary>
        ///Gets or sets the percent complete shown by the bar...
        ///</summary>
        public int Percent {
            get { return percent;  }
            set {
                // Repaints only when the value actually changes.
                if (this.percent != value)
                {
                    this.percent = value;
                    this.Invalidate();
                }
            }
        }

        ///<summary>
        ///Gets or sets the string to draw...
        ///</summary>
        public string Caption {
            get { return this.caption; }
            set
            {
                // The static Equals also accepts null, so null and the empty string count as
                // different. A null caption is stored and passed to the renderer.
                if (!string.Equals(this.caption, value))
                {
                    this.caption = value;
                    this.Invalidate();
                }
            }
        }

        #region Component Designer generated code
        ///<summary> 
        ///Clean up any resources being used...
        ///</summary>
        ///<param name="disposing">True to dispose unmanaged resources, otherwise false...</param>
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

        ///<summary>
        ///Initialize the control's user interface...
        ///</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringTable.ReadString(73482);
            this.Size = new System.Drawing.Size(255, 20);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
