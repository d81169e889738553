/*
 * Hosts an arbitrary control in its own top-level window: the two-argument constructor sizes the
 * form to the control, docks the control to fill it and sets a scroll minimum, and ShowControl
 * builds and shows such a window without blocking the caller.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
    public class ControlHostForm : Form
    {
        private Control ctlCard;
        private System.ComponentModel.IContainer components = null;
 
        public ControlHostForm()
        {
            InitializeComponent();
        }

        public ControlHostForm(Control c, string Caption)
        {
            InitializeComponent();
            this.Text = Caption;
            // This sets the outer window size, borders and caption included, so the client area
            // ends up a little smaller than the control.
            this.Size = new Size(c.Size.Width, c.Size.Height);
            ctlCard = c;
            ctlCard.Dock = DockStyle.Fill;
            
            // Taking the control's MinimumSize as the scroll minimum makes scroll bars appear when
            // the user shrinks the window below it, instead of squeezing the docked control
            // further.
            this.AutoScrollMinSize = ctlCard.MinimumSize;
            this.Controls.Add(ctlCard);
        }

        public static void ShowControl(Control c, string Caption)
        {
            ControlHostForm form = new ControlHostForm(c, Caption);
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlHostForm));
            this.SuspendLayout();
            // 
            // ControlHostForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(392, 266);
            this.Icon = (Icon)resources.GetObject(StringTable.ReadString(1451));
            this.Name = StringTable.ReadString(21168);
            this.Text = StringTable.ReadString(21168);
            this.ResumeLayout(false);
        }
    }



}
