/*
 * Exposes the designer-built text boxes and check boxes as plain properties, each reading or
 * writing its control directly with no validation or stored copy. Every accessor depends on the
 * fields that InitializeComponent creates.
 */
using System.Windows.Forms;

namespace LogViewer {
    public partial class NetworkConfigControl : UserControl {
        public NetworkConfigControl() {
            // Must run before any property is used, since every accessor dereferences a field that
            // is still null until this call.
            InitializeComponent();
        }

        public string NetworkName {
            get {
                return cNetworkTextBox.Text;
            }
            set {
                cNetworkTextBox.Text = value;
            }
        }

        /// <summary>
        /// Setting false greys out the enable box and forces it checked, so NetworkEnabled then
        /// reads true. Setting true unlocks the box but leaves its checked state unchanged.
        /// </summary>
        public bool CanSetEnabled {
            get {
                return cEnableCheckBox.Enabled;
            }
            set {
                cEnableCheckBox.Enabled = value;
                if (!cEnableCheckBox.Enabled) {
                    cEnableCheckBox.Checked = true;
                }
            }
        }

        public bool NetworkEnabled {
            get {
                return cEnableCheckBox.Checked;
            }
            set {
                cEnableCheckBox.Checked = value;
            }
        }

        public string APNName {
            get {
                return cAPNTextBox.Text;
            }
            set {
                cAPNTextBox.Text = value;
            }
        }

        public string APNUserName {
            get {
                return cAPNUserNameTextBox.Text;
            }
            set {
                cAPNUserNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Returns the text box contents as entered, unmasked and untrimmed.
        /// </summary>
        public string APNPassword {
            get {
                return cAPNPasswordTextBox.Text;
            }
            set {
                cAPNPasswordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Mirrors the box labelled "Force Update".
        /// </summary>
        public bool ForceProgrammingConfig {
            get {
                return cForceConfigCheckBox.Checked;
            }
            set {
                cForceConfigCheckBox.Checked = value;
            }
        }
    }
}
