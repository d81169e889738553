/*
 * Shows a single status line made of a text label with a BusyIndicator spinner docked to its left.
 * ShowStatus sets the text, the text colour and the spinner state in one call. It can be called
 * from any thread, because it moves itself onto the control's UI thread with Invoke. The Text and
 * WaitActive properties change the child controls directly. Every writer sets the spinner's Active
 * and Visible flags together, so the spinner animates only while it is shown.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LogViewer
{
    ///<summary>
    ///Provides custom control for displaying a simple status line...
    ///</summary>
    public class StatusLabel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label statusLabel;
        private BusyIndicator busyIndicator;

        ///<summary>
        ///Constructor for "StatusLabel" type object...
        ///</summary>
        public StatusLabel()
        {
            InitializeComponent();
        }

        ///<summary>
        ///Sets the status text, text color and spinner state...
        ///</summary>
        public void ShowStatus(string status, Color foreColor, bool waitActive)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the same call has run on the UI thread, and the return then
                // prevents a second update on the calling thread.
                this.Invoke(new SetStatusDelegate(ShowStatus), new object[] { status, foreColor, waitActive });
                return;
            }

            statusLabel.Text = status;
            statusLabel.ForeColor = foreColor;
            // Skips the spinner assignments when Active already matches the request, and Visible
            // follows Active so that a stopped spinner is hidden.
            if (busyIndicator.Active != waitActive)
            {
                busyIndicator.Active = waitActive;
                busyIndicator.Visible = waitActive;
            }
        }
        /// <summary>
        /// Has the same signature as ShowStatus, so it can be the Invoke target.
        /// </summary>
        private delegate void SetStatusDelegate(string strStatus, Color foreColor, bool bWaitActive);

        ///<summary>
        ///Gets or sets the status text...
        ///</summary>
        public override string Text
        {
            get
            {
                return statusLabel.Text;
            }
            // Unlike ShowStatus, this setter does no marshaling, so it must be called on the UI
            // thread.
            set
            {
                statusLabel.Text = value;
            }
        }

        ///<summary>
        ///Gets or sets whether the spinner is shown or not...
        ///</summary>
        public bool WaitActive
        {
            get
            {
                // Reports Visible rather than Active, which is valid only because both are always
                // written together.
                return busyIndicator.Visible;
            }
            set
            {
                busyIndicator.Active = value;
                busyIndicator.Visible = value;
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
            this.statusLabel = new System.Windows.Forms.Label();
            this.busyIndicator = new BusyIndicator();
            this.SuspendLayout();
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLabel.Location = new System.Drawing.Point(20, 0);
            this.statusLabel.Name = StringTable.ReadString(50963);
            this.statusLabel.Size = new System.Drawing.Size(238, 21);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.busyIndicator.Active = false;
            this.busyIndicator.SpokeColor = System.Drawing.Color.DimGray;
            this.busyIndicator.Dock = System.Windows.Forms.DockStyle.Left;
            this.busyIndicator.InnerCircleRadius = 5;
            this.busyIndicator.Location = new System.Drawing.Point(0, 0);
            this.busyIndicator.Name = StringTable.ReadString(73412);
            this.busyIndicator.NumberSpoke = 10;
            this.busyIndicator.OuterCircleRadius = 9;
            this.busyIndicator.RotationSpeed = 60;
            this.busyIndicator.Size = new System.Drawing.Size(20, 21);
            this.busyIndicator.SpokeThickness = 2;
            this.busyIndicator.TabIndex = 2;
            this.busyIndicator.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.busyIndicator);
            this.Name = StringTable.ReadString(73439);
            this.Size = new System.Drawing.Size(258, 21);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
