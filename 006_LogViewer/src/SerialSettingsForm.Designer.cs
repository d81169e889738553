namespace LogViewer;

using System.Windows.Forms;

partial class SerialSettingsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Label configNameLabel;
    private TextBox configNameTextBox;
    private TextBox configDescriptionTextBox;
    private Label configDescriptionLabel;
    private Button okButton;
    private Button cancelButton;
    private System.Windows.Forms.TableLayoutPanel serialTableLayoutPanel;
    private ComboBox level1ComboBox;
    private Label level1Label;
    private Label dataBitsLabel;
    private Label baudRateLabel;
    private Label parityLabel;
    private Label stopBitsLabel;
    private Label handshakeLabel;
    private ComboBox baudRateComboBox;
    private ComboBox dataBitsComboBox;
    private ComboBox parityComboBox;
    private ComboBox stopBitsComboBox;
    private ComboBox handshakeComboBox;
    private BindingSource configBindingSource;
    private Label sa00AliasLabel;
    private Label mainMenuAliasLabel;
    private TextBox sa00AliasTextBox;
    private TextBox mainMenuAliasTextBox;
    private GroupBox interfaceGroupBox;
    private GroupBox usbIpGroupBox;
    private GroupBox serialGroupBox;
    private RadioButton serialRadioButton;
    private RadioButton usbIpRadioButton;
    private TextBox portTextBox;
    private Label portLabel;
    private TextBox ipAliasTextBox;
    private Label loopedRepeaterLabel;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.configNameLabel = new System.Windows.Forms.Label();
        this.configNameTextBox = new System.Windows.Forms.TextBox();
        this.configBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.configDescriptionTextBox = new System.Windows.Forms.TextBox();
        this.configDescriptionLabel = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.serialTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.level1ComboBox = new System.Windows.Forms.ComboBox();
        this.level1Label = new System.Windows.Forms.Label();
        this.dataBitsLabel = new System.Windows.Forms.Label();
        this.baudRateLabel = new System.Windows.Forms.Label();
        this.parityLabel = new System.Windows.Forms.Label();
        this.stopBitsLabel = new System.Windows.Forms.Label();
        this.handshakeLabel = new System.Windows.Forms.Label();
        this.baudRateComboBox = new System.Windows.Forms.ComboBox();
        this.dataBitsComboBox = new System.Windows.Forms.ComboBox();
        this.parityComboBox = new System.Windows.Forms.ComboBox();
        this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
        this.handshakeComboBox = new System.Windows.Forms.ComboBox();
        this.mainMenuAliasLabel = new System.Windows.Forms.Label();
        this.sa00AliasLabel = new System.Windows.Forms.Label();
        this.sa00AliasTextBox = new System.Windows.Forms.TextBox();
        this.mainMenuAliasTextBox = new System.Windows.Forms.TextBox();
        this.interfaceGroupBox = new System.Windows.Forms.GroupBox();
        this.serialRadioButton = new System.Windows.Forms.RadioButton();
        this.usbIpRadioButton = new System.Windows.Forms.RadioButton();
        this.ipAliasTextBox = new System.Windows.Forms.TextBox();
        this.loopedRepeaterLabel = new System.Windows.Forms.Label();
        this.usbIpGroupBox = new System.Windows.Forms.GroupBox();
        this.portTextBox = new System.Windows.Forms.TextBox();
        this.portLabel = new System.Windows.Forms.Label();
        this.serialGroupBox = new System.Windows.Forms.GroupBox();
        ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).BeginInit();
        this.serialTableLayoutPanel.SuspendLayout();
        this.interfaceGroupBox.SuspendLayout();
        this.usbIpGroupBox.SuspendLayout();
        this.serialGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // configNameLabel
        // 
        this.configNameLabel.AutoSize = true;
        this.configNameLabel.Location = new System.Drawing.Point(18, 15);
        this.configNameLabel.Name = "configNameLabel";
        this.configNameLabel.Size = new System.Drawing.Size(66, 13);
        this.configNameLabel.TabIndex = 0;
        this.configNameLabel.Text = "Config Name";
        // 
        // configNameTextBox
        // 
        this.configNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.configNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "Name", true));
        this.configNameTextBox.Location = new System.Drawing.Point(101, 12);
        this.configNameTextBox.Name = "configNameTextBox";
        this.configNameTextBox.ReadOnly = true;
        this.configNameTextBox.Size = new System.Drawing.Size(350, 20);
        this.configNameTextBox.TabIndex = 1;
        // 
        // configBindingSource
        // 
        this.configBindingSource.DataSource = typeof(MIPCommon.Domain.ASAgentConfig);
        // 
        // configDescriptionTextBox
        // 
        this.configDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.configDescriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "Description", true));
        this.configDescriptionTextBox.Location = new System.Drawing.Point(101, 38);
        this.configDescriptionTextBox.Name = "configDescriptionTextBox";
        this.configDescriptionTextBox.Size = new System.Drawing.Size(350, 20);
        this.configDescriptionTextBox.TabIndex = 3;
        // 
        // configDescriptionLabel
        // 
        this.configDescriptionLabel.AutoSize = true;
        this.configDescriptionLabel.Location = new System.Drawing.Point(18, 41);
        this.configDescriptionLabel.Name = "configDescriptionLabel";
        this.configDescriptionLabel.Size = new System.Drawing.Size(83, 13);
        this.configDescriptionLabel.TabIndex = 2;
        this.configDescriptionLabel.Text = "Config Description";
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(376, 340);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 4;
        this.okButton.Text = "&OK";
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(295, 340);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = "Canc&el";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // serialTableLayoutPanel
        // 
        this.serialTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.serialTableLayoutPanel.ColumnCount = 4;
        this.serialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
        this.serialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.serialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
        this.serialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.serialTableLayoutPanel.Controls.Add(this.level1ComboBox, 1, 0);
        this.serialTableLayoutPanel.Controls.Add(this.level1Label, 0, 0);
        this.serialTableLayoutPanel.Controls.Add(this.dataBitsLabel, 0, 2);
        this.serialTableLayoutPanel.Controls.Add(this.baudRateLabel, 0, 1);
        this.serialTableLayoutPanel.Controls.Add(this.parityLabel, 2, 0);
        this.serialTableLayoutPanel.Controls.Add(this.stopBitsLabel, 2, 1);
        this.serialTableLayoutPanel.Controls.Add(this.handshakeLabel, 2, 2);
        this.serialTableLayoutPanel.Controls.Add(this.baudRateComboBox, 1, 1);
        this.serialTableLayoutPanel.Controls.Add(this.dataBitsComboBox, 1, 2);
        this.serialTableLayoutPanel.Controls.Add(this.parityComboBox, 3, 0);
        this.serialTableLayoutPanel.Controls.Add(this.stopBitsComboBox, 3, 1);
        this.serialTableLayoutPanel.Controls.Add(this.handshakeComboBox, 3, 2);
        this.serialTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
        this.serialTableLayoutPanel.Name = "serialTableLayoutPanel";
        this.serialTableLayoutPanel.RowCount = 4;
        this.serialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.serialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.serialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.serialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.serialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.serialTableLayoutPanel.Size = new System.Drawing.Size(432, 80);
        this.serialTableLayoutPanel.TabIndex = 6;
        // 
        // level1ComboBox
        // 
        this.level1ComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "ReceiveMode", true));
        this.level1ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.level1ComboBox.FormattingEnabled = true;
        this.level1ComboBox.Location = new System.Drawing.Point(84, 0);
        this.level1ComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.level1ComboBox.Name = "level1ComboBox";
        this.level1ComboBox.Size = new System.Drawing.Size(136, 21);
        this.level1ComboBox.TabIndex = 1;
        // 
        // level1Label
        // 
        this.level1Label.AutoSize = true;
        this.level1Label.Dock = System.Windows.Forms.DockStyle.Left;
        this.level1Label.Location = new System.Drawing.Point(0, 0);
        this.level1Label.Margin = new System.Windows.Forms.Padding(0);
        this.level1Label.Name = "level1Label";
        this.level1Label.Size = new System.Drawing.Size(53, 25);
        this.level1Label.TabIndex = 0;
        this.level1Label.Text = "Level 1:";
        this.level1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // dataBitsLabel
        // 
        this.dataBitsLabel.AutoSize = true;
        this.dataBitsLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.dataBitsLabel.Location = new System.Drawing.Point(0, 25);
        this.dataBitsLabel.Margin = new System.Windows.Forms.Padding(0);
        this.dataBitsLabel.Name = "dataBitsLabel";
        this.dataBitsLabel.Size = new System.Drawing.Size(58, 25);
        this.dataBitsLabel.TabIndex = 2;
        this.dataBitsLabel.Text = "Data Bits:";
        this.dataBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // baudRateLabel
        // 
        this.baudRateLabel.AutoSize = true;
        this.baudRateLabel.Dock = System.Windows.Forms.DockStyle.Left;
        this.baudRateLabel.Location = new System.Drawing.Point(0, 50);
        this.baudRateLabel.Margin = new System.Windows.Forms.Padding(0);
        this.baudRateLabel.Name = "baudRateLabel";
        this.baudRateLabel.Size = new System.Drawing.Size(50, 25);
        this.baudRateLabel.TabIndex = 4;
        this.baudRateLabel.Text = "Baud Rate:";
        this.baudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // parityLabel
        // 
        this.parityLabel.AutoSize = true;
        this.parityLabel.Dock = System.Windows.Forms.DockStyle.Right;
        this.parityLabel.Location = new System.Drawing.Point(263, 0);
        this.parityLabel.Margin = new System.Windows.Forms.Padding(0);
        this.parityLabel.Name = "parityLabel";
        this.parityLabel.Size = new System.Drawing.Size(33, 25);
        this.parityLabel.TabIndex = 6;
        this.parityLabel.Text = "Parity";
        this.parityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // stopBitsLabel
        // 
        this.stopBitsLabel.AutoSize = true;
        this.stopBitsLabel.Dock = System.Windows.Forms.DockStyle.Right;
        this.stopBitsLabel.Location = new System.Drawing.Point(247, 25);
        this.stopBitsLabel.Margin = new System.Windows.Forms.Padding(0);
        this.stopBitsLabel.Name = "stopBitsLabel";
        this.stopBitsLabel.Size = new System.Drawing.Size(49, 25);
        this.stopBitsLabel.TabIndex = 8;
        this.stopBitsLabel.Text = "Stop Bits:";
        this.stopBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // handshakeLabel
        // 
        this.handshakeLabel.AutoSize = true;
        this.handshakeLabel.Dock = System.Windows.Forms.DockStyle.Right;
        this.handshakeLabel.Location = new System.Drawing.Point(231, 50);
        this.handshakeLabel.Margin = new System.Windows.Forms.Padding(0);
        this.handshakeLabel.Name = "handshakeLabel";
        this.handshakeLabel.Size = new System.Drawing.Size(65, 25);
        this.handshakeLabel.TabIndex = 10;
        this.handshakeLabel.Text = "Handshake:";
        this.handshakeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // baudRateComboBox
        // 
        this.baudRateComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.configBindingSource, "BaudRate", true));
        this.baudRateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baudRateComboBox.FormattingEnabled = true;
        this.baudRateComboBox.Location = new System.Drawing.Point(84, 25);
        this.baudRateComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.baudRateComboBox.Name = "baudRateComboBox";
        this.baudRateComboBox.Size = new System.Drawing.Size(136, 21);
        this.baudRateComboBox.TabIndex = 3;
        // 
        // dataBitsComboBox
        // 
        this.dataBitsComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.configBindingSource, "DataBits", true));
        this.dataBitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dataBitsComboBox.FormattingEnabled = true;
        this.dataBitsComboBox.Location = new System.Drawing.Point(84, 50);
        this.dataBitsComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.dataBitsComboBox.Name = "dataBitsComboBox";
        this.dataBitsComboBox.Size = new System.Drawing.Size(136, 21);
        this.dataBitsComboBox.TabIndex = 5;
        // 
        // parityComboBox
        // 
        this.parityComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.configBindingSource, "Parity", true));
        this.parityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.parityComboBox.FormattingEnabled = true;
        this.parityComboBox.Location = new System.Drawing.Point(296, 0);
        this.parityComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.parityComboBox.Name = "parityComboBox";
        this.parityComboBox.Size = new System.Drawing.Size(136, 21);
        this.parityComboBox.TabIndex = 7;
        // 
        // stopBitsComboBox
        // 
        this.stopBitsComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.configBindingSource, "StopBits", true));
        this.stopBitsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.stopBitsComboBox.FormattingEnabled = true;
        this.stopBitsComboBox.Location = new System.Drawing.Point(296, 25);
        this.stopBitsComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.stopBitsComboBox.Name = "stopBitsComboBox";
        this.stopBitsComboBox.Size = new System.Drawing.Size(136, 21);
        this.stopBitsComboBox.TabIndex = 9;
        // 
        // handshakeComboBox
        // 
        this.handshakeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.configBindingSource, "Handshake", true));
        this.handshakeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.handshakeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.handshakeComboBox.FormattingEnabled = true;
        this.handshakeComboBox.Location = new System.Drawing.Point(296, 50);
        this.handshakeComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.handshakeComboBox.Name = "handshakeComboBox";
        this.handshakeComboBox.Size = new System.Drawing.Size(136, 21);
        this.handshakeComboBox.TabIndex = 11;
        // 
        // mainMenuAliasLabel
        // 
        this.mainMenuAliasLabel.AutoSize = true;
        this.mainMenuAliasLabel.Location = new System.Drawing.Point(6, 44);
        this.mainMenuAliasLabel.Margin = new System.Windows.Forms.Padding(0);
        this.mainMenuAliasLabel.Name = "mainMenuAliasLabel";
        this.mainMenuAliasLabel.Size = new System.Drawing.Size(82, 13);
        this.mainMenuAliasLabel.TabIndex = 12;
        this.mainMenuAliasLabel.Text = "Main Menu Alias:";
        this.mainMenuAliasLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // sa00AliasLabel
        // 
        this.sa00AliasLabel.AutoSize = true;
        this.sa00AliasLabel.Location = new System.Drawing.Point(226, 44);
        this.sa00AliasLabel.Margin = new System.Windows.Forms.Padding(0);
        this.sa00AliasLabel.Name = "sa00AliasLabel";
        this.sa00AliasLabel.Size = new System.Drawing.Size(73, 13);
        this.sa00AliasLabel.TabIndex = 13;
        this.sa00AliasLabel.Text = "SA 00 Alias:";
        this.sa00AliasLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // sa00AliasTextBox
        // 
        this.sa00AliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.sa00AliasTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "SA00Alias", true));
        this.sa00AliasTextBox.Location = new System.Drawing.Point(301, 41);
        this.sa00AliasTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.sa00AliasTextBox.Name = "sa00AliasTextBox";
        this.sa00AliasTextBox.Size = new System.Drawing.Size(136, 20);
        this.sa00AliasTextBox.TabIndex = 14;
        // 
        // mainMenuAliasTextBox
        // 
        this.mainMenuAliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.mainMenuAliasTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "MainMenuAlias", true));
        this.mainMenuAliasTextBox.Location = new System.Drawing.Point(90, 41);
        this.mainMenuAliasTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.mainMenuAliasTextBox.Name = "mainMenuAliasTextBox";
        this.mainMenuAliasTextBox.Size = new System.Drawing.Size(136, 20);
        this.mainMenuAliasTextBox.TabIndex = 15;
        // 
        // interfaceGroupBox
        // 
        this.interfaceGroupBox.Controls.Add(this.serialRadioButton);
        this.interfaceGroupBox.Controls.Add(this.usbIpRadioButton);
        this.interfaceGroupBox.Controls.Add(this.ipAliasTextBox);
        this.interfaceGroupBox.Controls.Add(this.sa00AliasTextBox);
        this.interfaceGroupBox.Controls.Add(this.mainMenuAliasTextBox);
        this.interfaceGroupBox.Controls.Add(this.sa00AliasLabel);
        this.interfaceGroupBox.Controls.Add(this.loopedRepeaterLabel);
        this.interfaceGroupBox.Controls.Add(this.mainMenuAliasLabel);
        this.interfaceGroupBox.Location = new System.Drawing.Point(12, 64);
        this.interfaceGroupBox.Name = "interfaceGroupBox";
        this.interfaceGroupBox.Size = new System.Drawing.Size(441, 96);
        this.interfaceGroupBox.TabIndex = 7;
        this.interfaceGroupBox.TabStop = false;
        this.interfaceGroupBox.Text = "Interface";
        // 
        // serialRadioButton
        // 
        this.serialRadioButton.AutoSize = true;
        this.serialRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.configBindingSource, "SerialMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this.serialRadioButton.Location = new System.Drawing.Point(229, 21);
        this.serialRadioButton.Name = "serialRadioButton";
        this.serialRadioButton.Size = new System.Drawing.Size(51, 17);
        this.serialRadioButton.TabIndex = 1;
        this.serialRadioButton.Text = "Serial";
        this.serialRadioButton.UseVisualStyleBackColor = true;
        this.serialRadioButton.CheckedChanged += new System.EventHandler(this.serialRadioButton_CheckedChanged);
        // 
        // usbIpRadioButton
        // 
        this.usbIpRadioButton.AutoSize = true;
        this.usbIpRadioButton.Checked = true;
        this.usbIpRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.configBindingSource, "USBMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this.usbIpRadioButton.Location = new System.Drawing.Point(9, 19);
        this.usbIpRadioButton.Name = "usbIpRadioButton";
        this.usbIpRadioButton.Size = new System.Drawing.Size(61, 17);
        this.usbIpRadioButton.TabIndex = 0;
        this.usbIpRadioButton.TabStop = true;
        this.usbIpRadioButton.Text = "USB/IP";
        this.usbIpRadioButton.UseVisualStyleBackColor = true;
        this.usbIpRadioButton.CheckedChanged += new System.EventHandler(this.usbIpRadioButton_CheckedChanged);
        // 
        // ipAliasTextBox
        // 
        this.ipAliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.ipAliasTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "IPAlias", true));
        this.ipAliasTextBox.Location = new System.Drawing.Point(90, 69);
        this.ipAliasTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.ipAliasTextBox.Name = "ipAliasTextBox";
        this.ipAliasTextBox.Size = new System.Drawing.Size(136, 20);
        this.ipAliasTextBox.TabIndex = 14;
        // 
        // loopedRepeaterLabel
        // 
        this.loopedRepeaterLabel.AutoSize = true;
        this.loopedRepeaterLabel.Location = new System.Drawing.Point(6, 72);
        this.loopedRepeaterLabel.Margin = new System.Windows.Forms.Padding(0);
        this.loopedRepeaterLabel.Name = "loopedRepeaterLabel";
        this.loopedRepeaterLabel.Size = new System.Drawing.Size(81, 13);
        this.loopedRepeaterLabel.TabIndex = 12;
        this.loopedRepeaterLabel.Text = "Looped Repeater:";
        this.loopedRepeaterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // usbIpGroupBox
        // 
        this.usbIpGroupBox.Controls.Add(this.portTextBox);
        this.usbIpGroupBox.Controls.Add(this.portLabel);
        this.usbIpGroupBox.Location = new System.Drawing.Point(12, 166);
        this.usbIpGroupBox.Name = "usbIpGroupBox";
        this.usbIpGroupBox.Size = new System.Drawing.Size(441, 46);
        this.usbIpGroupBox.TabIndex = 8;
        this.usbIpGroupBox.TabStop = false;
        this.usbIpGroupBox.Text = "USB/IP Settings";
        // 
        // portTextBox
        // 
        this.portTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "Port", true));
        this.portTextBox.Location = new System.Drawing.Point(90, 19);
        this.portTextBox.Name = "portTextBox";
        this.portTextBox.Size = new System.Drawing.Size(136, 20);
        this.portTextBox.TabIndex = 1;
        // 
        // portLabel
        // 
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new System.Drawing.Point(6, 22);
        this.portLabel.Name = "portLabel";
        this.portLabel.Size = new System.Drawing.Size(26, 13);
        this.portLabel.TabIndex = 0;
        this.portLabel.Text = "Port";
        // 
        // serialGroupBox
        // 
        this.serialGroupBox.Controls.Add(this.serialTableLayoutPanel);
        this.serialGroupBox.Location = new System.Drawing.Point(12, 218);
        this.serialGroupBox.Name = "serialGroupBox";
        this.serialGroupBox.Size = new System.Drawing.Size(441, 104);
        this.serialGroupBox.TabIndex = 9;
        this.serialGroupBox.TabStop = false;
        this.serialGroupBox.Text = "Serial Settings";
        // 
        // SerialSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(463, 375);
        this.Controls.Add(this.serialGroupBox);
        this.Controls.Add(this.usbIpGroupBox);
        this.Controls.Add(this.interfaceGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.configDescriptionTextBox);
        this.Controls.Add(this.configDescriptionLabel);
        this.Controls.Add(this.configNameTextBox);
        this.Controls.Add(this.configNameLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SerialSettingsForm";
        this.Text = "Edit Serial Configuration";
        ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).EndInit();
        this.serialTableLayoutPanel.ResumeLayout(false);
        this.serialTableLayoutPanel.PerformLayout();
        this.interfaceGroupBox.ResumeLayout(false);
        this.interfaceGroupBox.PerformLayout();
        this.usbIpGroupBox.ResumeLayout(false);
        this.usbIpGroupBox.PerformLayout();
        this.serialGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

}
