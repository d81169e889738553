/*
 * Modal prompt that collects one line of text from the user. ShowInput builds the dialog with the
 * given caption and prompt, shows it modally, and returns the typed text only when the dialog was
 * closed through OK; otherwise it returns null. The OK button stays disabled until the box holds
 * text.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace LogViewer {
    public partial class InputDialog : XtraForm {
        public InputDialog(string caption, 
            string prompt) {
            InitializeComponent();
            // Starts as cancelled, and only the OK handler clears it, so Cancel, Escape or the
            // window's close box all report a cancel.
            cancelled = true;
            this.Text = caption;
            inputLayoutItem.Text = prompt;
        }

        public bool Cancelled {
            get { return cancelled; }
            set { cancelled = value; }
        }

        public string EnteredText {
            get { return inputTextEdit.Text; }
        }

        private void okButton_Click(object sender, System.EventArgs e) {
            this.Cancelled = false;
            this.Close();
        }

        private void cancelButton_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void inputTextEdit_EditValueChanged(object sender, System.EventArgs e) {
            // Re-checked on every edit, so OK is enabled only while the box holds at least one
            // character.
            this.okButton.Enabled = !string.IsNullOrEmpty(inputTextEdit.Text);
        }

        public static string ShowInput(string caption, 
            string prompt) {
            InputDialog controller = new InputDialog(caption, 
                prompt);
            controller.ShowDialog();
            // Read after ShowDialog returns, once the form has closed.
            if((!controller.Cancelled)) {
                return controller.EnteredText;
            }
            return null;
        }
    }
}
