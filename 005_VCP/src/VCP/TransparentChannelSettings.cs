/*
 * Edits the settings of one transparent channel, chosen by the index passed to the constructor, in
 * a fixed dialog. The settings cover serial parameters, buffering, send options, a timeout, and up
 * to 10 begin and 5 end bytes typed as two-digit hex. On Load the hex boxes are gathered into
 * arrays and wired to shared handlers, the lists are filled, and loadForm copies the stored
 * tunnelChannel record from Module1.tunnelChannels into the controls. On closing, collectForm
 * builds a new record from the controls and stores it under the same index. Picking a device entry
 * applies a preset through Module1 and reloads the controls, while later edits go through
 * formChanged, which clears that selection and keeps the IMEI option in step. The flags
 * processFormChange, processTextChanges and allowFormReload stop changes made by code from
 * counting as user edits.
 */
namespace VCP;
using Communication;
using FMConfiguration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public partial class TransparentChannelSettings : System.Windows.Forms.Form
{
    /// <summary>
    /// The ten begin-byte boxes in order, built in Load; index i shows byte i of the record's begin
    /// buffer.
    /// </summary>
    private System.Windows.Forms.TextBox[] startBytes;
    private System.Windows.Forms.CheckBox checkBox_removeIdentification;
    private System.Windows.Forms.CheckBox checkBox_NMEA;
    private System.Windows.Forms.CheckBox checkBox_IMEI;
    /// <summary>
    /// The five end-byte boxes in order, built in Load; index i shows byte i of the record's end
    /// buffer.
    /// </summary>
    private System.Windows.Forms.TextBox[] endBytes;

    private System.Windows.Forms.ComboBox comboBox_device;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox_InterfaceSettings;
    private System.Windows.Forms.ComboBox comboBox_stopBits;

    private System.Windows.Forms.ComboBox comboBox_parity;

    private System.Windows.Forms.ComboBox comboBox_dataBits;

    private System.Windows.Forms.ComboBox comboBox_baudrate;

    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox groupBox_buffering;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton radioButton_newestFirst;
    private System.Windows.Forms.RadioButton radioButton_oldestFirst;
    private System.Windows.Forms.ComboBox comboBox_bufferSize;
    private System.Windows.Forms.CheckBox checkBox_enableBuffering;
    private System.Windows.Forms.CheckBox checkBox_sendRecords;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.HelpProvider helpProvider1;


    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown numericUpDown_timeout;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.TextBox textBox_e05;
    private System.Windows.Forms.TextBox textBox_e04;
    private System.Windows.Forms.TextBox textBox_e03;
    private System.Windows.Forms.TextBox textBox_e02;
    private System.Windows.Forms.TextBox textBox_e01;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.NumericUpDown numericUpDown_endLength;
    private System.Windows.Forms.TextBox textBox_b10;
    private System.Windows.Forms.TextBox textBox_b09;
    private System.Windows.Forms.TextBox textBox_b08;
    private System.Windows.Forms.TextBox textBox_b07;
    private System.Windows.Forms.TextBox textBox_b06;
    private System.Windows.Forms.TextBox textBox_b05;
    private System.Windows.Forms.TextBox textBox_b04;
    private System.Windows.Forms.TextBox textBox_b03;
    private System.Windows.Forms.TextBox textBox_b02;
    private System.Windows.Forms.TextBox textBox_b01;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.NumericUpDown numericUpDown_beginLength;
    private System.Windows.Forms.Button button_close;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Only stores its arguments and builds the controls; lists, texts and values are filled later
    /// in Load, because Load needs rm, commonSettingsName and portType set here.
    /// </summary>
    public TransparentChannelSettings(System.Resources.ResourceManager rm,
        int tcIndex, TCProperties props)
    {
        this.rm = rm;
        this.tcIndex = tcIndex;
        commonSettingsName = props.CommonSettingsName;
        portType = props.PortType;
        InitializeComponent();
    }

    private void disposeComponents()
    {
        if (components != null)
        {
            components.Dispose();
        }
    }

    #region Dispose
    /// <summary>
    /// With disposing true, base.Dispose(true) sits in a finally so the form is still disposed if
    /// disposing the container throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                disposeComponents();
            }
            finally
            {
                base.Dispose(true);
            }
            return;
        }
        base.Dispose(false);
    }
    #endregion
    #region Windows Form Designer generated code
    /// <summary>
    /// Designer layout; the Maximum of 10 for the begin length and 5 for the end length must stay
    /// equal to the lengths of startBytes and endBytes, because byteNumberChanged indexes those
    /// arrays up to the chosen value.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransparentChannelSettings));
        this.comboBox_device = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBox_InterfaceSettings = new System.Windows.Forms.GroupBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.comboBox_stopBits = new System.Windows.Forms.ComboBox();
        this.comboBox_parity = new System.Windows.Forms.ComboBox();
        this.comboBox_dataBits = new System.Windows.Forms.ComboBox();
        this.comboBox_baudrate = new System.Windows.Forms.ComboBox();
        this.groupBox_buffering = new System.Windows.Forms.GroupBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.radioButton_newestFirst = new System.Windows.Forms.RadioButton();
        this.radioButton_oldestFirst = new System.Windows.Forms.RadioButton();
        this.comboBox_bufferSize = new System.Windows.Forms.ComboBox();
        this.checkBox_enableBuffering = new System.Windows.Forms.CheckBox();
        this.checkBox_sendRecords = new System.Windows.Forms.CheckBox();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.checkBox_removeIdentification = new System.Windows.Forms.CheckBox();
        this.label8 = new System.Windows.Forms.Label();
        this.numericUpDown_timeout = new System.Windows.Forms.NumericUpDown();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.label10 = new System.Windows.Forms.Label();
        this.textBox_e05 = new System.Windows.Forms.TextBox();
        this.textBox_e04 = new System.Windows.Forms.TextBox();
        this.textBox_e03 = new System.Windows.Forms.TextBox();
        this.textBox_e02 = new System.Windows.Forms.TextBox();
        this.textBox_e01 = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.numericUpDown_endLength = new System.Windows.Forms.NumericUpDown();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.label9 = new System.Windows.Forms.Label();
        this.textBox_b10 = new System.Windows.Forms.TextBox();
        this.textBox_b09 = new System.Windows.Forms.TextBox();
        this.textBox_b08 = new System.Windows.Forms.TextBox();
        this.textBox_b07 = new System.Windows.Forms.TextBox();
        this.textBox_b06 = new System.Windows.Forms.TextBox();
        this.textBox_b05 = new System.Windows.Forms.TextBox();
        this.textBox_b04 = new System.Windows.Forms.TextBox();
        this.textBox_b03 = new System.Windows.Forms.TextBox();
        this.textBox_b02 = new System.Windows.Forms.TextBox();
        this.textBox_b01 = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.numericUpDown_beginLength = new System.Windows.Forms.NumericUpDown();
        this.helpProvider1 = new System.Windows.Forms.HelpProvider();
        this.button_close = new System.Windows.Forms.Button();
        this.checkBox_NMEA = new System.Windows.Forms.CheckBox();
        this.checkBox_IMEI = new System.Windows.Forms.CheckBox();
        this.groupBox_InterfaceSettings.SuspendLayout();
        this.groupBox_buffering.SuspendLayout();
        this.panel1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_timeout).BeginInit();
        this.groupBox5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_endLength).BeginInit();
        this.groupBox4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_beginLength).BeginInit();
        this.SuspendLayout();
        // 
        // comboBox_device
        // 
        this.comboBox_device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_device.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_device, "comboBox_device");
        this.comboBox_device.Name = "comboBox_device";
        this.helpProvider1.SetShowHelp(this.comboBox_device, ((bool)(resources.GetObject("comboBox_device.ShowHelp"))));
        this.comboBox_device.SelectedIndexChanged += new System.EventHandler(this.comboBox_device_SelectedIndexChanged);
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
        // 
        // groupBox_InterfaceSettings
        // 
        this.groupBox_InterfaceSettings.Controls.Add(this.label5);
        this.groupBox_InterfaceSettings.Controls.Add(this.label4);
        this.groupBox_InterfaceSettings.Controls.Add(this.label3);
        this.groupBox_InterfaceSettings.Controls.Add(this.label2);
        this.groupBox_InterfaceSettings.Controls.Add(this.comboBox_stopBits);
        this.groupBox_InterfaceSettings.Controls.Add(this.comboBox_parity);
        this.groupBox_InterfaceSettings.Controls.Add(this.comboBox_dataBits);
        this.groupBox_InterfaceSettings.Controls.Add(this.comboBox_baudrate);
        resources.ApplyResources(this.groupBox_InterfaceSettings, "groupBox_InterfaceSettings");
        this.groupBox_InterfaceSettings.Name = "groupBox_InterfaceSettings";
        this.helpProvider1.SetShowHelp(this.groupBox_InterfaceSettings, ((bool)(resources.GetObject("groupBox_InterfaceSettings.ShowHelp"))));
        this.groupBox_InterfaceSettings.TabStop = false;
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
        // 
        // comboBox_stopBits
        // 
        this.comboBox_stopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_stopBits.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_stopBits, "comboBox_stopBits");
        this.comboBox_stopBits.Name = "comboBox_stopBits";
        this.helpProvider1.SetShowHelp(this.comboBox_stopBits, ((bool)(resources.GetObject("comboBox_stopBits.ShowHelp"))));
        this.comboBox_stopBits.SelectedIndexChanged += new System.EventHandler(this.comboBox_stopBits_SelectedIndexChanged);
        // 
        // comboBox_parity
        // 
        this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_parity.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_parity, "comboBox_parity");
        this.comboBox_parity.Name = "comboBox_parity";
        this.helpProvider1.SetShowHelp(this.comboBox_parity, ((bool)(resources.GetObject("comboBox_parity.ShowHelp"))));
        this.comboBox_parity.SelectedIndexChanged += new System.EventHandler(this.comboBox_parity_SelectedIndexChanged);
        // 
        // comboBox_dataBits
        // 
        this.comboBox_dataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_dataBits.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_dataBits, "comboBox_dataBits");
        this.comboBox_dataBits.Name = "comboBox_dataBits";
        this.helpProvider1.SetShowHelp(this.comboBox_dataBits, ((bool)(resources.GetObject("comboBox_dataBits.ShowHelp"))));
        this.comboBox_dataBits.SelectedIndexChanged += new System.EventHandler(this.comboBox_dataBits_SelectedIndexChanged);
        // 
        // comboBox_baudrate
        // 
        this.comboBox_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_baudrate.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_baudrate, "comboBox_baudrate");
        this.comboBox_baudrate.Name = "comboBox_baudrate";
        this.helpProvider1.SetShowHelp(this.comboBox_baudrate, ((bool)(resources.GetObject("comboBox_baudrate.ShowHelp"))));
        this.comboBox_baudrate.SelectedIndexChanged += new System.EventHandler(this.comboBox_baudrate_SelectedIndexChanged);
        // 
        // groupBox_buffering
        // 
        this.groupBox_buffering.Controls.Add(this.panel1);
        this.groupBox_buffering.Controls.Add(this.comboBox_bufferSize);
        this.groupBox_buffering.Controls.Add(this.checkBox_enableBuffering);
        resources.ApplyResources(this.groupBox_buffering, "groupBox_buffering");
        this.groupBox_buffering.Name = "groupBox_buffering";
        this.helpProvider1.SetShowHelp(this.groupBox_buffering, ((bool)(resources.GetObject("groupBox_buffering.ShowHelp"))));
        this.groupBox_buffering.TabStop = false;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.radioButton_newestFirst);
        this.panel1.Controls.Add(this.radioButton_oldestFirst);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
        // 
        // radioButton_newestFirst
        // 
        resources.ApplyResources(this.radioButton_newestFirst, "radioButton_newestFirst");
        this.radioButton_newestFirst.Name = "radioButton_newestFirst";
        this.helpProvider1.SetShowHelp(this.radioButton_newestFirst, ((bool)(resources.GetObject("radioButton_newestFirst.ShowHelp"))));
        this.radioButton_newestFirst.TabStop = true;
        this.radioButton_newestFirst.UseVisualStyleBackColor = true;
        this.radioButton_newestFirst.CheckedChanged += new System.EventHandler(this.radioButton_newestFirst_CheckedChanged);
        // 
        // radioButton_oldestFirst
        // 
        resources.ApplyResources(this.radioButton_oldestFirst, "radioButton_oldestFirst");
        this.radioButton_oldestFirst.Name = "radioButton_oldestFirst";
        this.helpProvider1.SetShowHelp(this.radioButton_oldestFirst, ((bool)(resources.GetObject("radioButton_oldestFirst.ShowHelp"))));
        this.radioButton_oldestFirst.TabStop = true;
        this.radioButton_oldestFirst.UseVisualStyleBackColor = true;
        this.radioButton_oldestFirst.CheckedChanged += new System.EventHandler(this.radioButton_oldestFirst_CheckedChanged);
        // 
        // comboBox_bufferSize
        // 
        this.comboBox_bufferSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_bufferSize.FormattingEnabled = true;
        resources.ApplyResources(this.comboBox_bufferSize, "comboBox_bufferSize");
        this.comboBox_bufferSize.Name = "comboBox_bufferSize";
        this.helpProvider1.SetShowHelp(this.comboBox_bufferSize, ((bool)(resources.GetObject("comboBox_bufferSize.ShowHelp"))));
        this.comboBox_bufferSize.SelectedIndexChanged += new System.EventHandler(this.comboBox_bufferSize_SelectedIndexChanged);
        // 
        // checkBox_enableBuffering
        // 
        resources.ApplyResources(this.checkBox_enableBuffering, "checkBox_enableBuffering");
        this.checkBox_enableBuffering.Checked = true;
        this.checkBox_enableBuffering.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox_enableBuffering.Name = "checkBox_enableBuffering";
        this.helpProvider1.SetShowHelp(this.checkBox_enableBuffering, ((bool)(resources.GetObject("checkBox_enableBuffering.ShowHelp"))));
        this.checkBox_enableBuffering.UseVisualStyleBackColor = true;
        this.checkBox_enableBuffering.CheckedChanged += new System.EventHandler(this.checkBox_enableBuffering_CheckedChanged);
        // 
        // checkBox_sendRecords
        // 
        resources.ApplyResources(this.checkBox_sendRecords, "checkBox_sendRecords");
        this.checkBox_sendRecords.Name = "checkBox_sendRecords";
        this.helpProvider1.SetShowHelp(this.checkBox_sendRecords, ((bool)(resources.GetObject("checkBox_sendRecords.ShowHelp"))));
        this.checkBox_sendRecords.UseVisualStyleBackColor = true;
        this.checkBox_sendRecords.CheckedChanged += new System.EventHandler(this.checkBox_sendRecords_CheckedChanged);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.checkBox_removeIdentification);
        this.groupBox3.Controls.Add(this.label8);
        this.groupBox3.Controls.Add(this.numericUpDown_timeout);
        this.groupBox3.Controls.Add(this.groupBox5);
        this.groupBox3.Controls.Add(this.groupBox4);
        resources.ApplyResources(this.groupBox3, "groupBox3");
        this.groupBox3.Name = "groupBox3";
        this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
        this.groupBox3.TabStop = false;
        // 
        // checkBox_removeIdentification
        // 
        resources.ApplyResources(this.checkBox_removeIdentification, "checkBox_removeIdentification");
        this.checkBox_removeIdentification.Name = "checkBox_removeIdentification";
        this.helpProvider1.SetShowHelp(this.checkBox_removeIdentification, ((bool)(resources.GetObject("checkBox_removeIdentification.ShowHelp"))));
        this.checkBox_removeIdentification.UseVisualStyleBackColor = true;
        // 
        // label8
        // 
        resources.ApplyResources(this.label8, "label8");
        this.label8.Name = "label8";
        this.helpProvider1.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
        // 
        // numericUpDown_timeout
        // 
        resources.ApplyResources(this.numericUpDown_timeout, "numericUpDown_timeout");
        this.numericUpDown_timeout.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        this.numericUpDown_timeout.Name = "numericUpDown_timeout";
        this.helpProvider1.SetShowHelp(this.numericUpDown_timeout, ((bool)(resources.GetObject("numericUpDown_timeout.ShowHelp"))));
        this.numericUpDown_timeout.ValueChanged += new System.EventHandler(this.numericUpDown_timeout_ValueChanged);
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.label10);
        this.groupBox5.Controls.Add(this.textBox_e05);
        this.groupBox5.Controls.Add(this.textBox_e04);
        this.groupBox5.Controls.Add(this.textBox_e03);
        this.groupBox5.Controls.Add(this.textBox_e02);
        this.groupBox5.Controls.Add(this.textBox_e01);
        this.groupBox5.Controls.Add(this.label7);
        this.groupBox5.Controls.Add(this.numericUpDown_endLength);
        resources.ApplyResources(this.groupBox5, "groupBox5");
        this.groupBox5.Name = "groupBox5";
        this.helpProvider1.SetShowHelp(this.groupBox5, ((bool)(resources.GetObject("groupBox5.ShowHelp"))));
        this.groupBox5.TabStop = false;
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        this.helpProvider1.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
        // 
        // textBox_e05
        // 
        resources.ApplyResources(this.textBox_e05, "textBox_e05");
        this.textBox_e05.Name = "textBox_e05";
        this.helpProvider1.SetShowHelp(this.textBox_e05, ((bool)(resources.GetObject("textBox_e05.ShowHelp"))));
        // 
        // textBox_e04
        // 
        resources.ApplyResources(this.textBox_e04, "textBox_e04");
        this.textBox_e04.Name = "textBox_e04";
        this.helpProvider1.SetShowHelp(this.textBox_e04, ((bool)(resources.GetObject("textBox_e04.ShowHelp"))));
        // 
        // textBox_e03
        // 
        resources.ApplyResources(this.textBox_e03, "textBox_e03");
        this.textBox_e03.Name = "textBox_e03";
        this.helpProvider1.SetShowHelp(this.textBox_e03, ((bool)(resources.GetObject("textBox_e03.ShowHelp"))));
        // 
        // textBox_e02
        // 
        resources.ApplyResources(this.textBox_e02, "textBox_e02");
        this.textBox_e02.Name = "textBox_e02";
        this.helpProvider1.SetShowHelp(this.textBox_e02, ((bool)(resources.GetObject("textBox_e02.ShowHelp"))));
        // 
        // textBox_e01
        // 
        resources.ApplyResources(this.textBox_e01, "textBox_e01");
        this.textBox_e01.Name = "textBox_e01";
        this.helpProvider1.SetShowHelp(this.textBox_e01, ((bool)(resources.GetObject("textBox_e01.ShowHelp"))));
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.Name = "label7";
        this.helpProvider1.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
        // 
        // numericUpDown_endLength
        // 
        resources.ApplyResources(this.numericUpDown_endLength, "numericUpDown_endLength");
        this.numericUpDown_endLength.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numericUpDown_endLength.Name = "numericUpDown_endLength";
        this.helpProvider1.SetShowHelp(this.numericUpDown_endLength, ((bool)(resources.GetObject("numericUpDown_endLength.ShowHelp"))));
        this.numericUpDown_endLength.ValueChanged += new System.EventHandler(this.numericUpDown_endLength_ValueChanged);
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.label9);
        this.groupBox4.Controls.Add(this.textBox_b10);
        this.groupBox4.Controls.Add(this.textBox_b09);
        this.groupBox4.Controls.Add(this.textBox_b08);
        this.groupBox4.Controls.Add(this.textBox_b07);
        this.groupBox4.Controls.Add(this.textBox_b06);
        this.groupBox4.Controls.Add(this.textBox_b05);
        this.groupBox4.Controls.Add(this.textBox_b04);
        this.groupBox4.Controls.Add(this.textBox_b03);
        this.groupBox4.Controls.Add(this.textBox_b02);
        this.groupBox4.Controls.Add(this.textBox_b01);
        this.groupBox4.Controls.Add(this.label6);
        this.groupBox4.Controls.Add(this.numericUpDown_beginLength);
        resources.ApplyResources(this.groupBox4, "groupBox4");
        this.groupBox4.Name = "groupBox4";
        this.helpProvider1.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
        this.groupBox4.TabStop = false;
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, "label9");
        this.label9.Name = "label9";
        this.helpProvider1.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
        // 
        // textBox_b10
        // 
        resources.ApplyResources(this.textBox_b10, "textBox_b10");
        this.textBox_b10.Name = "textBox_b10";
        this.helpProvider1.SetShowHelp(this.textBox_b10, ((bool)(resources.GetObject("textBox_b10.ShowHelp"))));
        // 
        // textBox_b09
        // 
        resources.ApplyResources(this.textBox_b09, "textBox_b09");
        this.textBox_b09.Name = "textBox_b09";
        this.helpProvider1.SetShowHelp(this.textBox_b09, ((bool)(resources.GetObject("textBox_b09.ShowHelp"))));
        // 
        // textBox_b08
        // 
        resources.ApplyResources(this.textBox_b08, "textBox_b08");
        this.textBox_b08.Name = "textBox_b08";
        this.helpProvider1.SetShowHelp(this.textBox_b08, ((bool)(resources.GetObject("textBox_b08.ShowHelp"))));
        // 
        // textBox_b07
        // 
        resources.ApplyResources(this.textBox_b07, "textBox_b07");
        this.textBox_b07.Name = "textBox_b07";
        this.helpProvider1.SetShowHelp(this.textBox_b07, ((bool)(resources.GetObject("textBox_b07.ShowHelp"))));
        // 
        // textBox_b06
        // 
        resources.ApplyResources(this.textBox_b06, "textBox_b06");
        this.textBox_b06.Name = "textBox_b06";
        this.helpProvider1.SetShowHelp(this.textBox_b06, ((bool)(resources.GetObject("textBox_b06.ShowHelp"))));
        // 
        // textBox_b05
        // 
        resources.ApplyResources(this.textBox_b05, "textBox_b05");
        this.textBox_b05.Name = "textBox_b05";
        this.helpProvider1.SetShowHelp(this.textBox_b05, ((bool)(resources.GetObject("textBox_b05.ShowHelp"))));
        // 
        // textBox_b04
        // 
        resources.ApplyResources(this.textBox_b04, "textBox_b04");
        this.textBox_b04.Name = "textBox_b04";
        this.helpProvider1.SetShowHelp(this.textBox_b04, ((bool)(resources.GetObject("textBox_b04.ShowHelp"))));
        // 
        // textBox_b03
        // 
        resources.ApplyResources(this.textBox_b03, "textBox_b03");
        this.textBox_b03.Name = "textBox_b03";
        this.helpProvider1.SetShowHelp(this.textBox_b03, ((bool)(resources.GetObject("textBox_b03.ShowHelp"))));
        // 
        // textBox_b02
        // 
        resources.ApplyResources(this.textBox_b02, "textBox_b02");
        this.textBox_b02.Name = "textBox_b02";
        this.helpProvider1.SetShowHelp(this.textBox_b02, ((bool)(resources.GetObject("textBox_b02.ShowHelp"))));
        // 
        // textBox_b01
        // 
        resources.ApplyResources(this.textBox_b01, "textBox_b01");
        this.textBox_b01.Name = "textBox_b01";
        this.helpProvider1.SetShowHelp(this.textBox_b01, ((bool)(resources.GetObject("textBox_b01.ShowHelp"))));
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
        // 
        // numericUpDown_beginLength
        // 
        resources.ApplyResources(this.numericUpDown_beginLength, "numericUpDown_beginLength");
        this.numericUpDown_beginLength.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.numericUpDown_beginLength.Name = "numericUpDown_beginLength";
        this.helpProvider1.SetShowHelp(this.numericUpDown_beginLength, ((bool)(resources.GetObject("numericUpDown_beginLength.ShowHelp"))));
        this.numericUpDown_beginLength.ValueChanged += new System.EventHandler(this.numericUpDown_beginLength_ValueChanged);
        // 
        // button_close
        // 
        resources.ApplyResources(this.button_close, "button_close");
        this.button_close.Name = "button_close";
        this.helpProvider1.SetShowHelp(this.button_close, ((bool)(resources.GetObject("button_close.ShowHelp"))));
        this.button_close.UseVisualStyleBackColor = true;
        this.button_close.Click += new System.EventHandler(this.button_close_Click);
        // 
        // checkBox_NMEA
        // 
        resources.ApplyResources(this.checkBox_NMEA, "checkBox_NMEA");
        this.checkBox_NMEA.Name = "checkBox_NMEA";
        this.helpProvider1.SetShowHelp(this.checkBox_NMEA, ((bool)(resources.GetObject("checkBox_NMEA.ShowHelp"))));
        this.checkBox_NMEA.UseVisualStyleBackColor = true;
        this.checkBox_NMEA.CheckedChanged += new System.EventHandler(this.checkBox_NMEA_CheckedChanged);
        // 
        // checkBox_IMEI
        // 
        resources.ApplyResources(this.checkBox_IMEI, "checkBox_IMEI");
        this.checkBox_IMEI.Name = "checkBox_IMEI";
        this.helpProvider1.SetShowHelp(this.checkBox_IMEI, ((bool)(resources.GetObject("checkBox_IMEI.ShowHelp"))));
        this.checkBox_IMEI.UseVisualStyleBackColor = true;
        // 
        // TransparentChannelSettings
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.checkBox_IMEI);
        this.Controls.Add(this.checkBox_NMEA);
        this.Controls.Add(this.checkBox_sendRecords);
        this.Controls.Add(this.button_close);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox_InterfaceSettings);
        this.Controls.Add(this.groupBox_buffering);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.comboBox_device);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "TransparentChannelSettings";
        this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransparentChannelSettings_FormClosing);
        this.Load += new System.EventHandler(this.TransparentChannelSettings_Load);
        this.groupBox_InterfaceSettings.ResumeLayout(false);
        this.groupBox_InterfaceSettings.PerformLayout();
        this.groupBox_buffering.ResumeLayout(false);
        this.groupBox_buffering.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_timeout).EndInit();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_endLength).EndInit();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDown_beginLength).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private void button_close_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private static int selectedDevice = -1;

    private void TransparentChannelSettings_Load(object sender, System.EventArgs e)
    {
        // The buffering group is titled with the common settings name taken from the constructor's
        // properties.
        Icon = AppStyle.getIcon();

        groupBox_buffering.Text = commonSettingsName;

        startBytes = new TextBox[]
        {
            textBox_b01,
			textBox_b02,
			textBox_b03,
			textBox_b04,
			textBox_b05,
			textBox_b06,
			textBox_b07,
			textBox_b08,
			textBox_b09,
			textBox_b10
        };
        endBytes = new TextBox[]
        {
            textBox_e01,
			textBox_e02,
			textBox_e03,
			textBox_e04,
			textBox_e05,
        };
        //start and end together
        TextBox[] startAndEnd =
            new TextBox[startBytes.Length + endBytes.Length];
        // startAndEnd holds the 10 begin boxes followed by the 5 end boxes, so one loop can set up
        // all 15.
        Array.Copy(startBytes, startAndEnd, startBytes.Length);
        Array.Copy(endBytes, 0,
            startAndEnd, startBytes.Length, endBytes.Length);

        comboBox_device.Items.Add(rm.GetString("Preset1"));
        // The record stores list positions, not values: baudrate index 3 selects "9600", so
        // reordering these lists changes the meaning of stored records.
        comboBox_baudrate.Items.AddRange(
            new string[] { "1200", "2400", "4800", "9600", "14400",
				"19200", "28800", "38400", "56000", "57600", "115200" });
        comboBox_dataBits.Items.AddRange(new string[] { "8" });
        comboBox_parity.Items.AddRange(
            new string[] { rm.GetString("noparity"), rm.GetString("odd"),
				rm.GetString("even")});
        comboBox_stopBits.Items.AddRange(new string[] { "1", "2"});
        comboBox_bufferSize.Items.AddRange(
            new string[] {"16", "64", "128", "512", "1024" });

        //setup of byte number boxes
        foreach (TextBox box in startAndEnd)
        {
            // All 15 boxes share the handlers named after the first box.
            box.Enter += new System.EventHandler(this.textBox_b01_Enter);
            box.MouseDown += new System.Windows.Forms.MouseEventHandler(
                this.textBox_b01_MouseDown);
            box.KeyPress += new System.Windows.Forms.KeyPressEventHandler(
                this.textBox_b01_KeyPress);
            box.TextChanged += new System.EventHandler(
                this.textBox_b01_TextChanged);
            // Each box holds one byte as at most two hex digits.
            box.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            box.MaxLength = 2;
        }

        // Must run after the arrays and lists exist, since loadForm sets SelectedIndex on each
        // list and fills every box. processTextChanges stays false until it returns, so filled
        // boxes do not move the focus.
        loadForm(tcIndex);
        processTextChanges = true;

        groupBox_InterfaceSettings.Text = String.Format(
            rm.GetString("TCInterfaceSettings"), portType);
        checkBox_sendRecords.Text = String.Format(
            rm.GetString("TCSendRecords"), portType);
        checkBox_NMEA.Text = String.Format(
            rm.GetString("TCSendNMEA"), portType);
        checkBox_IMEI.Text = String.Format(
            rm.GetString("TCSendIMEI"), portType);

        // Run once after loading so the IMEI box's enabled state matches the loaded send options;
        // processFormChange is true by now.
        formChanged();
    }
    /// <summary>
    /// Writes src[0] up to src[boxes.Length - 1], so src must hold at least that many bytes. Each
    /// is shown as unsigned two-digit hex: -1 becomes byte 255, so "ff"; 10 becomes "a", padded to
    /// "0a".
    /// </summary>
    unsafe private void fillByteArray(sbyte* src, TextBox[] boxes)
    {
        for (int i = 0; i < boxes.Length; i++)
        {
            boxes[i].Text = Convert.ToString((byte)src[i], 16).PadLeft(2, '0');
        }
    }

    private void numericUpDown_beginLength_ValueChanged(Object sender,
        System.EventArgs e)
    {
        byteNumberChanged(sender, startBytes,
            ref oldStartLength);
    }

    private void numericUpDown_endLength_ValueChanged(Object sender,
        System.EventArgs e)
    {
        byteNumberChanged(sender, endBytes,
            ref oldEndLength);
    }
    /// <summary>
    /// length is the count of enabled boxes remembered between calls. Example: length 2 and a new
    /// value of 4 enables boxes[2] and boxes[3]; going back to 1 disables boxes[3], [2] and [1].
    /// Only the enabled state changes; text in disabled boxes is kept and still saved by
    /// collectByteArray.
    /// </summary>
    private void byteNumberChanged(Object sender, TextBox[] boxes,
        ref int length)
    {
        processTextChanges = false;
        int newLength = (int)((NumericUpDown)sender).Value;
        //enable additional hex boxes if necessary
        while (length < newLength)
        {
            boxes[length].Enabled = true;
            length++;
        }
        //disable not needed hex boxes if neccesary
        while (length > newLength)
        {
            boxes[length - 1].Enabled = false;
            length--;
        }
        processTextChanges = true;
        formChanged();
    }

    /// <summary>
    /// Selecting all text lets a typed digit pair replace the old byte instead of being blocked by
    /// MaxLength 2.
    /// </summary>
    private void textBox_b01_Enter(object sender, System.EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    private void textBox_b01_MouseDown(object sender,
        System.Windows.Forms.MouseEventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    /// <summary>
    /// Cancelling the key press keeps anything but hex digits and backspace out of the box.
    /// </summary>
    private void textBox_b01_KeyPress(object sender,
        System.Windows.Forms.KeyPressEventArgs e)
    {
        //accept only hex chars and backspace
        e.Handled = !((Char.IsDigit(e.KeyChar) || e.KeyChar == '\b' ||
            (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
            (e.KeyChar >= 'A' && e.KeyChar <= 'F')));
    }

    //if 2 letters are written switch to next
    private void textBox_b01_TextChanged(object sender, System.EventArgs e)
    {
        // A full pair moves the focus forward in tab order, wrapping and entering nested groups.
        // Skipped while processTextChanges is false, so loadForm can fill the boxes without the
        // focus jumping.
        if ((processTextChanges) && ((((TextBox)sender).Text.Length) == 2))
        {
            SelectNextControl((Control)sender, true, true, true, true);
        }
        formChanged();
    }

    private void TransparentChannelSettings_FormClosing(object sender,
        System.Windows.Forms.FormClosingEventArgs e)
    {
        // Runs on every close, including the close button, so the form's values are always written
        // back for tcIndex.
        collectForm(tcIndex);
    }

    /// <summary>
    /// Parses each box as hex and stores it as a signed byte: "FF" gives 255 and then -1. Text that
    /// fails to parse stores 0. All boxes are read, not only the enabled ones.
    /// </summary>
    unsafe private void collectByteArray(sbyte* dest, TextBox[] boxes)
    {
        for (int i = 0; i < boxes.Length; i++)
        {
            try
            {
                dest[i] = (sbyte)Convert.ToInt32(boxes[i].Text, 16);
            }
            catch (Exception)
            {
                dest[i] = 0;
            }
        }
    }

    private void checkBox_enableBuffering_CheckedChanged(object sender,
        System.EventArgs e)
    {
        // The buffer size and order choices are usable only while buffering is on.
        if (checkBox_enableBuffering.Checked)
        {
            comboBox_bufferSize.Enabled = true;
            radioButton_newestFirst.Enabled = true;
            radioButton_oldestFirst.Enabled = true;
        }
        else
        {
            comboBox_bufferSize.Enabled = false;
            radioButton_newestFirst.Enabled = false;
            radioButton_oldestFirst.Enabled = false;
        }
        formChanged();
    }

    private void comboBox_device_SelectedIndexChanged(
        System.Object sender, System.EventArgs e)
    {
        // Applies the chosen preset for this channel index, then reloads the form so the controls
        // show its values; not when formChanged clears the preset after an edit.
        Module1.setTunnelChannelPreset(comboBox_device.SelectedIndex, tcIndex);
        // allowFormReload is false only while formChanged clears this list, so that clearing does
        // not reload the controls.
        if (allowFormReload)
            loadForm(tcIndex);
    }

    private void comboBox_baudrate_SelectedIndexChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void comboBox_dataBits_SelectedIndexChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void comboBox_parity_SelectedIndexChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void comboBox_bufferSize_SelectedIndexChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void radioButton_oldestFirst_CheckedChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void radioButton_newestFirst_CheckedChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    private void numericUpDown_timeout_ValueChanged(
        System.Object sender, System.EventArgs e)
    {
        formChanged();
    }

    /// <summary>
    /// Any user edit drops the preset selection, since the controls no longer match a preset. IMEI
    /// can only be chosen while records or NMEA are sent; unchecking both also unchecks IMEI.
    /// </summary>
    private void formChanged()
    {
        // False during loadForm and while this method runs, so value changes made by code are not
        // treated as edits.
        if (processFormChange)
        {
            processFormChange = false;
            allowFormReload = false;
            // Setting SelectedItem to null raises the device list's SelectedIndexChanged;
            // allowFormReload is lowered around it so that handler does not reload.
            comboBox_device.SelectedItem = null;
            allowFormReload = true;
            bool enable = (checkBox_sendRecords.Checked ||
                checkBox_NMEA.Checked);
            if (!enable) checkBox_IMEI.Checked = false;
            checkBox_IMEI.Enabled = enable;
            processFormChange = true;
        }
    }

    private void comboBox_stopBits_SelectedIndexChanged(object sender,
        System.EventArgs e)
    {
        formChanged();
    }

    private void checkBox_sendRecords_CheckedChanged(object sender,
        System.EventArgs e)
    {
        formChanged();
    }
    private void checkBox_NMEA_CheckedChanged(object sender,
        System.EventArgs e)
    {
        formChanged();
    }

    /// <summary>
    /// False until Load finishes loading; while false, a filled hex pair does not move the focus.
    /// </summary>
    private bool processTextChanges = false;
    /// <summary>
    /// Starts false, so handlers fired while loadForm sets the controls do nothing in formChanged;
    /// loadForm raises it when done.
    /// </summary>
    private bool processFormChange = false;
    private bool allowFormReload = true;
    /// <summary>
    /// Counts of begin and end boxes currently enabled, updated by byteNumberChanged.
    /// </summary>
    private int oldStartLength = 0;
    private int oldEndLength = 0;
    private System.Resources.ResourceManager rm;
    private int tcIndex;
    private readonly string commonSettingsName;
    private readonly string portType;

    /// <summary>
    /// Shows the settings kept for channel index in Module1.tunnelChannels (zeroed for a channel
    /// not yet edited). Byte boxes are filled without moving the focus.
    /// </summary>
    private unsafe void loadForm(int index)
    {
        tunnelChannel tc;
        // Saved because the first load runs with processTextChanges false and a reload runs with
        // it true, and the original value must be restored.
        bool textChanges = processTextChanges;
        processFormChange = false;
        // A missing index leaves tc at its default, so each list shows its first entry (for
        // example 1200 baud) and every byte is 0.
        Module1.tunnelChannels.TryGetValue(index, out tc);
        comboBox_baudrate.SelectedIndex = tc.baudrate;
        comboBox_dataBits.SelectedIndex = tc.dataBits;
        comboBox_parity.SelectedIndex = tc.parity;
        comboBox_stopBits.SelectedIndex = tc.stopBits;
        comboBox_bufferSize.SelectedIndex = tc.bufferSize;
        checkBox_enableBuffering.Checked = tc.buffering;
        radioButton_oldestFirst.Checked = tc.oldestFirst;
        radioButton_newestFirst.Checked = tc.newestFirst;
        checkBox_sendRecords.Checked = tc.sendRecords;
        checkBox_NMEA.Checked = tc.sendNMEA;
        checkBox_IMEI.Checked = tc.sendIMEI;
        checkBox_removeIdentification.Checked = tc.removeIdentification;
        numericUpDown_timeout.Value = tc.timeout;
        // Setting the lengths runs byteNumberChanged, which enables the matching boxes and sets
        // processTextChanges to true. That is why it is cleared again just below before the boxes
        // are filled.
        numericUpDown_beginLength.Value = tc.beginLength;
        numericUpDown_endLength.Value = tc.endLength;
        processTextChanges = false;
        fillByteArray(tc.begin, startBytes);
        fillByteArray(tc.end, endBytes);
        processTextChanges = textChanges;
        processFormChange = true;
    }

    /// <summary>
    /// Keeps the settings the form shows for channel index in Module1.tunnelChannels.
    /// </summary>
    private unsafe void collectForm(int index)
    {
        // The record is rebuilt from the controls, so every field comes from what the form shows.
        // Timeout and lengths are whole numbers cast from the decimal values of the up-down
        // controls.
        tunnelChannel tc = new tunnelChannel
        {
            baudrate = comboBox_baudrate.SelectedIndex, dataBits = comboBox_dataBits.SelectedIndex,
            parity = comboBox_parity.SelectedIndex, stopBits = comboBox_stopBits.SelectedIndex,
            bufferSize = comboBox_bufferSize.SelectedIndex, buffering = checkBox_enableBuffering.Checked,
            oldestFirst = radioButton_oldestFirst.Checked, newestFirst = radioButton_newestFirst.Checked,
            sendRecords = checkBox_sendRecords.Checked, sendNMEA = checkBox_NMEA.Checked, sendIMEI = checkBox_IMEI.Checked,
            removeIdentification = checkBox_removeIdentification.Checked, timeout = (int)numericUpDown_timeout.Value,
            beginLength = (int)numericUpDown_beginLength.Value, endLength = (int)numericUpDown_endLength.Value,
        };
        // Copies all 10 begin and 5 end boxes into the record's buffers, whatever the lengths are.
        collectByteArray(tc.begin, startBytes);
        collectByteArray(tc.end, endBytes);
        // Adds a record for a new index or replaces the one already stored.
        Module1.tunnelChannels[index] = tc;
    }
}
