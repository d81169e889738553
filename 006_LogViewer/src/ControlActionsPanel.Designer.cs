using System.ComponentModel;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace LogViewer
{
    partial class ControlActionsPanel
    {
        #region Private Fields
        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel1;

        #endregion Private Fields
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = StringTable.ReadString(51369);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(657, 352);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            // 
            // ControlActionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = StringTable.ReadString(51410);
            this.Size = new System.Drawing.Size(657, 352);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
