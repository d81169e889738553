using System;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.SystemConfiguration;

namespace LogViewer
{
    /// <summary>
    /// AdminPanel's editor of one bureau. Besides its fields it writes the bureau's client
    /// configuration file, which the bureau's clients import at login (LoginForm, *.clientconfig).
    /// </summary>
    public class BureauConfigView : UserControl, IMessageGrid
    {
        private readonly BindingSource m_bindingSource = new BindingSource();

        public BureauConfigView()
        {
            m_bindingSource.DataSource = typeof(Bureau);
            FieldTable fields = new FieldTable(m_bindingSource);
            fields.AddText("Name", "Name");
            fields.AddText("Description", "Description");
            fields.AddCheck("Allow remote login", "AllowRemoteLogin");
            fields.AddText("Client key", "BureauClientKey").ReadOnly = true;
            Button generate = fields.Add("", new Button { Text = "Create client configuration...", AutoSize = true });
            generate.Click += OnGenerateClick;
            Controls.Add(fields);
            Size = new System.Drawing.Size(431, 385);
        }

        public string Caption
        {
            get { return "Bureaus"; }
        }

        public object DataSource
        {
            get { return m_bindingSource.DataSource; }
            set { m_bindingSource.DataSource = value; }
        }

        public void Reload() { }
        public void RejectChanges2() { m_bindingSource.CancelEdit(); }
        public void AcceptChanges2() { m_bindingSource.EndEdit(); }

        /// <summary>
        /// The server builds the configuration from the bureau as it has it stored, so a new
        /// bureau needs saving before this.
        /// </summary>
        private void OnGenerateClick(object sender, EventArgs e)
        {
            Bureau bureau = m_bindingSource.Current as Bureau;
            if (bureau == null)
                return;
            MIPClientConfiguration config = ProcessorSession.Instance.ProcessorRoot.ProcessorServices.AuthenticationAdmin.GenerateBureauConfiguration(bureau.ID);
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Client config files|*.clientconfig", FileName = bureau.Name + ".clientconfig" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    MIPClientConfiguration.SaveToFile(config, dlg.FileName);
            }
        }
    }
}
