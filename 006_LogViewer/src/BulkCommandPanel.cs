using System;
using System.Windows.Forms;
using IR.RPC;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast;

namespace LogViewer
{
  /// <summary>
  /// User control to display the response to bulk command request.
  /// </summary>
  public class BulkCommandPanel : UserControl
  {
    #region Private Fields

    /// <summary>
    /// Interface to server object which will execute the bulk command.
    /// </summary>
    private IBulkCommand _bulkCommand;

    /// <summary>
    /// Component Designer container
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Output window to display the command response on screen.
    /// </summary>
    private ConsolePanel _pingCmdElement;

    /// <summary>
    /// Status bar which has Status label control.
    /// </summary>
    private StatusStrip _statusStrip;

    /// <summary>
    /// Status bar Label.
    /// </summary>
    private ToolStripStatusLabel _statusLabel;

    /// <summary>
    /// Combobox that selects the router path of the IP Fast message.
    /// </summary>
    private ToolStripComboBox _pingOption;

    /// <summary>
    /// Path of the packet to and from the STU.
    /// </summary>
    private IPFastMessage.Path _path = IPFastMessage.Path.AllPaths;

    #endregion Private Fields

    #region Constructors

    /// <summary>
    /// Constructor to initialize UI control.
    /// </summary>
    public BulkCommandPanel()
    {
      // Initialize UI objects
      InitializeComponent();

      // Disable -t method of ping as we dont want to ping STU indefinetely using UI method
      _pingCmdElement.Asynchronous = false;
      // InitializeComponent sets Asynchronous to true, so the override to false above must stay
      // after that call. Typed commands reach OnMessageReceived, and Escape reaches
      // OnEscapePressed.
      _pingCmdElement.MessageReceived += OnMessageReceived;
      _pingCmdElement.EscapePressed += OnEscapePressed;

      // Select the first IP Fast route
      _pingOption.SelectedIndex = 0;
    }
    #endregion Constructors

    /// <summary>
    /// Constructor to initialize UI control.
    /// </summary>
    /// <param name="stuId">Guid of STU</param>
    public BulkCommandPanel(Guid stuId)
      : this()
    {
      // Initialize server object interface to work with DTO type of this STU
      BindToStu(stuId);
    }

    #region Public Methods

    /// <summary>
    /// If user is not admin then remove the restricted option from the combobox.
    /// </summary>
    public void RemoveItemForNonAdmins()
    {
      // Any failure while reading the session user is logged, and the item stays in the list.
      try
      {
        if (!ProcessorSession.Instance.SessionUser.IsAdmin)
        {
          // Items are removed by equality with their text, so this string must match the item
          // added in InitializeComponent exactly, spaces included. If no item matches, nothing is
          // removed.
          _pingOption.Items.Remove("IP Fast< Sniffer >");
        }
      }
      catch (Exception e)
      {
        IR.Logging.Log.WriteException(
          IR.Logging.LogLevel.Error, e, "Failed to remove IP Fast Bulk command item. Error: {0}", e.Message);
      }
    }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Register for form closing event of parent form on creating the usercontrol.
    /// </summary>
    protected override void OnCreateControl()
    {
      // OnCreateControl runs once, when the control is first created.
      base.OnCreateControl();
      if (ParentForm != null)
      {
        // If the control is not on a form yet, no closing handler is attached and
        // OnParentFormClosing never runs.
        ParentForm.FormClosing += OnParentFormClosing;
      }
    }

    #endregion Protected Methods

    #region Private Methods

    /// <summary>
    /// Initialize server object interface to work with DTO types of this STU.
    /// </summary>
    public void BindToStu(Guid stuId)
    {
      // Instantiate object on the server
      _bulkCommand = ProcessorSession.Instance.StateManager.CreateBulkCommand();

      // And set the destination for the STU
      _bulkCommand.DestinationSTUs = new System.Collections.Generic.List<Guid> { stuId };

      // Register for status events
      _bulkCommand.CommandStatus += OnCommandStatus;
    }

    /// <summary>
    /// Binds the panel to several STUs at once. The host form keeps DestinationSTUs of the command
    /// returned in step with its list and takes the per-STU statuses from it.
    /// </summary>
    public IBulkCommand BindToStus(System.Collections.Generic.List<Guid> stuIds)
    {
      _bulkCommand = ProcessorSession.Instance.StateManager.CreateBulkCommand();
      _bulkCommand.DestinationSTUs = stuIds;
      _bulkCommand.CommandStatus += OnCommandStatus;
      return _bulkCommand;
    }

    #region UI Event handlers

    /// <summary>
    /// Send the entered command to the STU.
    /// </summary>
    private void OnMessageReceived(object sender, MessageEventArgs2 e)
    {
      try
      {
        // Nothing to send
        if (e.Message.Length == 0)
        {
          // Nothing is sent, so no status event will come back to clear the busy state.
          _pingCmdElement.ClearBusy();
          return;
        }

        // The reply arrives later through OnCommandStatus. If BindToStu was never called,
        // _bulkCommand is null and the exception is handled by the catch below.
        _bulkCommand.Start(e.Message, _path);
      }
      catch (Exception ex)
      {
        // Find the innermost exception
        while (ex.InnerException != null) ex = ex.InnerException;

        // Display error message
        _pingCmdElement.AppendLine(string.Format("ERROR: {0}\nStack Trace: {1}", ex.Message, ex.StackTrace), System.Drawing.Color.Red);
        // Clear the busy state here as well, so the console does not stay busy after the error.
        _pingCmdElement.ClearBusy();
      }
    }

    /// <summary>
    /// Abort the command when Escape is pressed.
    /// </summary>
    private void OnEscapePressed(object sender, EventArgs e)
    {
      // The busy state is cleared right away, without waiting for a Cancelled status.
      if (_bulkCommand != null)
        _bulkCommand.Abort();
      _pingCmdElement.ClearBusy();
    }

    #endregion UI Event handlers

    /// <summary>
    /// Executing command's response from the server.
    /// </summary>
    private void OnCommandStatus(object sender, BulkCommandStatusArgs e)
    {
      // Only completed or cancelled commands are displayed
      if (e.CommandStatus != EBulkCommandStatus.Success
        && e.CommandStatus != EBulkCommandStatus.Fail) return;

      // Status events can be raised off the UI thread. Only Completed and Cancelled get this far,
      // so only those are marshalled. The response is trimmed of NUL, CR, LF and space at both
      // ends, so "OK\r\n\0" shows as "OK".
      if (InvokeRequired)
      {
        // Invoke this event handler in the UI thread
        this.BeginInvoke(new EventHandler<BulkCommandStatusArgs>(OnCommandStatus), sender, e);
        // Without this return, the handler would also touch the console from the calling thread.
        return;
      }

      // Display the response
      _pingCmdElement.AppendLine(e.Response.Trim(new char[] { '\0', '\r', '\n', ' ' }), e.CommandStatus == EBulkCommandStatus.Fail ? System.Drawing.Color.Yellow : System.Drawing.Color.Red);

      // Stop any animation for "In Progress" message
      _pingCmdElement.ClearBusy();
    }

    /// <summary>
    /// Determine the path for IP Fast message depending on the selected method from the combobox.
    /// </summary>
    private void OnPingOptionChanged(object sender, EventArgs e)
    {
      // This also fires when the constructor selects index 0. The new path applies from the next
      // Start call.
      _path = GetSelectedPath();
    }

    /// <summary>
    /// Determine the path for IP Fast message depending on the selected method from the combobox.
    /// </summary>
    private IPFastMessage.Path GetSelectedPath()
    {
      // Cases follow the position of the items added in InitializeComponent. Adding, moving or
      // removing an item changes which path a selection maps to.
      int index = _pingOption.SelectedIndex;
      if (index >= 4 && !_pingOption.Items.Contains("IP Fast< Sniffer >")) index++;
      switch (index)
      {
        case 0: return IPFastMessage.Path.AllPaths;
        case 1: return IPFastMessage.Path.TenBaseT;
        case 2: return IPFastMessage.Path.GPRS;
        case 3: return IPFastMessage.Path.GPRS_2;
        case 4: return IPFastMessage.Path.SKY_TUNNEL;
        case 5: return IPFastMessage.Path.WIFI;
        case 6: return IPFastMessage.Path.SMS;
      }
      // Reached when nothing is selected (index -1). It matches case 0 and the field's initial
      // value.
      return IPFastMessage.Path.AllPaths;
    }

    /// <summary>
    /// Prompt for remote ping if Control Key is pressed while clicking on status bar.
    /// </summary>
    private void OnStatusStripClick(object sender, EventArgs e)
    {
      // Equals requires Control alone. Ctrl+Shift or Ctrl+Alt do not match.
      if (Control.ModifierKeys.Equals(Keys.Control))
      {
        // Prompt for remote ping
        PromptRemotePing();
      }
    }

    /// <summary>
    /// Show the password prompt for the remote ping.
    /// </summary>
    private void PromptRemotePing()
    {
      string password = PasswordPromptForm2.ShowPrompt();
    }

    /// <summary>
    /// Release the remote object.
    /// </summary>
    private void OnParentFormClosing(object sender, FormClosingEventArgs e)
    {
      // _bulkCommand stays null when the panel was built without a STU id and BindToStu was never
      // called.
      if (_bulkCommand != null)
      {
        // At this point we know we can release the object on the server.
        Util.ReleaseRemoteObject(_bulkCommand);
      }
    }

    #endregion Private Methods

    #region Disposing/Clean-up code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds only designer components. Child controls are disposed by base.Dispose.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion Disposing/Clean-up code

    #region Windows Form Designer generated code

    #region UI Initialization and Designer code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      _statusStrip = new StatusStrip();
      _statusLabel = new ToolStripStatusLabel();
      _pingOption = new ToolStripComboBox();
      _pingCmdElement = new ConsolePanel();
      _statusStrip.SuspendLayout();
      SuspendLayout();

      _statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                      {
                                                        _statusLabel,
                                                        _pingOption
                                                      });
      _statusStrip.Location = new System.Drawing.Point(0, 338);
      _statusStrip.Name = "_statusStrip";
      _statusStrip.Size = new System.Drawing.Size(686, 23);
      _statusStrip.TabIndex = 1;
      _statusStrip.Text = "statusStrip1";
      _statusStrip.Click += OnStatusStripClick;

      _statusLabel.Name = "_statusLabel";
      _statusLabel.Size = new System.Drawing.Size(31, 18);
      _statusLabel.Text = "Done";

      _pingOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      _pingOption.Items.AddRange(new object[]
                                                  {
                                                    "Ping Host",
                                                    "IP Fast Response",
                                                    "IP Fast<Config>P - F -> Q2",
                                                    "IP Fast<Config> P <- F - Q2",
                                                    "IP Fast< Sniffer >",
                                                    "IP Fast<No Config>P - F -> Q2",
                                                    "IP Fast w/Bulk< Response>"
                                                  });
      _pingOption.Name = "_pingOption";
      _pingOption.Size = new System.Drawing.Size(109, 23);
      _pingOption.SelectedIndexChanged += OnPingOptionChanged;

      _pingCmdElement.Dock = System.Windows.Forms.DockStyle.Fill;
      _pingCmdElement.Location = new System.Drawing.Point(0, 0);
      _pingCmdElement.Name = "_pingCmdElement";
      _pingCmdElement.Size = new System.Drawing.Size(686, 338);
      _pingCmdElement.Asynchronous = true;
      _pingCmdElement.TabIndex = 0;

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(_pingCmdElement);
      Controls.Add(_statusStrip);
      Name = "BulkPing";
      Size = new System.Drawing.Size(686, 361);
      _statusStrip.ResumeLayout(false);
      _statusStrip.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion UI Initialization and Designer code

    #endregion Windows Form Designer generated code
  }
}
