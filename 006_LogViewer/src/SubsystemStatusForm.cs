/*
 * Shows a live tree of processor subsystems and their states, plus right-click admin actions for
 * agent and dispatcher nodes. The constructor subscribes to the shared processor status object and
 * asks it to raise a status event; each event replaces the tree's data list, filtered for
 * non-admin users. Draw events use the subsystem type and state of each row to choose icons. A
 * right-click on an agent or dispatcher row stores that row in selectedStatus and opens a context
 * menu; the menu handlers then read the agent Guid from the stored row's node key. Closing the
 * form removes the status subscription.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

using MIPCommon.SharedTypes;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.Comms.ASAgent;
using MIPCommon.Domain;

namespace LogViewer {
    // Status Summary main window
    public partial class SubsystemStatusForm : Form {
        /// <summary>
        /// Shared status source from the processor session; held so the same instance can be
        /// unsubscribed on close.
        /// </summary>
        private IProcessorStatus processorStatus;
        /// <summary>
        /// Row last right-clicked; the menu click handlers read it, so it must be set before any
        /// menu is shown.
        /// </summary>
        private SystemStatusSummary selectedStatus = null;

        public SubsystemStatusForm() {
            InitializeComponent();
            
            this.processorStatus = ProcessorSession.Instance.ProcessorStatus;
            // Subscribe before requesting so the status event raised by RequestStatusChanged is
            // not missed.
            this.processorStatus.StatusChanged += this.ProcessorStatus_StatusChanged;
            this.processorStatus.RequestStatusChanged();

            // The SSH tunnel item is enabled only for admin users; the other menu items are set
            // per click.
            this.tsmStartSSHTunnel.Enabled = ProcessorSession.Instance.SessionUser.IsAdmin;
        }        

        /// <summary>
        /// Chains to the default constructor first, so the status subscription exists before the
        /// count labels get their EnrollmentCounts source.
        /// </summary>
        public SubsystemStatusForm( EnrollmentCounts subsystemsStatus ) : this() {
            this.subsystemsStatusBindingSource.DataSource = subsystemsStatus;
        }        

        #region Status update functions
        private void ProcessorStatus_StatusChanged( object sender, ProcessorStatusChangedEventArgs e ) {
            // Status events can arrive off the UI thread; BeginInvoke re-queues the same handler
            // on the form's thread without blocking the caller.
            if (this.InvokeRequired) {
                this.BeginInvoke(new EventHandler<ProcessorStatusChangedEventArgs>(this.ProcessorStatus_StatusChanged), new object[] { sender, e });
            } else {
                List<SystemStatusSummary> newData = e.StatusSummary;
                if (!ProcessorSession.Instance.SessionUser.IsAdmin) {
                    // Non-admins never see agent or dispatcher rows, so they cannot open the agent
                    // or dispatcher menus either.
                    newData = newData.Where( c=>c.SubsystemType!=ESubsystemType.ASAgent && c.SubsystemType!=ESubsystemType.ASDispatcher).ToList();
                }
                this.systemStatusSummaryBindingSource.DataSource = newData;
                // false tells the binding source that only the values changed, not the shape of
                // the data.
                this.systemStatusSummaryBindingSource.ResetBindings(false);
            }
        }
        #endregion

        #region Grid event handlers
        private void treeSubsystems_GetStateImage(object sender, GetStateImageEventArgs e) {
            // The tree's data is the list last set by the status handler.
            List<SystemStatusSummary> data = (List<SystemStatusSummary>)this.systemStatusSummaryBindingSource.DataSource;            
            // Node Id is used as an index into the list; only Ids from 1 to Count-1 get an icon
            // here, so node 0 and out-of-range Ids keep no state image.
            if (e.Node.Id > 0) {
                if (e.Node.Id < data.Count) {
                    ESubsystemType connType = data[e.Node.Id].SubsystemType;
                    e.NodeImageIndex = getImageIndexByConnType(connType);
                }
            }
        }
        
        /// <summary>
        /// IndexOfKey returns the first image with that key, so with the duplicate keys in the
        /// image list a ReplicationServer row gets index 1, the same image as a DatabaseConnection
        /// row. Types not listed get -1.
        /// </summary>
        private int getImageIndexByConnType(ESubsystemType connType) {
            switch (connType) {
                case ESubsystemType.ClientConnection:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("computer.png");
                case ESubsystemType.DatabaseConnection:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("database.png");
                case ESubsystemType.ReplicationServer:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("database.png");
                case ESubsystemType.ReceiverConnectionHost:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Server-online.png");
                case ESubsystemType.ReceiverConnection:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Server-online.png");
                case ESubsystemType.SkyTunnelConnection:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Server-online.png");
                case ESubsystemType.SMSConnector:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Mobile-online.png");
                case ESubsystemType.Logging:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Addin-online.png");
                case ESubsystemType.MessageHandler:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Addin-online.png");
                case ESubsystemType.ASAgent:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Addin-online.png");
                case ESubsystemType.ASDispatcher:
                    return this.treeSubsystemsimageList.Images.IndexOfKey("Addin-online.png");
                default:
                    return -1;
            }
        }

        private void treeSubsystems_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            // Only the state column is custom drawn; other columns keep default drawing.
            if (e.Column != this.treeSubsystemscollCurrentState)
                return;

            Image img = null;
            // The cell value is the numeric state and is cast directly to the enum. Warning and
            // Timeout share one icon.
            switch ((ESubsystemStatus)e.CellValue) {
                case ESubsystemStatus.None:
                    img = IconResources.fileclose;
                    break;
                case ESubsystemStatus.Ok:
                    img = IconResources.ok;
                    break;
                case ESubsystemStatus.Warning:
                    img = IconResources.messagebox_warning1;
                    break;
                case ESubsystemStatus.Error:
                    img = IconResources.cancel;
                    break;
                case ESubsystemStatus.Timeout:
                    img = IconResources.messagebox_warning1;
                    break;
                case ESubsystemStatus.Idle:
                    // Marking Idle as handled with no image leaves the cell blank instead of
                    // showing the number.
                    e.Handled = true;
                    break;
            }

            // States not listed leave img null and Handled false, so the default numeric text is
            // drawn.
            if (img != null) {
                ImageStripRenderer.DrawCentered(e.Graphics, e.Bounds, img);
                e.Handled = true;
            }
        }

        private void treeSubsystems_MouseUp(object sender, MouseEventArgs e) {
            TreeList tl = sender as TreeList;
            if (e.Button == MouseButtons.Right) {
                // A right-click with Shift, Ctrl or Alt held, or while the tree is in a
                // non-regular state, opens no menu.
                if (Control.ModifierKeys == Keys.None) {
                    if (tl.State == TreeListState.Regular) {
                        System.Drawing.Point point = tl.PointToClient(Control.MousePosition);
                        TreeListHitInfo hitInfo = tl.CalcHitInfo(point);
                        if (hitInfo.HitInfoType == HitInfoType.Cell) {
                            SystemStatusSummary row = tl.GetDataRecordByNode(hitInfo.Node) as SystemStatusSummary;
                            if (row != null) {
                                // Focusing the clicked node keeps the highlighted row in step with
                                // the row the menu will act on.
                                tl.FocusedNode = hitInfo.Node;
                                this.TreeSubsystems_RightClick(row);
                            }
                        }
                    }
                }
            }
        }

        private void TreeSubsystems_RightClick( SystemStatusSummary dataRow ) {
            // Stored for every right-clicked row, even those whose type opens no menu.
            this.selectedStatus = dataRow;
            switch( dataRow.SubsystemType ) {
                case ESubsystemType.ASAgent:
                    this.TreeSubsystems_RightClick_ASA( dataRow );
                    break;
                case ESubsystemType.ASDispatcher:
                    this.TreeSubsystems_RightClick_ADS(dataRow);
                    break;
            }
        }

        #region ADS handling
        private void TreeSubsystems_RightClick_ADS( SystemStatusSummary dataRow ) {
            this.cmsRightClickMenuADS.Show(Control.MousePosition);
        }
        #endregion ADS handling

        #region ASA handling
        private void TreeSubsystems_RightClick_ASA( SystemStatusSummary dataRow ) {
            // Without an auth state on the row, no menu is shown.
            if( dataRow.UserState == null || !( dataRow.UserState is EASAgentAuthState ) ) return;
            EASAgentAuthState state = (EASAgentAuthState)dataRow.UserState;
            // States other than these two leave the Enabled values from the previous right-click
            // in place.
            switch( state ) {
                case EASAgentAuthState.Authenticated:
                    this.tsmStartAS.Enabled = false;
                    this.tsmReConfigureAS.Enabled = true;
                    break;
                case EASAgentAuthState.NotAuthenticated:
                    this.tsmStartAS.Enabled = true;
                    this.tsmReConfigureAS.Enabled = false;
                    break;
            }
            this.cmsRightClickMenuASA.Show(Control.MousePosition);
        }

        private Guid GetAgentID( string nodeKey) {
            // Takes the text after the last colon, e.g. key "agent:<guid>" yields the guid part; a
            // key without a colon gives index -1+1 = 0, so the whole key is parsed. Text that is
            // not a Guid makes the Guid constructor throw FormatException.
            return new Guid( nodeKey.Substring( nodeKey.LastIndexOf(':')+1 ));
        }

        private void tsmStartAS_Click(object sender, EventArgs e) {
            // A fresh config carrying only the agent ID; the dialog fills in the rest, and it is
            // sent only if the user confirms.
            ASAgentConfig asAgentConfig = new ASAgentConfig();
            asAgentConfig.ASAgentID = GetAgentID(this.selectedStatus.NodeKey);
            SerialSettingsForm frm = new SerialSettingsForm(asAgentConfig);
            if( DialogResult.OK == frm.ShowDialog() ) {
                ProcessorSession.Instance.AgentAdmin.ConfigureASAgent( asAgentConfig );
            }
        }

        private void tsmReConfigureAS_Click(object sender, EventArgs e) {
            Guid agentID = GetAgentID(this.selectedStatus.NodeKey);
            // Reconfigure starts from the agent's current config fetched from the processor, edits
            // it in the dialog and sends it back on OK.
            ASAgentConfig asAgentConfig = ProcessorSession.Instance.AgentAdmin.GetASAgentConfig(agentID);
            SerialSettingsForm frm = new SerialSettingsForm(asAgentConfig);
            if( DialogResult.OK == frm.ShowDialog() ) {
                ProcessorSession.Instance.AgentAdmin.ConfigureASAgent( asAgentConfig );
            }
        }

        private void tsmStartSSHTunnel_Click(object sender, EventArgs e) {
            SshCommandForm frm = new SshCommandForm( GetAgentID( this.selectedStatus.NodeKey ));
            if( DialogResult.OK == frm.ShowDialog() ) {
                // Parameters come from the dialog, which was created for the selected agent's ID.
                ProcessorSession.Instance.AgentAdmin.StartSshTunnelling( frm.SshCommandParams );
            }
        }

        private void tsmRemoveAgent_Click(object sender, EventArgs e) {
            Guid agentID = GetAgentID( this.selectedStatus.NodeKey );
            // Removal runs at once, with no confirmation prompt.
            ProcessorSession.Instance.AgentAdmin.RemoveASAgent( agentID );
        }

        private void tsmStopAS_Click(object sender, EventArgs e) {
            Guid agentID = GetAgentID(this.selectedStatus.NodeKey);
            ProcessorSession session = ProcessorSession.Instance;
            // The client session for the ID taken from the dispatcher node key is closed only
            // after the user answers Yes.
            if (DialogResult.Yes == MessageBox.Show(StringTable.ReadString(13155), StringTable.ReadString(13224), MessageBoxButtons.YesNo)) {
                session.ClientSessionManager.CloseClient(agentID);
            }
        }

        #endregion

        #endregion

        private void EditConnections_FormClosing(object sender, FormClosingEventArgs e) {
            // The status source outlives this form; unsubscribing stops events from reaching a
            // closed form through the handler.
            this.processorStatus.StatusChanged -= this.ProcessorStatus_StatusChanged;
        }       
    }
}
