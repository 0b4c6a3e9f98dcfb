namespace VCP
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeComponents();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDiffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genSMS_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip_Result = new System.Windows.Forms.StatusStrip();
            this.tssl_Text = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Device = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Device = new System.Windows.Forms.TableLayoutPanel();
            this.label_Port = new System.Windows.Forms.Label();
            this.cbCOMport = new System.Windows.Forms.ComboBox();
            this.bConnect = new System.Windows.Forms.Button();
            this.bBatteryOFF = new System.Windows.Forms.Button();
            this.label_DevType = new System.Windows.Forms.Label();
            this.cbDevType = new System.Windows.Forms.ComboBox();
            this.bGetCFG = new System.Windows.Forms.Button();
            this.bSendCFG = new System.Windows.Forms.Button();
            this.label_Versions = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bSendFW = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.label_FWVersion = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.button_LTRBF = new System.Windows.Forms.Button();
            this.label_IMEI = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label_SIM = new System.Windows.Forms.Label();
            this.label_SIMStatus = new System.Windows.Forms.Label();
            this.checkBox_SIMstatusCheck = new System.Windows.Forms.CheckBox();
            this.checkBox_checkVersion = new System.Windows.Forms.CheckBox();
            this.checkBox_SIMLock = new System.Windows.Forms.CheckBox();
            this.groupBox_Server = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Server = new System.Windows.Forms.TableLayoutPanel();
            this.label_APN = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbAutoAPN = new System.Windows.Forms.CheckBox();
            this.bAutoAPN = new System.Windows.Forms.Button();
            this.label_APNUser = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label_APNPassword = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label_Server1 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label_Port1 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.checkBox_SSL1 = new System.Windows.Forms.CheckBox();
            this.label_Server2 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label_Port2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.checkBox_SSL2 = new System.Windows.Forms.CheckBox();
            this.cbClientAuth = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel_Protocol = new System.Windows.Forms.TableLayoutPanel();
            this.label_Protocol = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox_Other = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Other = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel_Other = new System.Windows.Forms.FlowLayoutPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.label_Peripheral = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.label71 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Groups = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_MovSensor = new System.Windows.Forms.GroupBox();
            this.groupBox_Registration = new System.Windows.Forms.GroupBox();
            this.groupBox_AuthorizedIds = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Profile1 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button_CustomIgnition = new System.Windows.Forms.Button();
            this.label_Sleep1 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label_GSM1 = new System.Windows.Forms.Label();
            this.comboBox_GSM_UMTS_1 = new System.Windows.Forms.ComboBox();
            this.label_SDLog1 = new System.Windows.Forms.Label();
            this.numericUpDown_SDLog1 = new System.Windows.Forms.NumericUpDown();
            this.label_SDLogS1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Buttons1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button13 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.button16 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Profile2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Engine2 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.button_CustomIgnition2 = new System.Windows.Forms.Button();
            this.label_Sleep2 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.label_GSM2 = new System.Windows.Forms.Label();
            this.comboBox_GSM_UMTS_2 = new System.Windows.Forms.ComboBox();
            this.label_SDLog2 = new System.Windows.Forms.Label();
            this.numericUpDown_SDLog2 = new System.Windows.Forms.NumericUpDown();
            this.label_SDLogS2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Buttons2 = new System.Windows.Forms.FlowLayoutPanel();
            this.button39 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Profile3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Engine3 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button_CustomIgnition3 = new System.Windows.Forms.Button();
            this.label_Sleep3 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label_GSM3 = new System.Windows.Forms.Label();
            this.comboBox_GSM_UMTS_3 = new System.Windows.Forms.ComboBox();
            this.label_SDLog3 = new System.Windows.Forms.Label();
            this.numericUpDown_SDLog3 = new System.Windows.Forms.NumericUpDown();
            this.label_SDLogS3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Buttons3 = new System.Windows.Forms.FlowLayoutPanel();
            this.button33 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_Profile4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Engine4 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button_CustomIgnition4 = new System.Windows.Forms.Button();
            this.label_Sleep4 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.label_GSM4 = new System.Windows.Forms.Label();
            this.comboBox_GSM_UMTS_4 = new System.Windows.Forms.ComboBox();
            this.label_SDLog4 = new System.Windows.Forms.Label();
            this.numericUpDown_SDLog4 = new System.Windows.Forms.NumericUpDown();
            this.label_SDLogS4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Buttons4 = new System.Windows.Forms.FlowLayoutPanel();
            this.button27 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip_Result.SuspendLayout();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.groupBox_Device.SuspendLayout();
            this.tableLayoutPanel_Device.SuspendLayout();
            this.groupBox_Server.SuspendLayout();
            this.tableLayoutPanel_Server.SuspendLayout();
            this.tableLayoutPanel_Protocol.SuspendLayout();
            this.groupBox_Other.SuspendLayout();
            this.tableLayoutPanel_Other.SuspendLayout();
            this.flowLayoutPanel_Other.SuspendLayout();
            this.flowLayoutPanel_Groups.SuspendLayout();
            this.groupBox_MovSensor.SuspendLayout();
            this.groupBox_Registration.SuspendLayout();
            this.groupBox_AuthorizedIds.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel_Profile1.SuspendLayout();
            this.flowLayoutPanel_Buttons1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel_Profile2.SuspendLayout();
            this.flowLayoutPanel_Buttons2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel_Profile3.SuspendLayout();
            this.flowLayoutPanel_Buttons3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel_Profile4.SuspendLayout();
            this.flowLayoutPanel_Buttons4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog4)).BeginInit();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.languageToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConfigToolStripMenuItem,
            this.saveConfigToolStripMenuItem,
            this.saveDiffToolStripMenuItem,
            this.toolStripSeparator1,
            this.exit_ToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // openConfigToolStripMenuItem
            this.openConfigToolStripMenuItem.Name = "openConfigToolStripMenuItem";
            this.openConfigToolStripMenuItem.Text = "Open configuration...";
            this.openConfigToolStripMenuItem.Click += new System.EventHandler(this.openConfigToolStripMenuItem_Click);
            // saveConfigToolStripMenuItem
            this.saveConfigToolStripMenuItem.Name = "saveConfigToolStripMenuItem";
            this.saveConfigToolStripMenuItem.Text = "Save configuration...";
            this.saveConfigToolStripMenuItem.Click += new System.EventHandler(this.saveConfigToolStripMenuItem_Click);
            // saveDiffToolStripMenuItem
            this.saveDiffToolStripMenuItem.Name = "saveDiffToolStripMenuItem";
            this.saveDiffToolStripMenuItem.Text = "Save differences...";
            this.saveDiffToolStripMenuItem.Click += new System.EventHandler(this.saveDiffToolStripMenuItem_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // exit_ToolStripMenuItem
            this.exit_ToolStripMenuItem.Name = "exit_ToolStripMenuItem";
            this.exit_ToolStripMenuItem.Text = "Exit";
            this.exit_ToolStripMenuItem.Click += new System.EventHandler(this.exit_ToolStripMenuItem_Click);
            // toolsToolStripMenuItem
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genSMS_toolStripMenuItem,
            this.factoryResetToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // genSMS_toolStripMenuItem
            this.genSMS_toolStripMenuItem.Name = "genSMS_toolStripMenuItem";
            this.genSMS_toolStripMenuItem.Text = "Generate SMS...";
            this.genSMS_toolStripMenuItem.Click += new System.EventHandler(this.genSMS_toolStripMenuItem_Click);
            // factoryResetToolStripMenuItem
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Text = "Factory reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            this.factoryResetToolStripMenuItem.Visible = false;
            // languageToolStripMenuItem
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Text = "Language";
            // englishToolStripMenuItem
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // statusStrip_Result
            this.statusStrip_Result.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_Text});
            this.statusStrip_Result.Name = "statusStrip_Result";
            // tssl_Text
            this.tssl_Text.Name = "tssl_Text";
            this.tssl_Text.Spring = true;
            this.tssl_Text.Text = "Ready";
            this.tssl_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tableLayoutPanel_Main
            this.tableLayoutPanel_Main.ColumnCount = 2;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_Device, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_Server, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_Other, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.tabControl1, 0, 2);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 3;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.SetColumnSpan(this.groupBox_Other, 2);
            this.tableLayoutPanel_Main.SetColumnSpan(this.tabControl1, 2);
            // groupBox_Device
            this.groupBox_Device.Controls.Add(this.tableLayoutPanel_Device);
            this.groupBox_Device.Name = "groupBox_Device";
            this.groupBox_Device.Size = new System.Drawing.Size(430, 215);
            this.groupBox_Device.TabStop = false;
            this.groupBox_Device.Text = "Device";
            // tableLayoutPanel_Device
            this.tableLayoutPanel_Device.AutoSize = true;
            this.tableLayoutPanel_Device.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Device.ColumnCount = 4;
            this.tableLayoutPanel_Device.Controls.Add(this.label_Port, 0, 0);
            this.tableLayoutPanel_Device.Controls.Add(this.cbCOMport, 1, 0);
            this.tableLayoutPanel_Device.Controls.Add(this.bConnect, 2, 0);
            this.tableLayoutPanel_Device.Controls.Add(this.bBatteryOFF, 3, 0);
            this.tableLayoutPanel_Device.Controls.Add(this.label_DevType, 0, 1);
            this.tableLayoutPanel_Device.Controls.Add(this.cbDevType, 1, 1);
            this.tableLayoutPanel_Device.Controls.Add(this.bGetCFG, 2, 1);
            this.tableLayoutPanel_Device.Controls.Add(this.bSendCFG, 3, 1);
            this.tableLayoutPanel_Device.Controls.Add(this.label_Versions, 0, 2);
            this.tableLayoutPanel_Device.Controls.Add(this.label13, 1, 2);
            this.tableLayoutPanel_Device.Controls.Add(this.bSendFW, 2, 2);
            this.tableLayoutPanel_Device.Controls.Add(this.button17, 3, 2);
            this.tableLayoutPanel_Device.Controls.Add(this.label_FWVersion, 0, 3);
            this.tableLayoutPanel_Device.Controls.Add(this.label14, 1, 3);
            this.tableLayoutPanel_Device.Controls.Add(this.button19, 2, 3);
            this.tableLayoutPanel_Device.Controls.Add(this.button_LTRBF, 3, 3);
            this.tableLayoutPanel_Device.Controls.Add(this.label_IMEI, 0, 4);
            this.tableLayoutPanel_Device.Controls.Add(this.textBox8, 1, 4);
            this.tableLayoutPanel_Device.Controls.Add(this.label9, 2, 4);
            this.tableLayoutPanel_Device.Controls.Add(this.label79, 3, 4);
            this.tableLayoutPanel_Device.Controls.Add(this.label_SIM, 0, 5);
            this.tableLayoutPanel_Device.Controls.Add(this.label_SIMStatus, 1, 5);
            this.tableLayoutPanel_Device.Controls.Add(this.checkBox_SIMstatusCheck, 2, 5);
            this.tableLayoutPanel_Device.Controls.Add(this.checkBox_checkVersion, 0, 6);
            this.tableLayoutPanel_Device.Controls.Add(this.checkBox_SIMLock, 2, 6);
            this.tableLayoutPanel_Device.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Device.Name = "tableLayoutPanel_Device";
            this.tableLayoutPanel_Device.RowCount = 7;
            this.tableLayoutPanel_Device.SetColumnSpan(this.checkBox_SIMstatusCheck, 2);
            this.tableLayoutPanel_Device.SetColumnSpan(this.checkBox_checkVersion, 2);
            this.tableLayoutPanel_Device.SetColumnSpan(this.checkBox_SIMLock, 2);
            // label_Port
            this.label_Port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Port.AutoSize = true;
            this.label_Port.Name = "label_Port";
            this.label_Port.Text = "Port:";
            // cbCOMport
            this.cbCOMport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCOMport.FormattingEnabled = true;
            this.cbCOMport.Name = "cbCOMport";
            this.cbCOMport.Size = new System.Drawing.Size(120, 21);
            this.cbCOMport.DropDown += new System.EventHandler(this.cbCOMport_DropDown);
            this.cbCOMport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCOMport_KeyDown);
            // bConnect
            this.bConnect.AutoSize = true;
            this.bConnect.Name = "bConnect";
            this.bConnect.Text = "Connect";
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // bBatteryOFF
            this.bBatteryOFF.AutoSize = true;
            this.bBatteryOFF.Name = "bBatteryOFF";
            this.bBatteryOFF.Text = "Battery off";
            this.bBatteryOFF.Visible = false;
            this.bBatteryOFF.Click += new System.EventHandler(this.bBatteryOFF_Click_1);
            // label_DevType
            this.label_DevType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DevType.AutoSize = true;
            this.label_DevType.Name = "label_DevType";
            this.label_DevType.Text = "Device type:";
            // cbDevType
            this.cbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevType.FormattingEnabled = true;
            this.cbDevType.Name = "cbDevType";
            this.cbDevType.Size = new System.Drawing.Size(120, 21);
            this.cbDevType.SelectedIndexChanged += new System.EventHandler(this.cbDevType_SelectedIndexChanged);
            // bGetCFG
            this.bGetCFG.AutoSize = true;
            this.bGetCFG.Name = "bGetCFG";
            this.bGetCFG.Text = "Get CFG";
            this.bGetCFG.Click += new System.EventHandler(this.bGetCFG_Click);
            // bSendCFG
            this.bSendCFG.AutoSize = true;
            this.bSendCFG.Name = "bSendCFG";
            this.bSendCFG.Text = "Send CFG";
            this.bSendCFG.Click += new System.EventHandler(this.bSendCFG_Click);
            // label_Versions
            this.label_Versions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Versions.AutoSize = true;
            this.label_Versions.Name = "label_Versions";
            this.label_Versions.Text = "Type / bootloader:";
            // label13
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "-";
            // bSendFW
            this.bSendFW.AutoSize = true;
            this.bSendFW.Name = "bSendFW";
            this.bSendFW.Text = "Send FW";
            this.bSendFW.Click += new System.EventHandler(this.bSendFW_Click);
            // button17
            this.button17.AutoSize = true;
            this.button17.Name = "button17";
            this.button17.Text = "Diagnostics";
            this.button17.Visible = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // label_FWVersion
            this.label_FWVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_FWVersion.AutoSize = true;
            this.label_FWVersion.Name = "label_FWVersion";
            this.label_FWVersion.Text = "Firmware:";
            // label14
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "-";
            // button19
            this.button19.AutoSize = true;
            this.button19.Name = "button19";
            this.button19.Text = "IP/port/APN lock";
            this.button19.Visible = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // button_LTRBF
            this.button_LTRBF.AutoSize = true;
            this.button_LTRBF.Name = "button_LTRBF";
            this.button_LTRBF.Text = "LTRBF";
            this.button_LTRBF.Visible = false;
            // label_IMEI
            this.label_IMEI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_IMEI.AutoSize = true;
            this.label_IMEI.Name = "label_IMEI";
            this.label_IMEI.Text = "IMEI:";
            // textBox8
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(120, 20);
            this.textBox8.Text = "XXXXXXXXXXXXXXX";
            // label9
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "label9";
            // label79
            this.label79.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label79.AutoSize = true;
            this.label79.Name = "label79";
            this.label79.Text = "label79";
            // label_SIM
            this.label_SIM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SIM.AutoSize = true;
            this.label_SIM.Name = "label_SIM";
            this.label_SIM.Text = "SIM:";
            // label_SIMStatus
            this.label_SIMStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SIMStatus.AutoSize = true;
            this.label_SIMStatus.Name = "label_SIMStatus";
            this.label_SIMStatus.Text = "-----------";
            this.label_SIMStatus.Click += new System.EventHandler(this.label_SIMStatus_Click);
            // checkBox_SIMstatusCheck
            this.checkBox_SIMstatusCheck.AutoSize = true;
            this.checkBox_SIMstatusCheck.Name = "checkBox_SIMstatusCheck";
            this.checkBox_SIMstatusCheck.Text = "Check SIM status on connect";
            // checkBox_checkVersion
            this.checkBox_checkVersion.AutoSize = true;
            this.checkBox_checkVersion.Checked = true;
            this.checkBox_checkVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_checkVersion.Name = "checkBox_checkVersion";
            this.checkBox_checkVersion.Text = "Check version after FW update";
            // checkBox_SIMLock
            this.checkBox_SIMLock.AutoSize = true;
            this.checkBox_SIMLock.Name = "checkBox_SIMLock";
            this.checkBox_SIMLock.Text = "SIM locked to unit";
            // groupBox_Server
            this.groupBox_Server.Controls.Add(this.tableLayoutPanel_Server);
            this.groupBox_Server.Name = "groupBox_Server";
            this.groupBox_Server.Size = new System.Drawing.Size(440, 215);
            this.groupBox_Server.TabStop = false;
            this.groupBox_Server.Text = "GPRS";
            // tableLayoutPanel_Server
            this.tableLayoutPanel_Server.AutoSize = true;
            this.tableLayoutPanel_Server.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Server.ColumnCount = 5;
            this.tableLayoutPanel_Server.Controls.Add(this.label_APN, 0, 0);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel_Server.Controls.Add(this.cbAutoAPN, 2, 0);
            this.tableLayoutPanel_Server.Controls.Add(this.bAutoAPN, 3, 0);
            this.tableLayoutPanel_Server.Controls.Add(this.label_APNUser, 0, 1);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox2, 1, 1);
            this.tableLayoutPanel_Server.Controls.Add(this.label_APNPassword, 0, 2);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox3, 1, 2);
            this.tableLayoutPanel_Server.Controls.Add(this.label_Server1, 0, 3);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox6, 1, 3);
            this.tableLayoutPanel_Server.Controls.Add(this.label_Port1, 2, 3);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox5, 3, 3);
            this.tableLayoutPanel_Server.Controls.Add(this.checkBox_SSL1, 4, 3);
            this.tableLayoutPanel_Server.Controls.Add(this.label_Server2, 0, 4);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox7, 1, 4);
            this.tableLayoutPanel_Server.Controls.Add(this.label_Port2, 2, 4);
            this.tableLayoutPanel_Server.Controls.Add(this.textBox4, 3, 4);
            this.tableLayoutPanel_Server.Controls.Add(this.checkBox_SSL2, 4, 4);
            this.tableLayoutPanel_Server.Controls.Add(this.cbClientAuth, 0, 5);
            this.tableLayoutPanel_Server.Controls.Add(this.tableLayoutPanel_Protocol, 2, 5);
            this.tableLayoutPanel_Server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Server.Name = "tableLayoutPanel_Server";
            this.tableLayoutPanel_Server.RowCount = 6;
            this.tableLayoutPanel_Server.SetColumnSpan(this.cbClientAuth, 2);
            this.tableLayoutPanel_Server.SetColumnSpan(this.tableLayoutPanel_Protocol, 3);
            // label_APN
            this.label_APN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_APN.AutoSize = true;
            this.label_APN.Name = "label_APN";
            this.label_APN.Text = "APN:";
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(130, 20);
            // cbAutoAPN
            this.cbAutoAPN.AutoSize = true;
            this.cbAutoAPN.Name = "cbAutoAPN";
            this.cbAutoAPN.Text = "Auto APN";
            // bAutoAPN
            this.bAutoAPN.AutoSize = true;
            this.bAutoAPN.Name = "bAutoAPN";
            this.bAutoAPN.Text = "Auto APN...";
            // label_APNUser
            this.label_APNUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_APNUser.AutoSize = true;
            this.label_APNUser.Name = "label_APNUser";
            this.label_APNUser.Text = "APN user:";
            // textBox2
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(130, 20);
            // label_APNPassword
            this.label_APNPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_APNPassword.AutoSize = true;
            this.label_APNPassword.Name = "label_APNPassword";
            this.label_APNPassword.Text = "APN password:";
            // textBox3
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(130, 20);
            // label_Server1
            this.label_Server1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Server1.AutoSize = true;
            this.label_Server1.Name = "label_Server1";
            this.label_Server1.Text = "Server 1 IP:";
            // textBox6
            this.textBox6.MaxLength = 15;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(130, 20);
            this.textBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox6_KeyPress);
            // label_Port1
            this.label_Port1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Port1.AutoSize = true;
            this.label_Port1.Name = "label_Port1";
            this.label_Port1.Text = "Port:";
            // textBox5
            this.textBox5.MaxLength = 5;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 20);
            this.textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            // checkBox_SSL1
            this.checkBox_SSL1.AutoSize = true;
            this.checkBox_SSL1.Name = "checkBox_SSL1";
            this.checkBox_SSL1.Text = "SSL";
            // label_Server2
            this.label_Server2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Server2.AutoSize = true;
            this.label_Server2.Name = "label_Server2";
            this.label_Server2.Text = "Server 2 IP:";
            // textBox7
            this.textBox7.MaxLength = 15;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(130, 20);
            this.textBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress);
            // label_Port2
            this.label_Port2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Port2.AutoSize = true;
            this.label_Port2.Name = "label_Port2";
            this.label_Port2.Text = "Port:";
            // textBox4
            this.textBox4.MaxLength = 5;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 20);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            // checkBox_SSL2
            this.checkBox_SSL2.AutoSize = true;
            this.checkBox_SSL2.Name = "checkBox_SSL2";
            this.checkBox_SSL2.Text = "SSL";
            // cbClientAuth
            this.cbClientAuth.AutoSize = true;
            this.cbClientAuth.Name = "cbClientAuth";
            this.cbClientAuth.Text = "SSL client authentication";
            // tableLayoutPanel_Protocol
            this.tableLayoutPanel_Protocol.AutoSize = true;
            this.tableLayoutPanel_Protocol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Protocol.ColumnCount = 3;
            this.tableLayoutPanel_Protocol.Controls.Add(this.label_Protocol, 0, 0);
            this.tableLayoutPanel_Protocol.Controls.Add(this.radioButton1, 1, 0);
            this.tableLayoutPanel_Protocol.Controls.Add(this.radioButton2, 2, 0);
            this.tableLayoutPanel_Protocol.Name = "tableLayoutPanel_Protocol";
            this.tableLayoutPanel_Protocol.RowCount = 1;
            // label_Protocol
            this.label_Protocol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Protocol.AutoSize = true;
            this.label_Protocol.Name = "label_Protocol";
            this.label_Protocol.Text = "Protocol:";
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "TCP";
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "UDP";
            // groupBox_Other
            this.groupBox_Other.Controls.Add(this.tableLayoutPanel_Other);
            this.groupBox_Other.Name = "groupBox_Other";
            this.groupBox_Other.Size = new System.Drawing.Size(876, 105);
            this.groupBox_Other.TabStop = false;
            this.groupBox_Other.Text = "Other settings";
            // tableLayoutPanel_Other
            this.tableLayoutPanel_Other.AutoSize = true;
            this.tableLayoutPanel_Other.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Other.ColumnCount = 1;
            this.tableLayoutPanel_Other.Controls.Add(this.flowLayoutPanel_Other, 0, 0);
            this.tableLayoutPanel_Other.Controls.Add(this.flowLayoutPanel_Groups, 0, 1);
            this.tableLayoutPanel_Other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Other.Name = "tableLayoutPanel_Other";
            this.tableLayoutPanel_Other.RowCount = 2;
            // flowLayoutPanel_Other
            this.flowLayoutPanel_Other.AutoSize = true;
            this.flowLayoutPanel_Other.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Other.Controls.Add(this.button5);
            this.flowLayoutPanel_Other.Controls.Add(this.button8);
            this.flowLayoutPanel_Other.Controls.Add(this.button9);
            this.flowLayoutPanel_Other.Controls.Add(this.checkBox18);
            this.flowLayoutPanel_Other.Controls.Add(this.label_Peripheral);
            this.flowLayoutPanel_Other.Controls.Add(this.comboBox12);
            this.flowLayoutPanel_Other.Controls.Add(this.label70);
            this.flowLayoutPanel_Other.Controls.Add(this.numericUpDown9);
            this.flowLayoutPanel_Other.Controls.Add(this.label71);
            this.flowLayoutPanel_Other.Name = "flowLayoutPanel_Other";
            this.flowLayoutPanel_Other.WrapContents = false;
            // button5
            this.button5.AutoSize = true;
            this.button5.Name = "button5";
            this.button5.Text = "Eco driving...";
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // button8
            this.button8.AutoSize = true;
            this.button8.Name = "button8";
            this.button8.Text = "Towing detection...";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // button9
            this.button9.AutoSize = true;
            this.button9.Name = "button9";
            this.button9.Text = "Set time...";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // checkBox18
            this.checkBox18.AutoSize = true;
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Text = "checkBox18";
            // label_Peripheral
            this.label_Peripheral.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Peripheral.AutoSize = true;
            this.label_Peripheral.Name = "label_Peripheral";
            this.label_Peripheral.Text = "Peripheral:";
            // comboBox12
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(130, 21);
            this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox12_SelectedIndexChanged);
            // label70
            this.label70.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label70.AutoSize = true;
            this.label70.Name = "label70";
            this.label70.Text = "label70";
            this.label70.Visible = false;
            // numericUpDown9
            this.numericUpDown9.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown9.Name = "numericUpDown9";
            this.numericUpDown9.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown9.Visible = false;
            // label71
            this.label71.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label71.AutoSize = true;
            this.label71.Name = "label71";
            this.label71.Text = "label71";
            this.label71.Visible = false;
            // flowLayoutPanel_Groups
            this.flowLayoutPanel_Groups.AutoSize = true;
            this.flowLayoutPanel_Groups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_MovSensor);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_Registration);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox_AuthorizedIds);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox6);
            this.flowLayoutPanel_Groups.Controls.Add(this.groupBox10);
            this.flowLayoutPanel_Groups.Name = "flowLayoutPanel_Groups";
            this.flowLayoutPanel_Groups.WrapContents = false;
            // groupBox_MovSensor
            this.groupBox_MovSensor.Name = "groupBox_MovSensor";
            this.groupBox_MovSensor.Size = new System.Drawing.Size(150, 40);
            this.groupBox_MovSensor.TabStop = false;
            this.groupBox_MovSensor.Text = "Movement sensor";
            // groupBox_Registration
            this.groupBox_Registration.Name = "groupBox_Registration";
            this.groupBox_Registration.Size = new System.Drawing.Size(150, 40);
            this.groupBox_Registration.TabStop = false;
            this.groupBox_Registration.Text = "Registration";
            // groupBox_AuthorizedIds
            this.groupBox_AuthorizedIds.Name = "groupBox_AuthorizedIds";
            this.groupBox_AuthorizedIds.Size = new System.Drawing.Size(150, 40);
            this.groupBox_AuthorizedIds.TabStop = false;
            this.groupBox_AuthorizedIds.Text = "Authorized IDs";
            // groupBox6
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(150, 40);
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "groupBox6";
            // groupBox10
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(150, 40);
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "groupBox10";
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // tabPage1
            this.tabPage1.Controls.Add(this.tableLayoutPanel_Profile1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "Profile 1";
            // tableLayoutPanel_Profile1
            this.tableLayoutPanel_Profile1.AutoSize = true;
            this.tableLayoutPanel_Profile1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Profile1.ColumnCount = 3;
            this.tableLayoutPanel_Profile1.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel_Profile1.Controls.Add(this.comboBox2, 1, 0);
            this.tableLayoutPanel_Profile1.Controls.Add(this.button_CustomIgnition, 2, 0);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label_Sleep1, 0, 1);
            this.tableLayoutPanel_Profile1.Controls.Add(this.comboBox8, 1, 1);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label_GSM1, 0, 2);
            this.tableLayoutPanel_Profile1.Controls.Add(this.comboBox_GSM_UMTS_1, 1, 2);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label_SDLog1, 0, 3);
            this.tableLayoutPanel_Profile1.Controls.Add(this.numericUpDown_SDLog1, 1, 3);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label_SDLogS1, 2, 3);
            this.tableLayoutPanel_Profile1.Controls.Add(this.flowLayoutPanel_Buttons1, 0, 4);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label15, 0, 5);
            this.tableLayoutPanel_Profile1.Controls.Add(this.numericUpDown5, 1, 5);
            this.tableLayoutPanel_Profile1.Controls.Add(this.label16, 2, 5);
            this.tableLayoutPanel_Profile1.Controls.Add(this.radioButton4, 0, 6);
            this.tableLayoutPanel_Profile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Profile1.Name = "tableLayoutPanel_Profile1";
            this.tableLayoutPanel_Profile1.RowCount = 7;
            this.tableLayoutPanel_Profile1.SetColumnSpan(this.flowLayoutPanel_Buttons1, 3);
            this.tableLayoutPanel_Profile1.SetColumnSpan(this.radioButton4, 3);
            // label8
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Engine on:";
            // comboBox2
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(130, 21);
            // button_CustomIgnition
            this.button_CustomIgnition.AutoSize = true;
            this.button_CustomIgnition.Name = "button_CustomIgnition";
            this.button_CustomIgnition.Text = "Custom ignition...";
            this.button_CustomIgnition.Visible = false;
            // label_Sleep1
            this.label_Sleep1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Sleep1.AutoSize = true;
            this.label_Sleep1.Name = "label_Sleep1";
            this.label_Sleep1.Text = "Sleep mode:";
            // comboBox8
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(130, 21);
            // label_GSM1
            this.label_GSM1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GSM1.AutoSize = true;
            this.label_GSM1.Name = "label_GSM1";
            this.label_GSM1.Text = "GSM mode:";
            // comboBox_GSM_UMTS_1
            this.comboBox_GSM_UMTS_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSM_UMTS_1.FormattingEnabled = true;
            this.comboBox_GSM_UMTS_1.Name = "comboBox_GSM_UMTS_1";
            this.comboBox_GSM_UMTS_1.Size = new System.Drawing.Size(130, 21);
            // label_SDLog1
            this.label_SDLog1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLog1.AutoSize = true;
            this.label_SDLog1.Name = "label_SDLog1";
            this.label_SDLog1.Text = "SD card log period:";
            // numericUpDown_SDLog1
            this.numericUpDown_SDLog1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_SDLog1.Name = "numericUpDown_SDLog1";
            this.numericUpDown_SDLog1.Size = new System.Drawing.Size(80, 20);
            // label_SDLogS1
            this.label_SDLogS1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLogS1.AutoSize = true;
            this.label_SDLogS1.Name = "label_SDLogS1";
            this.label_SDLogS1.Text = "s";
            // flowLayoutPanel_Buttons1
            this.flowLayoutPanel_Buttons1.AutoSize = true;
            this.flowLayoutPanel_Buttons1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Buttons1.Controls.Add(this.button13);
            this.flowLayoutPanel_Buttons1.Controls.Add(this.button10);
            this.flowLayoutPanel_Buttons1.Controls.Add(this.checkBox9);
            this.flowLayoutPanel_Buttons1.Controls.Add(this.button16);
            this.flowLayoutPanel_Buttons1.Name = "flowLayoutPanel_Buttons1";
            this.flowLayoutPanel_Buttons1.WrapContents = false;
            // button13
            this.button13.AutoSize = true;
            this.button13.Name = "button13";
            this.button13.Text = "I/O events...";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // button10
            this.button10.AutoSize = true;
            this.button10.Name = "button10";
            this.button10.Text = "Outputs...";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // checkBox9
            this.checkBox9.AutoSize = true;
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Text = "Timetable";
            // button16
            this.button16.AutoSize = true;
            this.button16.Name = "button16";
            this.button16.Text = "Scheduler...";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // label15
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "label15";
            // numericUpDown5
            this.numericUpDown5.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(80, 20);
            // label16
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "label16";
            // radioButton4
            this.radioButton4.AutoSize = true;
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // tabPage2
            this.tabPage2.Controls.Add(this.tableLayoutPanel_Profile2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Profile 2";
            // tableLayoutPanel_Profile2
            this.tableLayoutPanel_Profile2.AutoSize = true;
            this.tableLayoutPanel_Profile2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Profile2.ColumnCount = 3;
            this.tableLayoutPanel_Profile2.Controls.Add(this.label_Engine2, 0, 0);
            this.tableLayoutPanel_Profile2.Controls.Add(this.comboBox6, 1, 0);
            this.tableLayoutPanel_Profile2.Controls.Add(this.button_CustomIgnition2, 2, 0);
            this.tableLayoutPanel_Profile2.Controls.Add(this.label_Sleep2, 0, 1);
            this.tableLayoutPanel_Profile2.Controls.Add(this.comboBox9, 1, 1);
            this.tableLayoutPanel_Profile2.Controls.Add(this.label_GSM2, 0, 2);
            this.tableLayoutPanel_Profile2.Controls.Add(this.comboBox_GSM_UMTS_2, 1, 2);
            this.tableLayoutPanel_Profile2.Controls.Add(this.label_SDLog2, 0, 3);
            this.tableLayoutPanel_Profile2.Controls.Add(this.numericUpDown_SDLog2, 1, 3);
            this.tableLayoutPanel_Profile2.Controls.Add(this.label_SDLogS2, 2, 3);
            this.tableLayoutPanel_Profile2.Controls.Add(this.flowLayoutPanel_Buttons2, 0, 4);
            this.tableLayoutPanel_Profile2.Controls.Add(this.radioButton10, 0, 5);
            this.tableLayoutPanel_Profile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Profile2.Name = "tableLayoutPanel_Profile2";
            this.tableLayoutPanel_Profile2.RowCount = 6;
            this.tableLayoutPanel_Profile2.SetColumnSpan(this.flowLayoutPanel_Buttons2, 3);
            this.tableLayoutPanel_Profile2.SetColumnSpan(this.radioButton10, 3);
            // label_Engine2
            this.label_Engine2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Engine2.AutoSize = true;
            this.label_Engine2.Name = "label_Engine2";
            this.label_Engine2.Text = "Engine on:";
            // comboBox6
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(130, 21);
            // button_CustomIgnition2
            this.button_CustomIgnition2.AutoSize = true;
            this.button_CustomIgnition2.Name = "button_CustomIgnition2";
            this.button_CustomIgnition2.Text = "Custom ignition...";
            this.button_CustomIgnition2.Visible = false;
            // label_Sleep2
            this.label_Sleep2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Sleep2.AutoSize = true;
            this.label_Sleep2.Name = "label_Sleep2";
            this.label_Sleep2.Text = "Sleep mode:";
            // comboBox9
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(130, 21);
            // label_GSM2
            this.label_GSM2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GSM2.AutoSize = true;
            this.label_GSM2.Name = "label_GSM2";
            this.label_GSM2.Text = "GSM mode:";
            // comboBox_GSM_UMTS_2
            this.comboBox_GSM_UMTS_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSM_UMTS_2.FormattingEnabled = true;
            this.comboBox_GSM_UMTS_2.Name = "comboBox_GSM_UMTS_2";
            this.comboBox_GSM_UMTS_2.Size = new System.Drawing.Size(130, 21);
            // label_SDLog2
            this.label_SDLog2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLog2.AutoSize = true;
            this.label_SDLog2.Name = "label_SDLog2";
            this.label_SDLog2.Text = "SD card log period:";
            // numericUpDown_SDLog2
            this.numericUpDown_SDLog2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_SDLog2.Name = "numericUpDown_SDLog2";
            this.numericUpDown_SDLog2.Size = new System.Drawing.Size(80, 20);
            // label_SDLogS2
            this.label_SDLogS2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLogS2.AutoSize = true;
            this.label_SDLogS2.Name = "label_SDLogS2";
            this.label_SDLogS2.Text = "s";
            // flowLayoutPanel_Buttons2
            this.flowLayoutPanel_Buttons2.AutoSize = true;
            this.flowLayoutPanel_Buttons2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Buttons2.Controls.Add(this.button39);
            this.flowLayoutPanel_Buttons2.Controls.Add(this.button37);
            this.flowLayoutPanel_Buttons2.Controls.Add(this.button35);
            this.flowLayoutPanel_Buttons2.Name = "flowLayoutPanel_Buttons2";
            this.flowLayoutPanel_Buttons2.WrapContents = false;
            // button39
            this.button39.AutoSize = true;
            this.button39.Name = "button39";
            this.button39.Text = "I/O events...";
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // button37
            this.button37.AutoSize = true;
            this.button37.Name = "button37";
            this.button37.Text = "Outputs...";
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // button35
            this.button35.AutoSize = true;
            this.button35.Name = "button35";
            this.button35.Text = "Scheduler...";
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // radioButton10
            this.radioButton10.AutoSize = true;
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "radioButton10";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // tabPage3
            this.tabPage3.Controls.Add(this.tableLayoutPanel_Profile3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Text = "Profile 3";
            // tableLayoutPanel_Profile3
            this.tableLayoutPanel_Profile3.AutoSize = true;
            this.tableLayoutPanel_Profile3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Profile3.ColumnCount = 3;
            this.tableLayoutPanel_Profile3.Controls.Add(this.label_Engine3, 0, 0);
            this.tableLayoutPanel_Profile3.Controls.Add(this.comboBox5, 1, 0);
            this.tableLayoutPanel_Profile3.Controls.Add(this.button_CustomIgnition3, 2, 0);
            this.tableLayoutPanel_Profile3.Controls.Add(this.label_Sleep3, 0, 1);
            this.tableLayoutPanel_Profile3.Controls.Add(this.comboBox10, 1, 1);
            this.tableLayoutPanel_Profile3.Controls.Add(this.label_GSM3, 0, 2);
            this.tableLayoutPanel_Profile3.Controls.Add(this.comboBox_GSM_UMTS_3, 1, 2);
            this.tableLayoutPanel_Profile3.Controls.Add(this.label_SDLog3, 0, 3);
            this.tableLayoutPanel_Profile3.Controls.Add(this.numericUpDown_SDLog3, 1, 3);
            this.tableLayoutPanel_Profile3.Controls.Add(this.label_SDLogS3, 2, 3);
            this.tableLayoutPanel_Profile3.Controls.Add(this.flowLayoutPanel_Buttons3, 0, 4);
            this.tableLayoutPanel_Profile3.Controls.Add(this.radioButton8, 0, 5);
            this.tableLayoutPanel_Profile3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Profile3.Name = "tableLayoutPanel_Profile3";
            this.tableLayoutPanel_Profile3.RowCount = 6;
            this.tableLayoutPanel_Profile3.SetColumnSpan(this.flowLayoutPanel_Buttons3, 3);
            this.tableLayoutPanel_Profile3.SetColumnSpan(this.radioButton8, 3);
            // label_Engine3
            this.label_Engine3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Engine3.AutoSize = true;
            this.label_Engine3.Name = "label_Engine3";
            this.label_Engine3.Text = "Engine on:";
            // comboBox5
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(130, 21);
            // button_CustomIgnition3
            this.button_CustomIgnition3.AutoSize = true;
            this.button_CustomIgnition3.Name = "button_CustomIgnition3";
            this.button_CustomIgnition3.Text = "Custom ignition...";
            this.button_CustomIgnition3.Visible = false;
            // label_Sleep3
            this.label_Sleep3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Sleep3.AutoSize = true;
            this.label_Sleep3.Name = "label_Sleep3";
            this.label_Sleep3.Text = "Sleep mode:";
            // comboBox10
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(130, 21);
            // label_GSM3
            this.label_GSM3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GSM3.AutoSize = true;
            this.label_GSM3.Name = "label_GSM3";
            this.label_GSM3.Text = "GSM mode:";
            // comboBox_GSM_UMTS_3
            this.comboBox_GSM_UMTS_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSM_UMTS_3.FormattingEnabled = true;
            this.comboBox_GSM_UMTS_3.Name = "comboBox_GSM_UMTS_3";
            this.comboBox_GSM_UMTS_3.Size = new System.Drawing.Size(130, 21);
            // label_SDLog3
            this.label_SDLog3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLog3.AutoSize = true;
            this.label_SDLog3.Name = "label_SDLog3";
            this.label_SDLog3.Text = "SD card log period:";
            // numericUpDown_SDLog3
            this.numericUpDown_SDLog3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_SDLog3.Name = "numericUpDown_SDLog3";
            this.numericUpDown_SDLog3.Size = new System.Drawing.Size(80, 20);
            // label_SDLogS3
            this.label_SDLogS3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLogS3.AutoSize = true;
            this.label_SDLogS3.Name = "label_SDLogS3";
            this.label_SDLogS3.Text = "s";
            // flowLayoutPanel_Buttons3
            this.flowLayoutPanel_Buttons3.AutoSize = true;
            this.flowLayoutPanel_Buttons3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Buttons3.Controls.Add(this.button33);
            this.flowLayoutPanel_Buttons3.Controls.Add(this.button31);
            this.flowLayoutPanel_Buttons3.Controls.Add(this.button29);
            this.flowLayoutPanel_Buttons3.Name = "flowLayoutPanel_Buttons3";
            this.flowLayoutPanel_Buttons3.WrapContents = false;
            // button33
            this.button33.AutoSize = true;
            this.button33.Name = "button33";
            this.button33.Text = "I/O events...";
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // button31
            this.button31.AutoSize = true;
            this.button31.Name = "button31";
            this.button31.Text = "Outputs...";
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // button29
            this.button29.AutoSize = true;
            this.button29.Name = "button29";
            this.button29.Text = "Scheduler...";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // radioButton8
            this.radioButton8.AutoSize = true;
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "radioButton8";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // tabPage4
            this.tabPage4.Controls.Add(this.tableLayoutPanel_Profile4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Text = "Profile 4";
            // tableLayoutPanel_Profile4
            this.tableLayoutPanel_Profile4.AutoSize = true;
            this.tableLayoutPanel_Profile4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Profile4.ColumnCount = 3;
            this.tableLayoutPanel_Profile4.Controls.Add(this.label_Engine4, 0, 0);
            this.tableLayoutPanel_Profile4.Controls.Add(this.comboBox4, 1, 0);
            this.tableLayoutPanel_Profile4.Controls.Add(this.button_CustomIgnition4, 2, 0);
            this.tableLayoutPanel_Profile4.Controls.Add(this.label_Sleep4, 0, 1);
            this.tableLayoutPanel_Profile4.Controls.Add(this.comboBox11, 1, 1);
            this.tableLayoutPanel_Profile4.Controls.Add(this.label_GSM4, 0, 2);
            this.tableLayoutPanel_Profile4.Controls.Add(this.comboBox_GSM_UMTS_4, 1, 2);
            this.tableLayoutPanel_Profile4.Controls.Add(this.label_SDLog4, 0, 3);
            this.tableLayoutPanel_Profile4.Controls.Add(this.numericUpDown_SDLog4, 1, 3);
            this.tableLayoutPanel_Profile4.Controls.Add(this.label_SDLogS4, 2, 3);
            this.tableLayoutPanel_Profile4.Controls.Add(this.flowLayoutPanel_Buttons4, 0, 4);
            this.tableLayoutPanel_Profile4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Profile4.Name = "tableLayoutPanel_Profile4";
            this.tableLayoutPanel_Profile4.RowCount = 5;
            this.tableLayoutPanel_Profile4.SetColumnSpan(this.flowLayoutPanel_Buttons4, 3);
            // label_Engine4
            this.label_Engine4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Engine4.AutoSize = true;
            this.label_Engine4.Name = "label_Engine4";
            this.label_Engine4.Text = "Engine on:";
            // comboBox4
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(130, 21);
            // button_CustomIgnition4
            this.button_CustomIgnition4.AutoSize = true;
            this.button_CustomIgnition4.Name = "button_CustomIgnition4";
            this.button_CustomIgnition4.Text = "Custom ignition...";
            this.button_CustomIgnition4.Visible = false;
            // label_Sleep4
            this.label_Sleep4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Sleep4.AutoSize = true;
            this.label_Sleep4.Name = "label_Sleep4";
            this.label_Sleep4.Text = "Sleep mode:";
            // comboBox11
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(130, 21);
            // label_GSM4
            this.label_GSM4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GSM4.AutoSize = true;
            this.label_GSM4.Name = "label_GSM4";
            this.label_GSM4.Text = "GSM mode:";
            // comboBox_GSM_UMTS_4
            this.comboBox_GSM_UMTS_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSM_UMTS_4.FormattingEnabled = true;
            this.comboBox_GSM_UMTS_4.Name = "comboBox_GSM_UMTS_4";
            this.comboBox_GSM_UMTS_4.Size = new System.Drawing.Size(130, 21);
            // label_SDLog4
            this.label_SDLog4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLog4.AutoSize = true;
            this.label_SDLog4.Name = "label_SDLog4";
            this.label_SDLog4.Text = "SD card log period:";
            // numericUpDown_SDLog4
            this.numericUpDown_SDLog4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_SDLog4.Name = "numericUpDown_SDLog4";
            this.numericUpDown_SDLog4.Size = new System.Drawing.Size(80, 20);
            // label_SDLogS4
            this.label_SDLogS4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SDLogS4.AutoSize = true;
            this.label_SDLogS4.Name = "label_SDLogS4";
            this.label_SDLogS4.Text = "s";
            // flowLayoutPanel_Buttons4
            this.flowLayoutPanel_Buttons4.AutoSize = true;
            this.flowLayoutPanel_Buttons4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Buttons4.Controls.Add(this.button27);
            this.flowLayoutPanel_Buttons4.Controls.Add(this.button25);
            this.flowLayoutPanel_Buttons4.Controls.Add(this.button23);
            this.flowLayoutPanel_Buttons4.Name = "flowLayoutPanel_Buttons4";
            this.flowLayoutPanel_Buttons4.WrapContents = false;
            // button27
            this.button27.AutoSize = true;
            this.button27.Name = "button27";
            this.button27.Text = "I/O events...";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // button25
            this.button25.AutoSize = true;
            this.button25.Name = "button25";
            this.button25.Text = "Outputs...";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // button23
            this.button23.AutoSize = true;
            this.button23.Name = "button23";
            this.button23.Text = "Scheduler...";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // backgroundWorker1
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // backgroundWorker2
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // backgroundWorker3
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890,620);
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Controls.Add(this.statusStrip_Result);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.flowLayoutPanel_Buttons4.ResumeLayout(false);
            this.flowLayoutPanel_Buttons4.PerformLayout();
            this.tableLayoutPanel_Profile4.ResumeLayout(false);
            this.tableLayoutPanel_Profile4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.flowLayoutPanel_Buttons3.ResumeLayout(false);
            this.flowLayoutPanel_Buttons3.PerformLayout();
            this.tableLayoutPanel_Profile3.ResumeLayout(false);
            this.tableLayoutPanel_Profile3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.flowLayoutPanel_Buttons2.ResumeLayout(false);
            this.flowLayoutPanel_Buttons2.PerformLayout();
            this.tableLayoutPanel_Profile2.ResumeLayout(false);
            this.tableLayoutPanel_Profile2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.flowLayoutPanel_Buttons1.ResumeLayout(false);
            this.flowLayoutPanel_Buttons1.PerformLayout();
            this.tableLayoutPanel_Profile1.ResumeLayout(false);
            this.tableLayoutPanel_Profile1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox_AuthorizedIds.ResumeLayout(false);
            this.groupBox_AuthorizedIds.PerformLayout();
            this.groupBox_Registration.ResumeLayout(false);
            this.groupBox_Registration.PerformLayout();
            this.groupBox_MovSensor.ResumeLayout(false);
            this.groupBox_MovSensor.PerformLayout();
            this.flowLayoutPanel_Groups.ResumeLayout(false);
            this.flowLayoutPanel_Groups.PerformLayout();
            this.flowLayoutPanel_Other.ResumeLayout(false);
            this.flowLayoutPanel_Other.PerformLayout();
            this.tableLayoutPanel_Other.ResumeLayout(false);
            this.tableLayoutPanel_Other.PerformLayout();
            this.groupBox_Other.ResumeLayout(false);
            this.groupBox_Other.PerformLayout();
            this.tableLayoutPanel_Protocol.ResumeLayout(false);
            this.tableLayoutPanel_Protocol.PerformLayout();
            this.tableLayoutPanel_Server.ResumeLayout(false);
            this.tableLayoutPanel_Server.PerformLayout();
            this.groupBox_Server.ResumeLayout(false);
            this.groupBox_Server.PerformLayout();
            this.tableLayoutPanel_Device.ResumeLayout(false);
            this.tableLayoutPanel_Device.PerformLayout();
            this.groupBox_Device.ResumeLayout(false);
            this.groupBox_Device.PerformLayout();
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.PerformLayout();
            this.statusStrip_Result.ResumeLayout(false);
            this.statusStrip_Result.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SDLog4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDiffToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genSMS_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip_Result;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Text;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.GroupBox groupBox_Device;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Device;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox cbCOMport;
        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Button bBatteryOFF;
        private System.Windows.Forms.Label label_DevType;
        private System.Windows.Forms.ComboBox cbDevType;
        private System.Windows.Forms.Button bGetCFG;
        private System.Windows.Forms.Button bSendCFG;
        private System.Windows.Forms.Label label_Versions;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bSendFW;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label_FWVersion;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button_LTRBF;
        private System.Windows.Forms.Label label_IMEI;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label_SIM;
        private System.Windows.Forms.Label label_SIMStatus;
        private System.Windows.Forms.CheckBox checkBox_SIMstatusCheck;
        private System.Windows.Forms.CheckBox checkBox_checkVersion;
        private System.Windows.Forms.CheckBox checkBox_SIMLock;
        private System.Windows.Forms.GroupBox groupBox_Server;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Server;
        private System.Windows.Forms.Label label_APN;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox cbAutoAPN;
        private System.Windows.Forms.Button bAutoAPN;
        private System.Windows.Forms.Label label_APNUser;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label_APNPassword;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label_Server1;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label_Port1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.CheckBox checkBox_SSL1;
        private System.Windows.Forms.Label label_Server2;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label_Port2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.CheckBox checkBox_SSL2;
        private System.Windows.Forms.CheckBox cbClientAuth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Protocol;
        private System.Windows.Forms.Label label_Protocol;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox_Other;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Other;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Other;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.Label label_Peripheral;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Groups;
        private System.Windows.Forms.GroupBox groupBox_MovSensor;
        private System.Windows.Forms.GroupBox groupBox_Registration;
        private System.Windows.Forms.GroupBox groupBox_AuthorizedIds;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Profile1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button_CustomIgnition;
        private System.Windows.Forms.Label label_Sleep1;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label_GSM1;
        private System.Windows.Forms.ComboBox comboBox_GSM_UMTS_1;
        private System.Windows.Forms.Label label_SDLog1;
        private System.Windows.Forms.NumericUpDown numericUpDown_SDLog1;
        private System.Windows.Forms.Label label_SDLogS1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Buttons1;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Profile2;
        private System.Windows.Forms.Label label_Engine2;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button button_CustomIgnition2;
        private System.Windows.Forms.Label label_Sleep2;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label_GSM2;
        private System.Windows.Forms.ComboBox comboBox_GSM_UMTS_2;
        private System.Windows.Forms.Label label_SDLog2;
        private System.Windows.Forms.NumericUpDown numericUpDown_SDLog2;
        private System.Windows.Forms.Label label_SDLogS2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Buttons2;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Profile3;
        private System.Windows.Forms.Label label_Engine3;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button_CustomIgnition3;
        private System.Windows.Forms.Label label_Sleep3;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label_GSM3;
        private System.Windows.Forms.ComboBox comboBox_GSM_UMTS_3;
        private System.Windows.Forms.Label label_SDLog3;
        private System.Windows.Forms.NumericUpDown numericUpDown_SDLog3;
        private System.Windows.Forms.Label label_SDLogS3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Buttons3;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Profile4;
        private System.Windows.Forms.Label label_Engine4;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button_CustomIgnition4;
        private System.Windows.Forms.Label label_Sleep4;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label_GSM4;
        private System.Windows.Forms.ComboBox comboBox_GSM_UMTS_4;
        private System.Windows.Forms.Label label_SDLog4;
        private System.Windows.Forms.NumericUpDown numericUpDown_SDLog4;
        private System.Windows.Forms.Label label_SDLogS4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Buttons4;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button23;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
