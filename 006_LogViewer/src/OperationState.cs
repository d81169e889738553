/*
 * Defines event arguments that wrap a list of summaries, and a progress dialog that drives an
 * asynchronous operation. The dialog subscribes to the operation's Progress event in its
 * constructor and starts the operation when first shown. It marshals each progress report onto the
 * UI thread to update the bar, text and state icon. It closes itself on success or when the user
 * presses the button, and releases the remote operation object while closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IR.RPC;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;

namespace LogViewer
{
    public class StuSummaryEventArgs:EventArgs
    {
        private List<STUSummary> _stuSummaries;

        public StuSummaryEventArgs(List<STUSummary>  stuSummaries )
        {
            this._stuSummaries = stuSummaries;
        }

        /// <summary>
        /// True only for two or more entries; a null list counts as not multiple.
        /// </summary>
        public bool HasMultiple 
        {
            get { return (_stuSummaries != null && _stuSummaries.Count > 1); }
 
        }
        public bool IsEmpty
        {
            get { return (_stuSummaries == null || _stuSummaries.Count == 0); }

        }

        /// <summary>
        /// Returns null rather than throwing when the list is null or empty, and FirstStu relies on
        /// that.
        /// </summary>
        public STUSummary First
        {
            get
            {
                if (IsEmpty)
                    return null;

                return _stuSummaries[0];
            }
        }

        public List<STUSummary> Summaries
        {
            get
            {
                return _stuSummaries;
            }
        }

        public MIPCommon.Domain.STUSlim FirstStu
        {
            get
            {
                if(First == null)
                    return null;
                return First.DBStu;
            }
        }

        /// <summary>
        /// Null entries are skipped, so three summaries with one null yield a list of two.
        /// </summary>
        public List<MIPCommon.Domain.STUSlim> AllStus
        {
            get
            {
                List<MIPCommon.Domain.STUSlim> dbstus = new List<MIPCommon.Domain.STUSlim>(_stuSummaries.Count);
                for (int i = 0; i < _stuSummaries.Count; i++)
                    if(_stuSummaries[i]!=null)
                        dbstus.Add(_stuSummaries[i].DBStu);

                return dbstus;
            }
        }
    }
    public class ProgressDialog : Form
    {
        /// <summary>
        /// Null when the dialog was built with only a caption, and again after OnClosing releases
        /// it, which makes the click handler just close the window.
        /// </summary>
        private IAsyncSTUOperation asyncSTUOp;
        private bool workDone;
        private System.ComponentModel.IContainer components = null;
        private ProgressBar pbProgress;
        private Label lblText;
        private Button btnAbort;
        private BusyIndicator busyIndicator;
        private Label imgState;

        public ProgressDialog(IAsyncSTUOperation asyncSTUOp, string Caption) :this()
        {
            this.Text = Caption;
            this.asyncSTUOp = asyncSTUOp;
            this.asyncSTUOp.Progress += new EventHandler<AsyncSTUOperationEventArgs>(OnOperationProgress);
        }
        protected ProgressDialog()
        {
            InitializeComponent();
        }

        public ProgressDialog(string Caption) :this()
        {
            this.Text = Caption;
        }

        /// <summary>
        /// Runs on the Shown event, so the operation starts only once the window exists, and after
        /// the constructor has subscribed to Progress.
        /// </summary>
        void shown(object sender, EventArgs e)
        {
            if (asyncSTUOp != null)
            {
                try
                {
                    // Paints the dialog before Start is called, so it is visible even if Start
                    // takes time.
                    this.Refresh();
                    asyncSTUOp.Start();
                }
                catch (Exception ex)
                {
                    // Walks down to the innermost exception so the label shows the root cause, not
                    // a wrapper message.
                    while (ex.InnerException != null)
                        ex = ex.InnerException;
                    lblText.Text = string.Format("{0} Failed.\r\nError:{1}", this.Text, ex.Message);
                    SetEventSate(ProgressEventState.CompletedFail);
                }
            }
        }

        /// <summary>
        /// Swaps the spinning busy indicator for the state image; both sit at the same spot, so
        /// only one is visible at a time.
        /// </summary>
        private bool WorkDone
        {
            get { return workDone; }
            set
            { 
                workDone = value;
                busyIndicator.Active = !workDone;
                busyIndicator.Visible = !workDone;
                imgState.Visible = workDone;
               
            }
        }

        private void SetEventSate(ProgressEventState state)
        {
            // Any state other than the enum's default counts as finished.
            WorkDone = state != default(ProgressEventState);
            if (state == ProgressEventState.CompletedSuccess)
            {
                imgState.Image = IconResources.ok1;
            }
            else if (state == ProgressEventState.CompletedWarning)
            {
                imgState.Image = IconResources.messagebox_warning;
                lblText.ForeColor = Color.Orange;
                btnAbort.Text = "Done";
            }
            else if (state == ProgressEventState.CompletedFail)
            {
                imgState.Image = IconResources.stop2;
                lblText.ForeColor = Color.Red;
                btnAbort.Text = "Done";
            }
        }

        //Event fires on client side thread
        private void OnOperationProgress(object sender, AsyncSTUOperationEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-posts the call asynchronously onto the UI thread and returns, so no control
                // is touched from the operation's thread.
                BeginInvoke(new EventHandler<AsyncSTUOperationEventArgs>(OnOperationProgress), new object[] { sender, e });
                return;
            }
            //This Method MUST BE RUNNING ON THE CLIENT SIDE AS IT FIRES UI EVENTS!!
            UpdateProgress(e);

        }

        public void UpdateProgress(AsyncOperationEventArgs e)
        {
            //Update Progress Bar
            pbProgress.Maximum = e.TotalItems;
            // Maximum is assigned first so a Value within the new total is accepted, for example a
            // total of 10 and a current item of 7.
            pbProgress.Value = e.CurrentItem;

            //Update Text
            lblText.Text = e.StatusText;

            // Close runs before SetEventSate below, so the success icon is still applied to the
            // closing form.
            if ((int)e.OperationState == (int)ProgressEventState.CompletedSuccess)
            {
                DialogResult = DialogResult.OK;
                Close();
            }

            SetEventSate(e.OperationState);
            
        }

        //Abort Process
        private void AbortClick(object sender, EventArgs e)
        {
            // When nothing is running, Cancel is reported; otherwise the operation is told to
            // abort before the window closes.
            if (WorkDone || asyncSTUOp == null)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                asyncSTUOp.Abort();
                Close();
            }
        }

        //Release the remoting
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (asyncSTUOp != null)
            {
                // Nulling the field afterwards stops later clicks from using the released object.
                Util.ReleaseRemoteObject(asyncSTUOp);
                asyncSTUOp = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The busy indicator and state image share a location and size, and WorkDone decides which
        /// one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbProgress = new ProgressBar();
            this.lblText = new Label();
            this.btnAbort = new Button();
            this.imgState = new Label();
            this.busyIndicator = new BusyIndicator();
            this.SuspendLayout();
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbProgress.Location = new Point(50, 10);
            this.pbProgress.Name = StringTable.ReadString(21007);
            this.pbProgress.Size = new Size(425, 20);
            this.pbProgress.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblText.AutoEllipsis = true;
            this.lblText.Location = new Point(12, 37);
            this.lblText.Name = StringTable.ReadString(21034);
            this.lblText.Size = new Size(460, 33);
            this.lblText.TabIndex = 1;
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = AnchorStyles.Bottom;
            this.btnAbort.Location = new Point(207, 72);
            this.btnAbort.Name = StringTable.ReadString(15950);
            this.btnAbort.Size = new Size(75, 23);
            this.btnAbort.TabIndex = 2;
            this.btnAbort.Text = "Done";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new EventHandler(this.AbortClick);
            // 
            // imgState
            // 
            this.imgState.Image = IconResources.stop2;
            this.imgState.Location = new Point(8, 4);
            this.imgState.Name = StringTable.ReadString(21065);
            this.imgState.Size = new Size(32, 32);
            this.imgState.TabIndex = 4;
            // 
            // busyIndicator
            // 
            this.busyIndicator.Active = true;
            this.busyIndicator.Color = Color.DarkGray;
            this.busyIndicator.InnerCircleRadius = 6;
            this.busyIndicator.Location = new Point(8, 4);
            this.busyIndicator.Name = StringTable.ReadString(21098);
            this.busyIndicator.NumberSpoke = 10;
            this.busyIndicator.OuterCircleRadius = 10;
            this.busyIndicator.RotationSpeed = 50;
            this.busyIndicator.Size = new Size(32, 32);
            this.busyIndicator.SpokeThickness = 2;
            this.busyIndicator.TabIndex = 3;
            this.busyIndicator.Text = StringTable.ReadString(21098);
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(487, 100);
            this.Controls.Add(this.busyIndicator);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.imgState);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.ReadString(21133);
            this.Text = StringTable.ReadString(21133);
            this.FormClosing += new FormClosingEventHandler(this.OnClosing);
            this.Shown += new EventHandler(this.shown);
            this.ResumeLayout(false);
        }
    }
}
