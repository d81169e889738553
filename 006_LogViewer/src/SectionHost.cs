using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// AdminPanel's host for the collection sections: the section's list above, its editor below,
    /// and a tool bar that adds, deletes, saves and reverts the item selected in the list. The
    /// list's items are a RemoteBindingList, so a save (AcceptChanges) and a delete (remove from
    /// the list) reach the server through it.
    /// </summary>
    public class SectionHost : UserControl
    {
        private readonly ToolStrip m_toolStrip = new ToolStrip();
        private readonly ToolStripLabel m_caption = new ToolStripLabel();
        private readonly SplitContainer m_split = new SplitContainer();
        private Type m_entityType;
        private IErrorHandler m_list;
        private IMessageGrid m_editor;

        public SectionHost()
        {
            m_toolStrip.Items.Add(m_caption);
            m_toolStrip.Items.Add(new ToolStripSeparator());
            m_toolStrip.Items.Add("Add", null, OnAddClick);
            m_toolStrip.Items.Add("Delete", null, OnDeleteClick);
            m_toolStrip.Items.Add("Save", IconResources.filesave, OnSaveClick);
            m_toolStrip.Items.Add("Revert", IconResources.unindent_task, OnRevertClick);
            m_split.Orientation = Orientation.Horizontal;
            m_split.Size = new Size(600, 530);
            m_split.SplitterDistance = 200;
            m_split.Dock = DockStyle.Fill;
            Controls.Add(m_split);
            Controls.Add(m_toolStrip);
            MinimumSize = new Size(600, 560);
            Size = MinimumSize;
        }

        /// <summary>
        /// Shows a section: its list control (an IErrorHandler) bound to the section's items, and
        /// its editor (an IMessageGrid) showing the item selected in the list.
        /// </summary>
        public void SetDataSource(Type entityType, IBindingList bindingList, Control listControl, Control detailControl)
        {
            if (m_list != null)
            {
                m_list.DataBindingSource.CurrentChanged -= OnCurrentChanged;
                m_list.DataSourceChanged -= OnItemActivated;
            }
            m_entityType = entityType;
            m_list = (IErrorHandler)listControl;
            m_editor = (IMessageGrid)detailControl;
            m_caption.Text = m_editor.Caption;

            m_split.Panel1.Controls.Clear();
            m_split.Panel2.Controls.Clear();
            listControl.Dock = DockStyle.Fill;
            detailControl.Dock = DockStyle.Fill;
            m_split.Panel1.Controls.Add(listControl);
            m_split.Panel2.Controls.Add(detailControl);

            // The list is bound once; coming back to a section keeps its selection.
            if (m_list.DataBindingSource.DataSource != bindingList)
                m_list.DataBindingSource.DataSource = bindingList;
            m_list.DataBindingSource.CurrentChanged += OnCurrentChanged;
            m_list.DataSourceChanged += OnItemActivated;
            ShowCurrent();
        }

        private object Current
        {
            get { return m_list.DataBindingSource.Current; }
        }

        /// <summary>
        /// With nothing selected (an empty list) the editor is only disabled: the editors bind
        /// their controls to the item's properties and take no null.
        /// </summary>
        private void ShowCurrent()
        {
            if (Current != null)
            {
                m_editor.DataSource = Current;
                BeginEdit();
            }
            ((Control)m_editor).Enabled = Current != null;
        }

        /// <summary>
        /// Opens the item's edit (its snapshot for Revert) here rather than leaving it to the
        /// bindings, which do not open it under every runtime.
        /// </summary>
        private void BeginEdit()
        {
            ((IEditableObject)Current).BeginEdit();
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            ShowCurrent();
        }

        private void OnItemActivated(object sender, EventArgs e)
        {
            ShowCurrent();
            ((Control)m_editor).Focus();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            try
            {
                // RemoteBindingList creates the item; it reaches the server on the first save.
                m_list.DataBindingSource.AddNew();
                m_list.DataBindingSource.EndEdit();
                m_list.DataBindingSource.Position = m_list.DataBindingSource.Count - 1;
                // Adding to an empty list changes the position without CurrentChanged under Mono.
                ShowCurrent();
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (Current == null)
                return;
            if (MessageBox.Show(string.Format("Delete {0} '{1}'?", m_entityType.Name, Current), m_editor.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                m_list.DataBindingSource.RemoveCurrent();
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (Current == null)
                return;
            FocusHelper.RestoreDeepFocus(this);
            try
            {
                // The editor pushes its values into the item, then AcceptChanges saves it.
                m_editor.AcceptChanges2();
                ((IEditableObject)Current).EndEdit();
                ((IChangeTracking)Current).AcceptChanges();
                m_list.DataBindingSource.ResetCurrentItem();
                BeginEdit();
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        private void OnRevertClick(object sender, EventArgs e)
        {
            if (Current == null)
                return;
            m_editor.RejectChanges2();
            ((IEditableObject)Current).CancelEdit();
            IRevertibleChangeTracking item = (IRevertibleChangeTracking)Current;
            if (item.IsChanged)
                item.RejectChanges();
            ShowCurrent();
            m_list.DataBindingSource.ResetCurrentItem();
        }

        /// <summary>
        /// The list control explains the errors it knows (an item still in use); any other is
        /// shown as it is.
        /// </summary>
        private void ReportError(Exception ex)
        {
            if (!m_list.HandleError(ex))
                MessageBox.Show(ex.Message, m_editor.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
