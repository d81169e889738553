/*
 * Shows the processor's path remote logon map in an editable grid and sends edits back. Reload
 * fetches the configuration from PathRLMapAdmin and binds it to the parent binding source, whose
 * child source feeds the grid rows. AcceptChanges2 writes the same object back, so Reload must run
 * first or _configuration is null.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MIPCommon.RPCInterfaces.Processor;

#endregion

namespace LogViewer
{
    public partial class PathRLMapControl : UserControl, IMessageGrid
    {
        /// <summary>
        /// Object last fetched by Reload; grid and checkbox edits land in it through the binding
        /// sources.
        /// </summary>
        private PathRLMapConfiguration _configuration;

        public PathRLMapControl()
        {
            InitializeComponent();

            // The drop-down is sorted, so its display order may differ from this order.
            combobox_PathWidth.Items.Add(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.TenBaseT);
            combobox_PathWidth.Items.Add(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS);
            combobox_PathWidth.Items.Add(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS_2);
            combobox_PathWidth.Items.Add(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.SKY_TUNNEL);
            combobox_PathWidth.Items.Add(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.WIFI);
        }

        #region IMessageGrid Members

        public string Caption
        {
            get { return "Path Mapping"; }
        }

        public object DataSource
        {
            // Ignored: data comes only from Reload.
            get { return null; }
            set { }
        }

        #endregion

        #region Configuration

        public  void Reload()
        {
            var rpc = ProcessorSession.Instance.PathRLMapAdmin;
            _configuration = rpc.GetRLPathMapConfiguration();
            // Rebinding to the newly fetched object discards unsaved edits; the grid follows
            // through the child binding source on PathRLMapEntriesDetail.
            configurationBindingSource.DataSource = _configuration;
            configurationBindingSource.ResetBindings(false);
            // Mono drops the child's DataMember when the parent's DataSource changes.
            configurationocBindingSource.DataMember = "PathRLMapEntriesDetail";
            // The checkbox click handler keeps this in step afterwards.
            grid_BandwidthPathMap.Enabled = _configuration.EnablePathRLMap;
        }

        #endregion

        #region Control

        public  void RejectChanges2()
        {
            Reload();
        }

        public  void AcceptChanges2()
        {
            FocusHelper.RestoreDeepFocus(this);
            // Commits the pending edit on the parent item into _configuration before it is sent.
            configurationBindingSource.EndEdit();
            ProcessorSession.Instance.PathRLMapAdmin.SetRLPathMapConfiguration(_configuration);
        }

        #endregion

        #region Events

        private void button_Add_Click(object sender, EventArgs e)
        {
            AcceptChanges2();
        }

        /// <summary>
        /// Discards local edits by fetching again.
        /// </summary>
        private void button_Push_Click(object sender, EventArgs e)
        {
            RejectChanges2();
        }

        private  void gridView_BandwidthPathMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                var view = sender as GridView;
                if (view == null)
                    return;
                // The deletion reaches the processor only through AcceptChanges2.
                view.DeleteRow(view.FocusedRowHandle);
            }
        }

        private void checkbox_EnablePathRLMap_Click(object sender, EventArgs e)
        {
            // Click fires after the check state toggles, so Checked is the new value.
            grid_BandwidthPathMap.Enabled = checkbox_EnablePathRLMap.Checked;
        }

        #endregion
    }
}
