/*
 * Lays out four child tables, docked to the top one under another, inside a scrolling user
 * control; only their layout is set here, no data. Because docked controls added later are placed
 * first, adding the zone table last puts it at the top, matching its zero location.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
  /// <summary>
  /// UI to display various configuration.
  /// </summary>
  public class DetailsPanel : UserControl
  {
    #region Private Fields

    /// <summary>
    /// Component Designer container
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Created and positioned only in InitializeComponent; this class never fills any of the four
    /// with data.
    /// </summary>
    private NavigationControl _zoneDataTable;
    private NavigationControl _snmpDataTable;
    private StatusPanelControl _ermDataTable;
    private StatusPanelControl _customerGroupTable;

    #endregion Private Fields

    /// <summary>
    /// Constructor to initialize UI control.
    /// </summary>
    public DetailsPanel()
    {
      // Initialize UI
      InitializeComponent();
    }

    #region Clean up

    /// <summary>
    /// Cleanup any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit dispose, not from the finalizer; the base call
      // runs in both cases.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion Clean up

    #region UI code

    #region UI Initialization code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      _customerGroupTable = new StatusPanelControl();
      _ermDataTable = new StatusPanelControl();
      _snmpDataTable = new NavigationControl();
      _zoneDataTable = new NavigationControl();
      SuspendLayout();

      //
      // _customerGroupTable
      //
      _customerGroupTable.AutoSize = true;
      _customerGroupTable.Dock = System.Windows.Forms.DockStyle.Top;
      _customerGroupTable.Location = new System.Drawing.Point(0, 415);
      _customerGroupTable.MinimumSize = new System.Drawing.Size(300, 100);
      _customerGroupTable.Name = "_customerGroupTable";
      _customerGroupTable.Size = new System.Drawing.Size(396, 101);
      _customerGroupTable.TabIndex = 5;

      //
      // _erm_dataTable
      //
      _ermDataTable.AutoSize = true;
      _ermDataTable.Dock = System.Windows.Forms.DockStyle.Top;
      _ermDataTable.Location = new System.Drawing.Point(0, 314);
      _ermDataTable.MinimumSize = new System.Drawing.Size(300, 100);
      _ermDataTable.Name = "_erm_dataTable";
      _ermDataTable.Size = new System.Drawing.Size(396, 101);
      _ermDataTable.TabIndex = 4;

      //
      // _snmpDataTable
      //
      _snmpDataTable.AutoSize = true;
      _snmpDataTable.Dock = System.Windows.Forms.DockStyle.Top;
      _snmpDataTable.Location = new System.Drawing.Point(0, 157);
      _snmpDataTable.MinimumSize = new System.Drawing.Size(300, 100);
      _snmpDataTable.Name = "_snmpDataTable";
      _snmpDataTable.Size = new System.Drawing.Size(396, 157);
      _snmpDataTable.TabIndex = 3;

      //
      // _zoneDataTable
      //
      _zoneDataTable.AutoSize = true;
      _zoneDataTable.Dock = System.Windows.Forms.DockStyle.Top;
      _zoneDataTable.Location = new System.Drawing.Point(0, 0);
      _zoneDataTable.MinimumSize = new System.Drawing.Size(300, 100);
      _zoneDataTable.Name = "_zoneDataTable";
      _zoneDataTable.Size = new System.Drawing.Size(396, 157);
      _zoneDataTable.TabIndex = 0;

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoScroll = true;
      Controls.Add(_customerGroupTable);
      Controls.Add(_ermDataTable);
      Controls.Add(_snmpDataTable);
      Controls.Add(_zoneDataTable);
      Name = "ConfigUI";
      Size = new System.Drawing.Size(396, 314);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion UI Initialization code

    #endregion UI code
  }
}
