/*
 * Shows the processor's license data and lets the user enter a new key. The constructor takes the
 * licensing interface from the shared session and assigns LicenseInfo, whose setter rebinds both
 * binding sources so the designer-bound labels and products grid show that data. Enter License
 * keeps prompting until the user cancels or the licensing interface accepts a normalized key. A
 * rejected key is shown back in four groups of four characters.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.SharedTypes;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    public partial class LicenseForm : Form
    {
        /// <summary>
        /// Keys are forced to exactly this many characters, and FormatLicenseCode's four
        /// 4-character substrings depend on it being 16.
        /// </summary>
        private const int LicenseKeyLength = 16;
        private IRPCLicensing licensing;
        private SystemLicenseInfo licenseInfo;

        public LicenseForm()
        {
            /* Windows generated method */
            this.InitializeComponent();
            licensing = ProcessorSession.Instance.LicenseManager;
            this.LicenseInfo = licensing.LicenseInfo;
        }

        /// <summary>
        /// Assigning this is how the form refreshes its bindings, so reassign it after any change
        /// to the licensing state.
        /// </summary>
        private SystemLicenseInfo LicenseInfo
        {
            get { return licenseInfo; }
            set
            {
                licenseInfo = value;
                this.systemLicenseInfoBindingSource.DataSource = licenseInfo;
                // Mono drops the child's DataMember when the parent's DataSource changes.
                this.licensedProductsBindingSource.DataMember = "LicenseKeys";
                // The products grid binds through this source by its LicenseKeys member, so
                // resetting here refreshes the grid as well as the labels.
                this.systemLicenseInfoBindingSource.ResetBindings(false);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEnterNewLicense_Click(object sender, EventArgs e)
        {
            PasswordPromptForm entryDialog = new PasswordPromptForm();

            bool done = false;
            // The same dialog is shown again after a rejected key; the loop ends only on cancel or
            // an accepted key.
            while( !done ) {
                if( DialogResult.Cancel == entryDialog.ShowDialog() ) {
                    done = true;
                    return;
                }

                // Normalize license code
                String licenseCode = this.NormalizeLicenseCode(entryDialog.Password);
                if( licensing.EnterLicenseKey( licenseCode ) ) {
                    done = true;
                    // Reload the info from the licensing interface so the grid lists the newly
                    // accepted key.
                    this.LicenseInfo = licensing.LicenseInfo;
                }
                else {
                    DialogResult result = MessageBox.Show( String.Format( StringTable.ReadString( 6592 ), this.FormatLicenseCode( licenseCode ) ), StringTable.ReadString( 6653 ), MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }

        /// <summary>
        /// After stripping, a 6-character "ABCDEF" pads to "ABCDEF0000000000", and a 20-character
        /// code keeps only its first 16.
        /// </summary>
        private String NormalizeLicenseCode( String code )
        {
            // Remove blanks and dashes
            code = KeyNormalizer.StripSeparators( code );

            // Make sure we have a valid string of the right size
            if( code.Length < LicenseKeyLength )
            {
                // Pad short
                code = code.PadRight( LicenseKeyLength, '0' );
            }
            else if( code.Length > LicenseKeyLength )
            {
                // Chop long
                code = code.Substring( 0, LicenseKeyLength );
            }
            return code;
        }

        private String FormatLicenseCode( String code )
        {
            // Normalizing again guarantees 16 characters, so the substrings below stay in range.
            code = this.NormalizeLicenseCode( code );

            return String.Format( StringTable.ReadString( 6692 ), code.Substring( 0, 4 ) , code.Substring( 4, 4 ) , code.Substring( 8, 4 ), code.Substring( 12, 4 ) );
        }
    }
}
