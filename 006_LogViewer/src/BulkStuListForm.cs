using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    /// <summary>
    /// The STU list the bulk forms share: the STUs given, each with its Select box, the last
    /// response and status; more are added from the available STUs and highlighted rows removed.
    /// </summary>
    public class BulkStuListForm : Form
    {
        private BindingList<StuBulkItem> m_items = new BindingList<StuBulkItem>();
        private Dictionary<Guid, StuBulkItem> m_itemsById = new Dictionary<Guid, StuBulkItem>();
        private ComboBox m_available;
        protected DataGridView m_grid;
        protected Panel m_listPanel;

        protected BulkStuListForm(BindingList<STUSlim> available)
        {
            m_available = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "STUName", DataSource = available };
            var add = new Button { Dock = DockStyle.Right, Text = "Add" };
            var remove = new Button { Dock = DockStyle.Right, Text = "Remove" };
            var picker = new Panel { Dock = DockStyle.Top, Height = 24 };
            picker.Controls.AddRange(new Control[] { m_available, add, remove });
            m_grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            m_grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Selected", DataPropertyName = "Selected", HeaderText = "Select", FillWeight = 15 });
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ClientCode", DataPropertyName = "ClientCode", HeaderText = "Client Code", ReadOnly = true, FillWeight = 25 });
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "STUName", DataPropertyName = "STUName", HeaderText = "STU Name", ReadOnly = true, FillWeight = 35 });
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "CommandResponse", DataPropertyName = "CommandResponse", HeaderText = "Response", ReadOnly = true, FillWeight = 80 });
            m_grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "CommandStatus", DataPropertyName = "CommandStatus", HeaderText = "Status", ReadOnly = true, FillWeight = 25 });
            m_grid.DataSource = m_items;
            // A ticked box is committed at once, so the destinations follow it without leaving the cell.
            m_grid.CurrentCellDirtyStateChanged += (s, e) => m_grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            m_grid.CellValueChanged += (s, e) => OnStusChanged();
            add.Click += (s, e) => { var stu = m_available.SelectedItem as STUSlim; if (stu != null) AddStu(stu); OnStusChanged(); };
            remove.Click += (s, e) =>
            {
                foreach (var item in m_grid.SelectedRows.Cast<DataGridViewRow>().Select(r => (StuBulkItem)r.DataBoundItem).ToList())
                {
                    m_itemsById.Remove(item.StuID);
                    m_items.Remove(item);
                }
                OnStusChanged();
            };
            m_listPanel = new Panel { Dock = DockStyle.Fill };
            m_listPanel.Controls.Add(m_grid);
            m_listPanel.Controls.Add(picker);
            Width = 840;
            Height = 480;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Every STU in the list, ticked or not; setting it replaces the list, every STU ticked.</summary>
        public List<STUSlim> SelectedStus
        {
            get { return m_items.Select(i => i.Stu).ToList(); }
            set
            {
                m_items.Clear();
                m_itemsById.Clear();
                foreach (var stu in value)
                    AddStu(stu);
                OnStusChanged();
            }
        }

        /// <summary>The IDs of the ticked STUs.</summary>
        protected List<Guid> CheckedStuIds
        {
            get { return m_items.Where(i => i.Selected).Select(i => i.StuID).ToList(); }
        }

        private void AddStu(STUSlim stu)
        {
            if (m_itemsById.ContainsKey(stu.ID))
                return;
            var item = new StuBulkItem(stu) { Selected = true };
            m_itemsById.Add(stu.ID, item);
            m_items.Add(item);
        }

        /// <summary>Called when STUs are added, removed, ticked or unticked.</summary>
        protected virtual void OnStusChanged()
        {
        }

        /// <summary>Shows one STU's response and status; status events come on the RPC threads.</summary>
        protected void ShowStatus(Guid stuId, string response, EBulkCommandStatus status)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Guid, string, EBulkCommandStatus>(ShowStatus), stuId, response, status);
                return;
            }
            StuBulkItem item;
            if (!m_itemsById.TryGetValue(stuId, out item))
                return;
            item.CommandResponse = response;
            item.CommandStatus = status;
        }
    }
}
