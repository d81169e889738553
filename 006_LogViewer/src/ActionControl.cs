/*
 * Shows one action as a row with its name, notes, command buttons and live status, and lets the
 * user invoke the action through the owning panel's Context. The form-and-action constructor fills
 * the labels, picks which buttons are visible from the signal method, and subscribes to the
 * Context's entity-state events. Each click starts an async request with ResultCallback, shows a
 * progress message, and awaits the request, reporting any exception in a message box.
 * ResultCallback and matching state events both write to the status area, so the latest of them
 * wins.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Linq;
using IXLAVO.SkyCommand.DTO;

namespace LogViewer {
public class ActionControl : System.Windows.Forms.UserControl {
    private ControlActionsPanel m_form;
    private bool m_haveFocus;
    private ActionDTO m_action;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label LabelName;
    private System.Windows.Forms.Label LabelNotes;
    private System.Windows.Forms.Button ButtonOnOff;
    private System.Windows.Forms.Button ButtonOffOnly;
    private System.Windows.Forms.Button ButtonOnOnly;
    private StatusLabel ucActionOutputProgress;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label LabelStatusDesc;
    private System.Windows.Forms.Label LabelStatus;
    private System.Windows.Forms.Button ButtonOn;

    public ActionControl() {
        InitializeComponent();
        // Runs after InitializeComponent so every designer-created child is hooked; controls added
        // later get no MouseDown handler.
        RecurseAddMouseDown(Controls);
    }

    public ActionControl(ControlActionsPanel form, ActionDTO action) : this() {
        m_form = form;
        m_action = action;
        LabelName.Text = action.Name;
        LabelNotes.Text = action.Notes;
        ButtonOnOff.Text = m_action.ButtonOnText ?? Strings.LabelTurnOn;
        ButtonOffOnly.Text = m_action.ButtonOffText ?? Strings.LabelTurnOff;
        ButtonOnOnly.Text = m_action.ButtonOnText ?? Strings.LabelTurnOn;
        ButtonOn.Text = action.ButtonOnText ?? Strings.LabelTurnOn;

        // ButtonOnOff, ButtonOnOnly and ButtonOn all sit at the same spot in panel1, so exactly
        // one of them may be visible or they would overlap; ButtonOffOnly has its own slot.
        switch (m_action.SignalMethod)
        {
            case ActionDTO.SignalMethods.Pulse:  // privacy mode
                ButtonOnOff.Visible = false;
                ButtonOffOnly.Visible = false;
                ButtonOn.Visible = false;
                ButtonOnOnly.Visible = true;
                break;
            case ActionDTO.SignalMethods.Toggle:
                ButtonOnOff.Visible = ButtonOffOnly.Visible = ButtonOnOnly.Visible = false;
                ButtonOn.Visible = true;
                break;
            default:
                ButtonOnOff.Visible = true;  // pulse or constant, or no specific method defined
                ButtonOffOnly.Visible = true;
                ButtonOn.Visible = false;
                ButtonOnOnly.Visible = false;
                break;
        }

        ButtonOnOff.Enabled = action.EnableOnButton;
        ButtonOffOnly.Enabled = action.EnableOffButton;
        ButtonOnOnly.Enabled = action.EnableOnButton;
        ButtonOn.Enabled = action.EnableOnButton;

        // Events from the shared Context arrive for every entity, which is why the handler filters
        // them.
        m_form.Context.EntityStateChanged += form_ActionStatusChanged;
    }

    void form_ActionStatusChanged(object sender, EntityStateEventArgs e)
    {        
        // Only events whose entity type and index both match this action's invoked entity change
        // this row; all others are ignored.
        if (e.ActionOutputStatus.EntityType == m_action.InvokedEntityType
             && e.ActionOutputStatus.IndexNo == m_action.InvokedEntityIndex)
        {
            LabelStatus.Text = ActionDTO.EntityStateToUserText(e.ActionOutputStatus.State, m_action);
            UpdateForProductScope();
        }
    }

    /// <summary>
    /// Clicks land on the child labels and buttons rather than the UserControl, so each child at
    /// every depth gets the handler; children are hooked before their parent.
    /// </summary>
    void RecurseAddMouseDown(System.Windows.Forms.Control.ControlCollection controls)
    {
        foreach (Control c in controls)
        {
            RecurseAddMouseDown(c.Controls);
            c.MouseDown += Control_OnMouseDown;
        }
    }

    void Control_OnMouseDown(object sender, MouseEventArgs e)
    {
        // m_haveFocus is maintained by OnEnter and OnLeave, so Focus is only requested when the
        // row is not already active.
        if (!m_haveFocus)
            Focus();
    }

    protected override void OnEnter(EventArgs e)
    {
        m_haveFocus = true;
        BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        base.OnEnter(e);
    }

    protected override void OnLeave(EventArgs e)
    {
        m_haveFocus = false;
        BackColor = Color.Transparent;
        base.OnLeave(e);
    }

    public void ClearStatus()
    {
        SetStatus("", SystemColors.ControlText, false);
    }

    public void SetStatus(string status, System.Drawing.Color foreColor, bool isTimed)
    {
        ucActionOutputProgress.ShowStatus(status, foreColor, isTimed);
    }

    async void ButtonOnOff_Click(object sender, EventArgs e)
    {
        try
        {
            // The request is started first, the progress text is shown while it runs, and the
            // await comes last so that faults from the task reach the catch.
            var request = m_form.Context.InvokeActionAsync(m_action, true, ResultCallback);
            ucActionOutputProgress.ShowStatus(Strings.LabelTurning + m_action.StateOnText, SystemColors.WindowText, true);
            await request;
        }
        catch (Exception x)
        {
            EatException(x);
        }
    }

    async void ButtonOn_Click(object sender, EventArgs e)
    {
        try
        {
            var request = m_form.Context.InvokeOutputActionAsync(m_action, ResultCallback);
            ucActionOutputProgress.ShowStatus(Strings.LabelToggling, SystemColors.WindowText, true);
            await request;
        }
        catch (Exception x)
        {
            EatException(x);
        }
    }    

    async void ButtonOffOnly_Click(object sender, EventArgs e)
    {
        try
        {
            var request = m_form.Context.InvokeActionAsync(m_action, false, ResultCallback);
            ucActionOutputProgress.ShowStatus(Strings.LabelTurning + m_action.StateOffText, SystemColors.WindowText, true);
            await request;
        }
        catch (Exception x)
        {
            EatException(x);
        }
     }

    async void ButtonOnOnly_Click(object sender, EventArgs e)
    {
        try
        {
            var request = m_form.Context.InvokeActionOnAsync(m_action, ResultCallback);
            // PulseTimeMS is divided with integer arithmetic, so 2500 ms shows as 2 seconds and
            // anything under 1000 ms shows as 0.
            SetStatus($"{Strings.LabelOnFor} {m_action.InvokedEntityIndex} {m_action.PulseTimeMS/1000} {Strings.LabelSecs}", SystemColors.WindowText, true);
            await request;
        }
        catch (Exception x)
        {
            EatException(x);
        }
    }

    /// <summary>
    /// The failure is shown to the user and not rethrown, which keeps an exception from escaping
    /// the async void click handlers.
    /// </summary>
    void EatException(Exception x)
    {
        MessageBox.Show(Strings.LblRequestFailed + x.Message, Strings.LabelError, 
            MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    void UpdateForProductScope()
    {
        var prodScope = m_form.Context.GetActionStateDescription(m_action);
        // A trailing "*" on the description marks the action as outside the product scope; for
        // example "Armed*" shows the not-in-scope text in red instead of the description.
        if (prodScope.EndsWith("*"))
        {
            SetStatus(Strings.LabelNotInScope, Color.Red, false);
        }
        else
        {
            SetStatus(prodScope, SystemColors.WindowText, false);
        }        
    }

    void ResultCallback(string err, bool ok, bool succeeded, bool inProgress)
    {
        // An in-progress notice only clears the status; when ok is false nothing is displayed.
        if (inProgress)
        {
            ClearStatus();
            return;
        }

        if (ok)
        {
            // For device outputs on a SkyTunnelDevice product, a not-in-scope message is replaced
            // with the not-applicable text before it is shown.
            if (err.Contains(Strings.LabelNotInScope))
            {
                if (m_action.InvokedEntityType == ActionDTO.InvokedEntityTypes.DeviceOutput)
                {
                    if (m_form.ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.SkyTunnelDevice)
                        err = Strings.LabelNotApplicable;
                }
            }

            // The text is black when the request succeeded and red otherwise, and it is not timed.
            SetStatus(err, succeeded ? SystemColors.WindowText : Color.Red, false);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a fixed 656 by 60 row whose status labels and button panel are anchored to
    /// the right edge.
    /// </summary>
    private void InitializeComponent() {
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelNotes = new System.Windows.Forms.Label();
            this.ButtonOffOnly = new System.Windows.Forms.Button();
            this.ButtonOnOff = new System.Windows.Forms.Button();
            this.ButtonOnOnly = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonOn = new System.Windows.Forms.Button();
            this.LabelStatusDesc = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.ucActionOutputProgress = new StatusLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            this.LabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelName.Location = new System.Drawing.Point(3, 3);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(256, 16);
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "label1";
            // 
            // LabelNotes
            // 
            this.LabelNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelNotes.AutoEllipsis = true;
            this.LabelNotes.Location = new System.Drawing.Point(3, 19);
            this.LabelNotes.Name = "LabelNotes";
            this.LabelNotes.Size = new System.Drawing.Size(256, 41);
            this.LabelNotes.TabIndex = 1;
            this.LabelNotes.Text = "label2";
            // 
            // ButtonOffOnly
            // 
            this.ButtonOffOnly.Image = IconResources.jabber_offline;
            this.ButtonOffOnly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOffOnly.Location = new System.Drawing.Point(102, 3);
            this.ButtonOffOnly.Name = "ButtonOffOnly";
            this.ButtonOffOnly.Size = new System.Drawing.Size(93, 23);
            this.ButtonOffOnly.TabIndex = 3;
            this.ButtonOffOnly.Text = "Off";
            this.ButtonOffOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonOffOnly.UseVisualStyleBackColor = true;
            this.ButtonOffOnly.Click += ButtonOffOnly_Click;
            // 
            // ButtonOnOff
            // 
            this.ButtonOnOff.Image = IconResources.jabber_online;
            this.ButtonOnOff.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOnOff.Location = new System.Drawing.Point(3, 3);
            this.ButtonOnOff.Name = "ButtonOnOff";
            this.ButtonOnOff.Size = new System.Drawing.Size(93, 23);
            this.ButtonOnOff.TabIndex = 2;
            this.ButtonOnOff.Text = "On";
            this.ButtonOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonOnOff.UseVisualStyleBackColor = true;
            this.ButtonOnOff.Click += ButtonOnOff_Click;
            // 
            // ButtonOnOnly
            // 
            this.ButtonOnOnly.Image = IconResources.recur;
            this.ButtonOnOnly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOnOnly.Location = new System.Drawing.Point(3, 3);
            this.ButtonOnOnly.Name = "ButtonOnOnly";
            this.ButtonOnOnly.Size = new System.Drawing.Size(93, 23);
            this.ButtonOnOnly.TabIndex = 4;
            this.ButtonOnOnly.Text = "Privacy";
            this.ButtonOnOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonOnOnly.UseVisualStyleBackColor = true;
            this.ButtonOnOnly.Click += ButtonOnOnly_Click;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.ButtonOnOff);
            this.panel1.Controls.Add(this.ButtonOn);
            this.panel1.Controls.Add(this.ButtonOffOnly);
            this.panel1.Controls.Add(this.ButtonOnOnly);
            this.panel1.Location = new System.Drawing.Point(265, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(199, 60);
            this.panel1.TabIndex = 19;
            // 
            // ButtonOn
            // 
            this.ButtonOn.Image = IconResources.reload_page;
            this.ButtonOn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOn.Location = new System.Drawing.Point(3, 3);
            this.ButtonOn.Name = "ButtonOn";
            this.ButtonOn.Size = new System.Drawing.Size(93, 23);
            this.ButtonOn.TabIndex = 3;
            this.ButtonOn.Text = "On";
            this.ButtonOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonOn.UseVisualStyleBackColor = true;
            this.ButtonOn.Click += ButtonOn_Click;
            // 
            // LabelStatusDesc
            // 
            this.LabelStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelStatusDesc.AutoSize = true;
            this.LabelStatusDesc.Location = new System.Drawing.Point(470, 37);
            this.LabelStatusDesc.Name = "LabelStatusDesc";
            this.LabelStatusDesc.Size = new System.Drawing.Size(43, 13);
            this.LabelStatusDesc.TabIndex = 20;
            this.LabelStatusDesc.Text = "status";
            // 
            // LabelStatus
            // 
            this.LabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelStatus.Location = new System.Drawing.Point(505, 37);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(148, 13);
            this.LabelStatus.TabIndex = 21;
            this.LabelStatus.Text = "---";
            // 
            // ucActionOutputProgress
            // 
            this.ucActionOutputProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucActionOutputProgress.Location = new System.Drawing.Point(473, 3);
            this.ucActionOutputProgress.Name = "ucActionOutputProgress";
            this.ucActionOutputProgress.WaitActive = false;
            this.ucActionOutputProgress.Size = new System.Drawing.Size(180, 26);
            this.ucActionOutputProgress.TabIndex = 17;
            // 
            // ActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.LabelStatusDesc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucActionOutputProgress);
            this.Controls.Add(this.LabelNotes);
            this.Controls.Add(this.LabelName);
            this.Name = "ActionOutput";
            this.Size = new System.Drawing.Size(656, 60);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
}
}
