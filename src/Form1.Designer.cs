namespace SigGenV1
{
  partial class Form1
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.comboBoxCOM = new System.Windows.Forms.ComboBox();
      this.buttonConnect = new System.Windows.Forms.Button();
      this.unitInfoBox = new System.Windows.Forms.TextBox();
      this.textBoxRef = new System.Windows.Forms.TextBox();
      this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
      this.comboBoxCommand = new System.Windows.Forms.ComboBox();
      this.buttonSendCom = new System.Windows.Forms.Button();
      this.buttonSearch = new System.Windows.Forms.Button();
      this.label16 = new System.Windows.Forms.Label();
      this.numericUpDownPower = new System.Windows.Forms.NumericUpDown();
      this.groupBoxConfigs = new System.Windows.Forms.GroupBox();
      this.textBoxTemperature = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxVoltage = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelAtten = new System.Windows.Forms.Label();
      this.imageMHz = new System.Windows.Forms.Label();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.groupBoxList = new System.Windows.Forms.GroupBox();
      this.buttonLoadList = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.textBoxLoaded = new System.Windows.Forms.TextBox();
      this.buttonSaveList = new System.Windows.Forms.Button();
      this.textBoxList = new System.Windows.Forms.TextBox();
      this.button1 = new System.Windows.Forms.Button();
      this.buttonClearList = new System.Windows.Forms.Button();
      this.groupBoxMode = new System.Windows.Forms.GroupBox();
      this.radioButtonModeList = new System.Windows.Forms.RadioButton();
      this.radioButtonModeScan = new System.Windows.Forms.RadioButton();
      this.buttonStart = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.buttonSaveScan = new System.Windows.Forms.Button();
      this.buttonAbort = new System.Windows.Forms.Button();
      this.buttonRFON = new System.Windows.Forms.Button();
      this.buttonRFOFF = new System.Windows.Forms.Button();
      this.buttonSaveNVM = new System.Windows.Forms.Button();
      this.linkLabelSupport = new System.Windows.Forms.LinkLabel();
      this.groupBoxScan = new System.Windows.Forms.GroupBox();
      this.progressBarSweep = new System.Windows.Forms.ProgressBar();
      this.textBoxSweepTime = new System.Windows.Forms.TextBox();
      this.textBoxSweepStep = new System.Windows.Forms.TextBox();
      this.comboSweepMode = new System.Windows.Forms.ComboBox();
      this.comboSweepDir = new System.Windows.Forms.ComboBox();
      this.textBoxSweepStop = new System.Windows.Forms.TextBox();
      this.textBoxSweepDwell = new System.Windows.Forms.TextBox();
      this.textBoxSweepPoints = new System.Windows.Forms.TextBox();
      this.textBoxSweepStart = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.timerSweepReset = new System.Windows.Forms.Timer(this.components);
      this.labelVersion = new System.Windows.Forms.Label();
      this.timerMonitor = new System.Windows.Forms.Timer(this.components);
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.groupBoxChan = new System.Windows.Forms.GroupBox();
      this.radioButtonCH2 = new System.Windows.Forms.RadioButton();
      this.radioButtonCH1 = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPower)).BeginInit();
      this.groupBoxConfigs.SuspendLayout();
      this.groupBoxList.SuspendLayout();
      this.groupBoxMode.SuspendLayout();
      this.groupBoxScan.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.groupBoxChan.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBoxCOM
      // 
      this.comboBoxCOM.FormattingEnabled = true;
      this.comboBoxCOM.Location = new System.Drawing.Point(77, 19);
      this.comboBoxCOM.Name = "comboBoxCOM";
      this.comboBoxCOM.Size = new System.Drawing.Size(123, 21);
      this.comboBoxCOM.TabIndex = 1;
      this.comboBoxCOM.SelectedIndexChanged += new System.EventHandler(this.COMselectBox_SelectedIndexChanged);
      // 
      // buttonConnect
      // 
      this.buttonConnect.Enabled = false;
      this.buttonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonConnect.Location = new System.Drawing.Point(205, 17);
      this.buttonConnect.Name = "buttonConnect";
      this.buttonConnect.Size = new System.Drawing.Size(105, 22);
      this.buttonConnect.TabIndex = 2;
      this.buttonConnect.Text = "Connect";
      this.buttonConnect.UseVisualStyleBackColor = true;
      this.buttonConnect.Click += new System.EventHandler(this.COMbutton_Click);
      // 
      // unitInfoBox
      // 
      this.unitInfoBox.BackColor = System.Drawing.SystemColors.Window;
      this.unitInfoBox.Location = new System.Drawing.Point(6, 46);
      this.unitInfoBox.MaxLength = 255;
      this.unitInfoBox.Name = "unitInfoBox";
      this.unitInfoBox.ReadOnly = true;
      this.unitInfoBox.Size = new System.Drawing.Size(303, 20);
      this.unitInfoBox.TabIndex = 33;
      this.unitInfoBox.TabStop = false;
      this.unitInfoBox.WordWrap = false;
      // 
      // textBoxRef
      // 
      this.textBoxRef.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxRef.Location = new System.Drawing.Point(82, 72);
      this.textBoxRef.MaxLength = 32;
      this.textBoxRef.Name = "textBoxRef";
      this.textBoxRef.ReadOnly = true;
      this.textBoxRef.Size = new System.Drawing.Size(123, 20);
      this.textBoxRef.TabIndex = 34;
      this.textBoxRef.TabStop = false;
      this.textBoxRef.WordWrap = false;
      // 
      // linkLabelHelp
      // 
      this.linkLabelHelp.AutoSize = true;
      this.linkLabelHelp.Location = new System.Drawing.Point(355, 35);
      this.linkLabelHelp.Name = "linkLabelHelp";
      this.linkLabelHelp.Size = new System.Drawing.Size(32, 13);
      this.linkLabelHelp.TabIndex = 9;
      this.linkLabelHelp.TabStop = true;
      this.linkLabelHelp.Text = "Help!";
      this.toolTip1.SetToolTip(this.linkLabelHelp, "Directions for sweeping");
      this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Help_LinkClicked);
      // 
      // comboBoxCommand
      // 
      this.comboBoxCommand.Enabled = false;
      this.comboBoxCommand.FormattingEnabled = true;
      this.comboBoxCommand.Items.AddRange(new object[] {
            "ABORT",
            "SYST:ERR?",
            "SYST:DBG?",
            "*RST",
            "*CLS",
            "*SAVESTATE",
            "*CLEANSTATE",
            "SYST:PRES",
            "TRIG:STEP",
            "TRIG:SWEEP",
            "SWE:READY?",
            "SWE:INDEX?",
            "LIST:SIZE?",
            "LIST:MAX?",
            "LIST:CLEAR",
            "*DISPLAY ON",
            "*DISPLAY OFF",
            "*BUZZER ON",
            "*BUZZER OFF",
            "INPMODE:SWEEP",
            "INPMODE:RFO"});
      this.comboBoxCommand.Location = new System.Drawing.Point(6, 125);
      this.comboBoxCommand.Name = "comboBoxCommand";
      this.comboBoxCommand.Size = new System.Drawing.Size(206, 21);
      this.comboBoxCommand.TabIndex = 35;
      this.comboBoxCommand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ComboBoxCommand_KeyUp);
      // 
      // buttonSendCom
      // 
      this.buttonSendCom.Enabled = false;
      this.buttonSendCom.Location = new System.Drawing.Point(218, 123);
      this.buttonSendCom.Name = "buttonSendCom";
      this.buttonSendCom.Size = new System.Drawing.Size(91, 22);
      this.buttonSendCom.TabIndex = 40;
      this.buttonSendCom.Text = "Send Command";
      this.buttonSendCom.UseVisualStyleBackColor = true;
      this.buttonSendCom.Click += new System.EventHandler(this.buttonSendCom_Click);
      // 
      // buttonSearch
      // 
      this.buttonSearch.BackColor = System.Drawing.Color.LimeGreen;
      this.buttonSearch.Location = new System.Drawing.Point(6, 17);
      this.buttonSearch.Name = "buttonSearch";
      this.buttonSearch.Size = new System.Drawing.Size(65, 22);
      this.buttonSearch.TabIndex = 2;
      this.buttonSearch.Text = "Search";
      this.buttonSearch.UseVisualStyleBackColor = false;
      this.buttonSearch.Click += new System.EventHandler(this.buttonReload_Click);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label16.Location = new System.Drawing.Point(7, 154);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(69, 16);
      this.label16.TabIndex = 42;
      this.label16.Text = "RF Power:";
      // 
      // numericUpDownPower
      // 
      this.numericUpDownPower.DecimalPlaces = 2;
      this.numericUpDownPower.Enabled = false;
      this.numericUpDownPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericUpDownPower.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
      this.numericUpDownPower.Location = new System.Drawing.Point(95, 150);
      this.numericUpDownPower.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDownPower.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
      this.numericUpDownPower.Name = "numericUpDownPower";
      this.numericUpDownPower.Size = new System.Drawing.Size(115, 26);
      this.numericUpDownPower.TabIndex = 43;
      this.numericUpDownPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numericUpDownPower.ValueChanged += new System.EventHandler(this.attenuator_save);
      // 
      // groupBoxConfigs
      // 
      this.groupBoxConfigs.Controls.Add(this.textBoxTemperature);
      this.groupBoxConfigs.Controls.Add(this.label3);
      this.groupBoxConfigs.Controls.Add(this.label2);
      this.groupBoxConfigs.Controls.Add(this.textBoxVoltage);
      this.groupBoxConfigs.Controls.Add(this.label1);
      this.groupBoxConfigs.Controls.Add(this.labelAtten);
      this.groupBoxConfigs.Controls.Add(this.comboBoxCOM);
      this.groupBoxConfigs.Controls.Add(this.buttonSearch);
      this.groupBoxConfigs.Controls.Add(this.buttonConnect);
      this.groupBoxConfigs.Controls.Add(this.numericUpDownPower);
      this.groupBoxConfigs.Controls.Add(this.unitInfoBox);
      this.groupBoxConfigs.Controls.Add(this.textBoxRef);
      this.groupBoxConfigs.Controls.Add(this.label16);
      this.groupBoxConfigs.Controls.Add(this.buttonSendCom);
      this.groupBoxConfigs.Controls.Add(this.comboBoxCommand);
      this.groupBoxConfigs.Location = new System.Drawing.Point(406, 9);
      this.groupBoxConfigs.Name = "groupBoxConfigs";
      this.groupBoxConfigs.Size = new System.Drawing.Size(352, 180);
      this.groupBoxConfigs.TabIndex = 50;
      this.groupBoxConfigs.TabStop = false;
      this.groupBoxConfigs.Text = "Device Configuration";
      // 
      // textBoxTemperature
      // 
      this.textBoxTemperature.Cursor = System.Windows.Forms.Cursors.Hand;
      this.textBoxTemperature.Location = new System.Drawing.Point(198, 98);
      this.textBoxTemperature.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
      this.textBoxTemperature.MaxLength = 16;
      this.textBoxTemperature.Name = "textBoxTemperature";
      this.textBoxTemperature.ReadOnly = true;
      this.textBoxTemperature.Size = new System.Drawing.Size(57, 20);
      this.textBoxTemperature.TabIndex = 54;
      this.toolTip1.SetToolTip(this.textBoxTemperature, "Click to update");
      this.textBoxTemperature.WordWrap = false;
      this.textBoxTemperature.Click += new System.EventHandler(this.textBoxTemperature_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(143, 98);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(46, 16);
      this.label3.TabIndex = 53;
      this.label3.Text = "Temp:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(7, 98);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(57, 16);
      this.label2.TabIndex = 52;
      this.label2.Text = "Voltage:";
      // 
      // textBoxVoltage
      // 
      this.textBoxVoltage.Cursor = System.Windows.Forms.Cursors.Hand;
      this.textBoxVoltage.Location = new System.Drawing.Point(77, 98);
      this.textBoxVoltage.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
      this.textBoxVoltage.MaxLength = 16;
      this.textBoxVoltage.Name = "textBoxVoltage";
      this.textBoxVoltage.ReadOnly = true;
      this.textBoxVoltage.Size = new System.Drawing.Size(57, 20);
      this.textBoxVoltage.TabIndex = 51;
      this.toolTip1.SetToolTip(this.textBoxVoltage, "Click to update");
      this.textBoxVoltage.WordWrap = false;
      this.textBoxVoltage.Click += new System.EventHandler(this.textBoxVoltage_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(5, 72);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(73, 16);
      this.label1.TabIndex = 50;
      this.label1.Text = "Reference:";
      // 
      // labelAtten
      // 
      this.labelAtten.AutoSize = true;
      this.labelAtten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelAtten.Location = new System.Drawing.Point(217, 154);
      this.labelAtten.Name = "labelAtten";
      this.labelAtten.Size = new System.Drawing.Size(35, 16);
      this.labelAtten.TabIndex = 49;
      this.labelAtten.Text = "dBm";
      // 
      // imageMHz
      // 
      this.imageMHz.AutoSize = true;
      this.imageMHz.BackColor = System.Drawing.Color.Black;
      this.imageMHz.ForeColor = System.Drawing.Color.White;
      this.imageMHz.Location = new System.Drawing.Point(163, 60);
      this.imageMHz.Name = "imageMHz";
      this.imageMHz.Size = new System.Drawing.Size(46, 13);
      this.imageMHz.TabIndex = 55;
      this.imageMHz.Text = "SWEEP";
      // 
      // statusStrip1
      // 
      this.statusStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
      this.statusStrip1.Location = new System.Drawing.Point(0, 539);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(761, 22);
      this.statusStrip1.TabIndex = 56;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // groupBoxList
      // 
      this.groupBoxList.Controls.Add(this.buttonLoadList);
      this.groupBoxList.Controls.Add(this.label9);
      this.groupBoxList.Controls.Add(this.label8);
      this.groupBoxList.Controls.Add(this.textBoxLoaded);
      this.groupBoxList.Controls.Add(this.buttonSaveList);
      this.groupBoxList.Controls.Add(this.textBoxList);
      this.groupBoxList.Controls.Add(this.button1);
      this.groupBoxList.Controls.Add(this.buttonClearList);
      this.groupBoxList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxList.Location = new System.Drawing.Point(303, 214);
      this.groupBoxList.Name = "groupBoxList";
      this.groupBoxList.Size = new System.Drawing.Size(455, 243);
      this.groupBoxList.TabIndex = 57;
      this.groupBoxList.TabStop = false;
      this.groupBoxList.Text = "List Mode Controls";
      // 
      // buttonLoadList
      // 
      this.buttonLoadList.Location = new System.Drawing.Point(101, 210);
      this.buttonLoadList.Name = "buttonLoadList";
      this.buttonLoadList.Size = new System.Drawing.Size(89, 26);
      this.buttonLoadList.TabIndex = 6;
      this.buttonLoadList.Text = "Load List";
      this.toolTip1.SetToolTip(this.buttonLoadList, "View the list that has been saved to the device memory");
      this.buttonLoadList.UseVisualStyleBackColor = true;
      this.buttonLoadList.Click += new System.EventHandler(this.buttonLoadList_Click);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(7, 30);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(154, 15);
      this.label9.TabIndex = 5;
      this.label9.Text = "Frequency Load List (CSV):";
      this.toolTip1.SetToolTip(this.label9, "100 items max!");
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(339, 33);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(112, 15);
      this.label8.TabIndex = 4;
      this.label8.Text = "loaded frequencies";
      // 
      // textBoxLoaded
      // 
      this.textBoxLoaded.Cursor = System.Windows.Forms.Cursors.Hand;
      this.textBoxLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxLoaded.Location = new System.Drawing.Point(279, 30);
      this.textBoxLoaded.MaxLength = 4;
      this.textBoxLoaded.Name = "textBoxLoaded";
      this.textBoxLoaded.ReadOnly = true;
      this.textBoxLoaded.Size = new System.Drawing.Size(55, 21);
      this.textBoxLoaded.TabIndex = 3;
      this.textBoxLoaded.Text = "0";
      this.textBoxLoaded.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip1.SetToolTip(this.textBoxLoaded, "How many list items are loaded to your device");
      this.textBoxLoaded.Click += new System.EventHandler(this.textBoxLoaded_Click);
      // 
      // buttonSaveList
      // 
      this.buttonSaveList.Location = new System.Drawing.Point(343, 210);
      this.buttonSaveList.Name = "buttonSaveList";
      this.buttonSaveList.Size = new System.Drawing.Size(102, 26);
      this.buttonSaveList.TabIndex = 2;
      this.buttonSaveList.Text = "Save List";
      this.toolTip1.SetToolTip(this.buttonSaveList, "Append this frequency scan list to the device RAM");
      this.buttonSaveList.UseVisualStyleBackColor = true;
      this.buttonSaveList.Click += new System.EventHandler(this.buttonSaveList_Click);
      // 
      // textBoxList
      // 
      this.textBoxList.Location = new System.Drawing.Point(6, 50);
      this.textBoxList.MaxLength = 10000;
      this.textBoxList.Multiline = true;
      this.textBoxList.Name = "textBoxList";
      this.textBoxList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxList.Size = new System.Drawing.Size(441, 155);
      this.textBoxList.TabIndex = 1;
      this.textBoxList.TextChanged += new System.EventHandler(this.textBoxList_TextChanged);
      // 
      // button1
      // 
      this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.857143F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button1.ForeColor = System.Drawing.Color.Fuchsia;
      this.button1.Location = new System.Drawing.Point(227, 213);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 0;
      this.button1.Text = "Test";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Visible = false;
      this.button1.Click += new System.EventHandler(this.button1_Click_1);
      // 
      // buttonClearList
      // 
      this.buttonClearList.Location = new System.Drawing.Point(6, 210);
      this.buttonClearList.Name = "buttonClearList";
      this.buttonClearList.Size = new System.Drawing.Size(89, 26);
      this.buttonClearList.TabIndex = 0;
      this.buttonClearList.Text = "Reset List";
      this.toolTip1.SetToolTip(this.buttonClearList, "Erase the entire scan list stored in device RAM");
      this.buttonClearList.UseVisualStyleBackColor = true;
      this.buttonClearList.Click += new System.EventHandler(this.buttonClearList_Click);
      // 
      // groupBoxMode
      // 
      this.groupBoxMode.Controls.Add(this.radioButtonModeList);
      this.groupBoxMode.Controls.Add(this.radioButtonModeScan);
      this.groupBoxMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxMode.Location = new System.Drawing.Point(12, 136);
      this.groupBoxMode.Name = "groupBoxMode";
      this.groupBoxMode.Size = new System.Drawing.Size(241, 54);
      this.groupBoxMode.TabIndex = 60;
      this.groupBoxMode.TabStop = false;
      this.groupBoxMode.Text = "System Sweep Mode";
      this.toolTip1.SetToolTip(this.groupBoxMode, "First, select a sweep mode to set things up");
      // 
      // radioButtonModeList
      // 
      this.radioButtonModeList.AutoSize = true;
      this.radioButtonModeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioButtonModeList.Location = new System.Drawing.Point(141, 20);
      this.radioButtonModeList.Name = "radioButtonModeList";
      this.radioButtonModeList.Size = new System.Drawing.Size(94, 19);
      this.radioButtonModeList.TabIndex = 1;
      this.radioButtonModeList.TabStop = true;
      this.radioButtonModeList.Tag = "LIST";
      this.radioButtonModeList.Text = "LIST Mode";
      this.toolTip1.SetToolTip(this.radioButtonModeList, "LIST mode sweeps a table of frequencies - also known as frequency hopping");
      this.radioButtonModeList.UseVisualStyleBackColor = true;
      this.radioButtonModeList.Click += new System.EventHandler(this.radioButtonMode_Click);
      // 
      // radioButtonModeScan
      // 
      this.radioButtonModeScan.AutoSize = true;
      this.radioButtonModeScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioButtonModeScan.Location = new System.Drawing.Point(8, 21);
      this.radioButtonModeScan.Name = "radioButtonModeScan";
      this.radioButtonModeScan.Size = new System.Drawing.Size(101, 19);
      this.radioButtonModeScan.TabIndex = 0;
      this.radioButtonModeScan.TabStop = true;
      this.radioButtonModeScan.Tag = "SCAN";
      this.radioButtonModeScan.Text = "SCAN Mode";
      this.toolTip1.SetToolTip(this.radioButtonModeScan, "SCAN mode sweeps a number of equidistant points between a start and stop frequenc" +
        "y");
      this.radioButtonModeScan.UseVisualStyleBackColor = true;
      this.radioButtonModeScan.Click += new System.EventHandler(this.radioButtonMode_Click);
      // 
      // buttonStart
      // 
      this.buttonStart.Enabled = false;
      this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonStart.Location = new System.Drawing.Point(611, 469);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(145, 36);
      this.buttonStart.TabIndex = 0;
      this.buttonStart.Text = "START Sweep!";
      this.toolTip1.SetToolTip(this.buttonStart, "Trigger the saved sweep now");
      this.buttonStart.UseVisualStyleBackColor = true;
      this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // buttonSaveScan
      // 
      this.buttonSaveScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonSaveScan.Location = new System.Drawing.Point(6, 259);
      this.buttonSaveScan.Name = "buttonSaveScan";
      this.buttonSaveScan.Size = new System.Drawing.Size(110, 31);
      this.buttonSaveScan.TabIndex = 41;
      this.buttonSaveScan.Text = "Send Settings";
      this.toolTip1.SetToolTip(this.buttonSaveScan, "It is critical to send these settings to the device before starting a sweep!");
      this.buttonSaveScan.UseVisualStyleBackColor = true;
      this.buttonSaveScan.Click += new System.EventHandler(this.buttonSaveScan_Click);
      // 
      // buttonAbort
      // 
      this.buttonAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonAbort.Location = new System.Drawing.Point(460, 469);
      this.buttonAbort.Name = "buttonAbort";
      this.buttonAbort.Size = new System.Drawing.Size(145, 36);
      this.buttonAbort.TabIndex = 65;
      this.buttonAbort.Text = "ABORT!";
      this.toolTip1.SetToolTip(this.buttonAbort, "Stop any sweep in progress");
      this.buttonAbort.UseVisualStyleBackColor = true;
      this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click_1);
      // 
      // buttonRFON
      // 
      this.buttonRFON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonRFON.Location = new System.Drawing.Point(293, 467);
      this.buttonRFON.Name = "buttonRFON";
      this.buttonRFON.Size = new System.Drawing.Size(71, 36);
      this.buttonRFON.TabIndex = 67;
      this.buttonRFON.Text = "RF ON";
      this.toolTip1.SetToolTip(this.buttonRFON, "Starting the sweep will also turn the RF output on");
      this.buttonRFON.UseVisualStyleBackColor = true;
      this.buttonRFON.Click += new System.EventHandler(this.buttonRFON_Click);
      // 
      // buttonRFOFF
      // 
      this.buttonRFOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonRFOFF.Location = new System.Drawing.Point(369, 467);
      this.buttonRFOFF.Name = "buttonRFOFF";
      this.buttonRFOFF.Size = new System.Drawing.Size(71, 36);
      this.buttonRFOFF.TabIndex = 68;
      this.buttonRFOFF.Text = "RF OFF";
      this.toolTip1.SetToolTip(this.buttonRFOFF, "Disable the RF output now");
      this.buttonRFOFF.UseVisualStyleBackColor = true;
      this.buttonRFOFF.Click += new System.EventHandler(this.buttonRFOFF_Click);
      // 
      // buttonSaveNVM
      // 
      this.buttonSaveNVM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonSaveNVM.Location = new System.Drawing.Point(134, 259);
      this.buttonSaveNVM.Name = "buttonSaveNVM";
      this.buttonSaveNVM.Size = new System.Drawing.Size(110, 31);
      this.buttonSaveNVM.TabIndex = 42;
      this.buttonSaveNVM.Text = "Save NVM";
      this.toolTip1.SetToolTip(this.buttonSaveNVM, "Save this sweep to NON-volatile device memory for use later");
      this.buttonSaveNVM.UseVisualStyleBackColor = true;
      this.buttonSaveNVM.Click += new System.EventHandler(this.buttonSaveNVM_Click);
      // 
      // linkLabelSupport
      // 
      this.linkLabelSupport.AutoSize = true;
      this.linkLabelSupport.Location = new System.Drawing.Point(355, 55);
      this.linkLabelSupport.Name = "linkLabelSupport";
      this.linkLabelSupport.Size = new System.Drawing.Size(44, 13);
      this.linkLabelSupport.TabIndex = 71;
      this.linkLabelSupport.TabStop = true;
      this.linkLabelSupport.Text = "Support";
      this.toolTip1.SetToolTip(this.linkLabelSupport, "Online support and downloads");
      this.linkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupport_LinkClicked);
      // 
      // groupBoxScan
      // 
      this.groupBoxScan.BackColor = System.Drawing.SystemColors.Control;
      this.groupBoxScan.Controls.Add(this.buttonSaveNVM);
      this.groupBoxScan.Controls.Add(this.buttonSaveScan);
      this.groupBoxScan.Controls.Add(this.progressBarSweep);
      this.groupBoxScan.Controls.Add(this.textBoxSweepTime);
      this.groupBoxScan.Controls.Add(this.textBoxSweepStep);
      this.groupBoxScan.Controls.Add(this.comboSweepMode);
      this.groupBoxScan.Controls.Add(this.comboSweepDir);
      this.groupBoxScan.Controls.Add(this.textBoxSweepStop);
      this.groupBoxScan.Controls.Add(this.textBoxSweepDwell);
      this.groupBoxScan.Controls.Add(this.textBoxSweepPoints);
      this.groupBoxScan.Controls.Add(this.textBoxSweepStart);
      this.groupBoxScan.Controls.Add(this.label11);
      this.groupBoxScan.Controls.Add(this.label12);
      this.groupBoxScan.Controls.Add(this.label13);
      this.groupBoxScan.Controls.Add(this.label14);
      this.groupBoxScan.Controls.Add(this.label15);
      this.groupBoxScan.Controls.Add(this.label17);
      this.groupBoxScan.Controls.Add(this.label18);
      this.groupBoxScan.Controls.Add(this.label19);
      this.groupBoxScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBoxScan.Location = new System.Drawing.Point(12, 214);
      this.groupBoxScan.Name = "groupBoxScan";
      this.groupBoxScan.Size = new System.Drawing.Size(275, 297);
      this.groupBoxScan.TabIndex = 63;
      this.groupBoxScan.TabStop = false;
      this.groupBoxScan.Text = "Sweep Settings";
      // 
      // progressBarSweep
      // 
      this.progressBarSweep.Enabled = false;
      this.progressBarSweep.Location = new System.Drawing.Point(6, 236);
      this.progressBarSweep.MarqueeAnimationSpeed = 25;
      this.progressBarSweep.Name = "progressBarSweep";
      this.progressBarSweep.Size = new System.Drawing.Size(237, 15);
      this.progressBarSweep.Step = 5;
      this.progressBarSweep.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.progressBarSweep.TabIndex = 40;
      // 
      // textBoxSweepTime
      // 
      this.textBoxSweepTime.Location = new System.Drawing.Point(134, 205);
      this.textBoxSweepTime.MaxLength = 30;
      this.textBoxSweepTime.Name = "textBoxSweepTime";
      this.textBoxSweepTime.ReadOnly = true;
      this.textBoxSweepTime.Size = new System.Drawing.Size(109, 22);
      this.textBoxSweepTime.TabIndex = 39;
      // 
      // textBoxSweepStep
      // 
      this.textBoxSweepStep.Location = new System.Drawing.Point(7, 205);
      this.textBoxSweepStep.Name = "textBoxSweepStep";
      this.textBoxSweepStep.ReadOnly = true;
      this.textBoxSweepStep.Size = new System.Drawing.Size(109, 22);
      this.textBoxSweepStep.TabIndex = 39;
      // 
      // comboSweepMode
      // 
      this.comboSweepMode.FormattingEnabled = true;
      this.comboSweepMode.Items.AddRange(new object[] {
            "Single",
            "Continuous"});
      this.comboSweepMode.Location = new System.Drawing.Point(6, 41);
      this.comboSweepMode.Name = "comboSweepMode";
      this.comboSweepMode.Size = new System.Drawing.Size(110, 24);
      this.comboSweepMode.TabIndex = 37;
      this.comboSweepMode.TextChanged += new System.EventHandler(this.comboSweepMode_TextChanged);
      // 
      // comboSweepDir
      // 
      this.comboSweepDir.FormattingEnabled = true;
      this.comboSweepDir.Items.AddRange(new object[] {
            "UP",
            "DOWN"});
      this.comboSweepDir.Location = new System.Drawing.Point(134, 42);
      this.comboSweepDir.Name = "comboSweepDir";
      this.comboSweepDir.Size = new System.Drawing.Size(109, 24);
      this.comboSweepDir.TabIndex = 37;
      this.comboSweepDir.TextChanged += new System.EventHandler(this.comboSweepDir_TextChanged);
      // 
      // textBoxSweepStop
      // 
      this.textBoxSweepStop.Location = new System.Drawing.Point(134, 154);
      this.textBoxSweepStop.MaxLength = 12;
      this.textBoxSweepStop.Name = "textBoxSweepStop";
      this.textBoxSweepStop.Size = new System.Drawing.Size(110, 22);
      this.textBoxSweepStop.TabIndex = 0;
      this.textBoxSweepStop.Text = "12000";
      this.textBoxSweepStop.TextChanged += new System.EventHandler(this.textBoxSweepStop_TextChanged);
      // 
      // textBoxSweepDwell
      // 
      this.textBoxSweepDwell.Location = new System.Drawing.Point(134, 99);
      this.textBoxSweepDwell.MaxLength = 10;
      this.textBoxSweepDwell.Name = "textBoxSweepDwell";
      this.textBoxSweepDwell.Size = new System.Drawing.Size(110, 22);
      this.textBoxSweepDwell.TabIndex = 0;
      this.textBoxSweepDwell.Text = "500";
      this.textBoxSweepDwell.TextChanged += new System.EventHandler(this.textBoxSweepDwell_TextChanged);
      // 
      // textBoxSweepPoints
      // 
      this.textBoxSweepPoints.Location = new System.Drawing.Point(6, 97);
      this.textBoxSweepPoints.MaxLength = 10;
      this.textBoxSweepPoints.Name = "textBoxSweepPoints";
      this.textBoxSweepPoints.Size = new System.Drawing.Size(110, 22);
      this.textBoxSweepPoints.TabIndex = 0;
      this.textBoxSweepPoints.Text = "11";
      this.textBoxSweepPoints.TextChanged += new System.EventHandler(this.textBoxSweepPoints_TextChanged);
      // 
      // textBoxSweepStart
      // 
      this.textBoxSweepStart.Location = new System.Drawing.Point(6, 154);
      this.textBoxSweepStart.MaxLength = 12;
      this.textBoxSweepStart.Name = "textBoxSweepStart";
      this.textBoxSweepStart.Size = new System.Drawing.Size(110, 22);
      this.textBoxSweepStart.TabIndex = 0;
      this.textBoxSweepStart.Text = "8000";
      this.textBoxSweepStart.TextChanged += new System.EventHandler(this.textBoxSweepStart_TextChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label11.Location = new System.Drawing.Point(148, 136);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(89, 16);
      this.label11.TabIndex = 36;
      this.label11.Text = "Stop (MHz)";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label12.Location = new System.Drawing.Point(34, 22);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(42, 16);
      this.label12.TabIndex = 36;
      this.label12.Text = "Type";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label13.Location = new System.Drawing.Point(149, 80);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(87, 16);
      this.label13.TabIndex = 36;
      this.label13.Text = "Dwell (mS)";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label14.Location = new System.Drawing.Point(31, 78);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(52, 16);
      this.label14.TabIndex = 36;
      this.label14.Text = "Points";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label15.Location = new System.Drawing.Point(155, 23);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(72, 16);
      this.label15.TabIndex = 36;
      this.label15.Text = "Direction";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label17.Location = new System.Drawing.Point(149, 186);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(73, 16);
      this.label17.TabIndex = 36;
      this.label17.Text = "Run Time";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label18.Location = new System.Drawing.Point(25, 186);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(74, 16);
      this.label18.TabIndex = 36;
      this.label18.Text = "Step Size";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label19.Location = new System.Drawing.Point(18, 136);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(92, 16);
      this.label19.TabIndex = 36;
      this.label19.Text = "Start (MHz)";
      // 
      // comboBox1
      // 
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Items.AddRange(new object[] {
            "Single",
            "Continuous"});
      this.comboBox1.Location = new System.Drawing.Point(6, 41);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(110, 21);
      this.comboBox1.TabIndex = 37;
      // 
      // timerSweepReset
      // 
      this.timerSweepReset.Tick += new System.EventHandler(this.sweepReset);
      // 
      // labelVersion
      // 
      this.labelVersion.AutoSize = true;
      this.labelVersion.Location = new System.Drawing.Point(355, 19);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Size = new System.Drawing.Size(20, 13);
      this.labelVersion.TabIndex = 69;
      this.labelVersion.Text = "V0";
      // 
      // timerMonitor
      // 
      this.timerMonitor.Interval = 1000;
      this.timerMonitor.Tick += new System.EventHandler(this.timerConnection_Tick);
      // 
      // pictureBox2
      // 
      this.pictureBox2.Image = global::SweeperPro.Properties.Resources.dslogosquare90;
      this.pictureBox2.Location = new System.Drawing.Point(12, 9);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(100, 107);
      this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox2.TabIndex = 66;
      this.pictureBox2.TabStop = false;
      this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click_1);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBox1.Image = global::SweeperPro.Properties.Resources.sg22000pro_r1_fRONT;
      this.pictureBox1.Location = new System.Drawing.Point(118, 9);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(230, 107);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox1.TabIndex = 64;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Click += new System.EventHandler(this.pictureBox2_Click);
      // 
      // groupBoxChan
      // 
      this.groupBoxChan.Controls.Add(this.radioButtonCH2);
      this.groupBoxChan.Controls.Add(this.radioButtonCH1);
      this.groupBoxChan.Location = new System.Drawing.Point(266, 136);
      this.groupBoxChan.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
      this.groupBoxChan.Name = "groupBoxChan";
      this.groupBoxChan.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
      this.groupBoxChan.Size = new System.Drawing.Size(132, 54);
      this.groupBoxChan.TabIndex = 70;
      this.groupBoxChan.TabStop = false;
      this.groupBoxChan.Text = "Channel";
      this.groupBoxChan.Visible = false;
      // 
      // radioButtonCH2
      // 
      this.radioButtonCH2.AutoSize = true;
      this.radioButtonCH2.Location = new System.Drawing.Point(76, 21);
      this.radioButtonCH2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
      this.radioButtonCH2.Name = "radioButtonCH2";
      this.radioButtonCH2.Size = new System.Drawing.Size(49, 17);
      this.radioButtonCH2.TabIndex = 1;
      this.radioButtonCH2.TabStop = true;
      this.radioButtonCH2.Tag = "CH2";
      this.radioButtonCH2.Text = "CH 2";
      this.radioButtonCH2.UseVisualStyleBackColor = true;
      this.radioButtonCH2.Click += new System.EventHandler(this.radioButtonChan_Click);
      // 
      // radioButtonCH1
      // 
      this.radioButtonCH1.AutoSize = true;
      this.radioButtonCH1.Location = new System.Drawing.Point(11, 21);
      this.radioButtonCH1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
      this.radioButtonCH1.Name = "radioButtonCH1";
      this.radioButtonCH1.Size = new System.Drawing.Size(49, 17);
      this.radioButtonCH1.TabIndex = 0;
      this.radioButtonCH1.TabStop = true;
      this.radioButtonCH1.Tag = "CH1";
      this.radioButtonCH1.Text = "CH 1";
      this.radioButtonCH1.UseVisualStyleBackColor = true;
      this.radioButtonCH1.Click += new System.EventHandler(this.radioButtonChan_Click);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(761, 561);
      this.Controls.Add(this.linkLabelSupport);
      this.Controls.Add(this.groupBoxChan);
      this.Controls.Add(this.labelVersion);
      this.Controls.Add(this.buttonRFOFF);
      this.Controls.Add(this.buttonRFON);
      this.Controls.Add(this.pictureBox2);
      this.Controls.Add(this.buttonAbort);
      this.Controls.Add(this.groupBoxScan);
      this.Controls.Add(this.groupBoxMode);
      this.Controls.Add(this.groupBoxList);
      this.Controls.Add(this.linkLabelHelp);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.imageMHz);
      this.Controls.Add(this.buttonStart);
      this.Controls.Add(this.groupBoxConfigs);
      this.Controls.Add(this.pictureBox1);
      this.HelpButton = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(777, 600);
      this.MinimumSize = new System.Drawing.Size(777, 600);
      this.Name = "Form1";
      this.Text = "RF Sweeper PRO - DS Instruments";
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPower)).EndInit();
      this.groupBoxConfigs.ResumeLayout(false);
      this.groupBoxConfigs.PerformLayout();
      this.groupBoxList.ResumeLayout(false);
      this.groupBoxList.PerformLayout();
      this.groupBoxMode.ResumeLayout(false);
      this.groupBoxMode.PerformLayout();
      this.groupBoxScan.ResumeLayout(false);
      this.groupBoxScan.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.groupBoxChan.ResumeLayout(false);
      this.groupBoxChan.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ComboBox comboBoxCOM;
    private System.Windows.Forms.Button buttonConnect;
    private System.Windows.Forms.TextBox unitInfoBox;
    private System.Windows.Forms.TextBox textBoxRef;
    private System.Windows.Forms.LinkLabel linkLabelHelp;
    private System.Windows.Forms.ComboBox comboBoxCommand;
    private System.Windows.Forms.Button buttonSendCom;
    private System.Windows.Forms.Button buttonSearch;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.NumericUpDown numericUpDownPower;
    private System.Windows.Forms.GroupBox groupBoxConfigs;
    private System.Windows.Forms.Label labelAtten;
    private System.Windows.Forms.Label imageMHz;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.GroupBox groupBoxList;
    private System.Windows.Forms.Button buttonSaveList;
    private System.Windows.Forms.TextBox textBoxList;
    private System.Windows.Forms.Button buttonClearList;
    private System.Windows.Forms.GroupBox groupBoxMode;
    private System.Windows.Forms.RadioButton radioButtonModeList;
    private System.Windows.Forms.RadioButton radioButtonModeScan;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBoxLoaded;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox groupBoxScan;
    private System.Windows.Forms.ProgressBar progressBarSweep;
    private System.Windows.Forms.TextBox textBoxSweepTime;
    private System.Windows.Forms.TextBox textBoxSweepStep;
    private System.Windows.Forms.ComboBox comboSweepMode;
    private System.Windows.Forms.ComboBox comboSweepDir;
    private System.Windows.Forms.TextBox textBoxSweepStop;
    private System.Windows.Forms.TextBox textBoxSweepDwell;
    private System.Windows.Forms.TextBox textBoxSweepPoints;
    private System.Windows.Forms.TextBox textBoxSweepStart;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Timer timerSweepReset;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button buttonSaveScan;
    private System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Button buttonRFON;
    private System.Windows.Forms.Button buttonRFOFF;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Button buttonLoadList;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxVoltage;
    private System.Windows.Forms.Timer timerMonitor;
    private System.Windows.Forms.TextBox textBoxTemperature;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button buttonSaveNVM;
    private System.Windows.Forms.GroupBox groupBoxChan;
    private System.Windows.Forms.RadioButton radioButtonCH2;
    private System.Windows.Forms.RadioButton radioButtonCH1;
    private System.Windows.Forms.LinkLabel linkLabelSupport;
  }
}
