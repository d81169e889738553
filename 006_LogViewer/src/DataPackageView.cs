using System.Windows.Forms;
using MIPCommon.Domain;

namespace LogViewer
{
    /// <summary>
    /// AdminPanel's editor of one up/down data package. SectionHost saves the package after
    /// AcceptChanges2 has pushed the edits into it.
    /// </summary>
    public class DataPackageView : UserControl, IMessageGrid
    {
        private readonly BindingSource m_bindingSource = new BindingSource();

        public DataPackageView()
        {
            m_bindingSource.DataSource = typeof(UpdownDataPackages);
            FieldTable fields = new FieldTable(m_bindingSource);
            fields.AddText("Name", "Name");
            fields.AddText("Billing code", "BillingCode");
            fields.AddNumber("Data (MB)", "DataMB", 1000000);
            fields.AddText("Price", "Price");
            Controls.Add(fields);
            Size = new System.Drawing.Size(431, 385);
        }

        public string Caption
        {
            get { return "Up/Down Data Packages"; }
        }

        public object DataSource
        {
            get { return m_bindingSource.DataSource; }
            set { m_bindingSource.DataSource = value; }
        }

        public void Reload() { }
        public void RejectChanges2() { m_bindingSource.CancelEdit(); }
        public void AcceptChanges2() { m_bindingSource.EndEdit(); }
    }
}
