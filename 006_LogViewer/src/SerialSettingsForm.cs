/*
 * Dialog that edits an ASAgentConfig through the designer's binding source. The public constructor
 * chains to the protected one, which builds the controls and fills the fixed combo-box lists
 * before the config is attached as the data source, so bound SelectedItem values have list entries
 * to match. The two radio-button handlers enable the settings group for the checked interface and
 * disable the other.
 */
namespace LogViewer;

using System;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.RS232;

public partial class SerialSettingsForm : Form {
    private ASAgentConfig config;

    protected SerialSettingsForm() {
        InitializeComponent();
        // Must follow InitializeComponent, which creates the combo boxes being filled.
        InitializeComboBoxes();
    }

    public SerialSettingsForm(ASAgentConfig config)
        : this() {
        this.config = config;
        // Replacing the designer's type placeholder with this instance makes every bound control
        // read from and write to this config.
        this.configBindingSource.DataSource = config;
    }

    private void InitializeComboBoxes() {
        // This only sets up the combo boxes...the textboxes are bound to the Config object.
        // Init Level 1 combo box
        this.level1ComboBox.Items.Add("Standard");
        this.level1ComboBox.Items.Add("No Handshake");
        for (int i = 1; i <= 16; i++) {
            // Adds "SA 01" through "SA 16"; the {0:00} format pads to two digits, so 5 becomes "SA
            // 05".
            level1ComboBox.Items.Add(string.Format("SA {0:00}", i));
        }

        // Init Parity combo box
        parityComboBox.DataSource = Enum.GetValues(typeof(Parity));

        // Init Stop Bits combo box
        stopBitsComboBox.DataSource = Enum.GetValues(typeof(StopBits));

        // Init Handshake combo box
        this.handshakeComboBox.DataSource = Enum.GetValues(typeof(Handshake));

        // Init Baud Rate combo box
        this.baudRateComboBox.Items.AddRange(
            new object[] {
                300, // 300
                1200, // 1,200
                2400, // 2,400
                4800, // 4,800
                9600, // 9,600
                19200, // 19,200
                38400, // 38,400
                57600, // 57,600
                115200, // 115,200
                230400, // 230,400
                460800, // 460,800
                921600 }); // 921,600
        dataBitsComboBox.Items.AddRange(
            new object[] {
                7, // 7
                8 }); // 8
    }

    private void usbIpRadioButton_CheckedChanged(object sender, EventArgs e) {
        // Only the button that became checked acts; the one losing its check also raises the event
        // but changes nothing.
        if (this.usbIpRadioButton.Checked) {
            this.usbIpGroupBox.Enabled = true;
            this.serialGroupBox.Enabled = false;
        }
    }

    private void serialRadioButton_CheckedChanged(object sender, EventArgs e) {
        if (this.serialRadioButton.Checked) {
            this.usbIpGroupBox.Enabled = false;
            this.serialGroupBox.Enabled = true;
        }
    }
}
