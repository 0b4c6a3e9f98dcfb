/*
 * A fixed dialog edits tracking behaviour when there is no GPS fix: sending without time with
 * optional data collection, a time sync mode with NTP server and read interval, and GSM tracking
 * with two request intervals. Load fills the mode list from itemMap, copies
 * Module1.gsmTrackingEnabled into the GSM box, then sets each group's enabled state. The handlers
 * cascade: the timeless box enables its group and UpdateNTPRefreshVisiblity then narrows the NTP
 * controls, while the GSM box toggles its group and writes the shared Module1 flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using VCPLibrary;

namespace VCP
{
	public partial class GPSNoFix : System.Windows.Forms.Form
	{
		/// <summary>
		/// Localized time sync mode names under the codes 0, 2 and 4; the form reads only its
		/// Values, to fill comboBox_TimeSync.
		/// </summary>
		BiDictionary<int, string> itemMap;
		
		private System.Windows.Forms.Button button_Close;
		private System.Windows.Forms.GroupBox gb_WithoutGPSfix;
		private System.Windows.Forms.Label label_h;
		private System.Windows.Forms.NumericUpDown numericUpDown_RefreshInterval;
		private System.Windows.Forms.Label label_ReadInterval;
		private System.Windows.Forms.CheckBox checkBox_EnableTimelessSend;
		private System.Windows.Forms.CheckBox checkBox_CollectData;
		private System.Windows.Forms.TextBox textBox_NTPServer;
		private System.Windows.Forms.ComboBox comboBox_TimeSync;
		private System.Windows.Forms.Label label_NTPServer;
		private System.Windows.Forms.Label label_useTimeSynchronization;
		private System.Windows.Forms.GroupBox gb_GSMtracking;
		private System.Windows.Forms.NumericUpDown nud_RequestInterval;
		private System.Windows.Forms.NumericUpDown nud_RequestPositionAfter;
		private System.Windows.Forms.Label label_RequestInterval;
		private System.Windows.Forms.Label label_RequestPositionAfter;
		private System.Windows.Forms.CheckBox checkBox_TrackWhenEngineOn;
		private System.Windows.Forms.CheckBox checkBox_EnableGSMTracking;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.Container components;
		/// <summary>
		/// The NTP server and read interval controls with their labels, switched together by
		/// UpdateNTPRefreshVisiblity.
		/// </summary>
		private System.Windows.Forms.Control[] NotGSMControls;
		/// <summary>
		/// Supplies the localized mode names and warning texts, and the NTP string compared against
		/// the combo selection.
		/// </summary>
		private System.Resources.ResourceManager rm;
		
		public GPSNoFix(System.Resources.ResourceManager _rm)
		{
			rm = _rm;
			
			itemMap=new BiDictionary<int, string>();
			
			itemMap.Add(0, rm.GetString("TimeSyncNone"));
			itemMap.Add(2, rm.GetString("GSM"));
			itemMap.Add(4, rm.GetString("NTP"));
		
			//Init Form
			InitializeComponent();
		
			
			// Built after InitializeComponent because the control fields are still null before it
			// runs.
			NotGSMControls=new System.Windows.Forms.Control[]{
				textBox_NTPServer,
			    numericUpDown_RefreshInterval,
			    label_NTPServer,
			    label_ReadInterval,
			    label_h};
			}
      		
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// In finally so the base form is still disposed if disposing the components
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
      		
		/// <summary>
		/// Three table rows hold the timeless group, the GSM group and the Close button. The
		/// refresh interval takes 0 to 255, both GSM intervals take 30 to 43200 and start at 30,
		/// and engine-on tracking starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPSNoFix));
			this.button_Close = new System.Windows.Forms.Button();
			this.gb_WithoutGPSfix = new System.Windows.Forms.GroupBox();
			this.label_h = new System.Windows.Forms.Label();
			this.numericUpDown_RefreshInterval = new System.Windows.Forms.NumericUpDown();
			this.label_ReadInterval = new System.Windows.Forms.Label();
			this.checkBox_EnableTimelessSend = new System.Windows.Forms.CheckBox();
			this.checkBox_CollectData = new System.Windows.Forms.CheckBox();
			this.textBox_NTPServer = new System.Windows.Forms.TextBox();
			this.comboBox_TimeSync = new System.Windows.Forms.ComboBox();
			this.label_NTPServer = new System.Windows.Forms.Label();
			this.label_useTimeSynchronization = new System.Windows.Forms.Label();
			this.gb_GSMtracking = new System.Windows.Forms.GroupBox();
			this.nud_RequestInterval = new System.Windows.Forms.NumericUpDown();
			this.nud_RequestPositionAfter = new System.Windows.Forms.NumericUpDown();
			this.label_RequestInterval = new System.Windows.Forms.Label();
			this.label_RequestPositionAfter = new System.Windows.Forms.Label();
			this.checkBox_TrackWhenEngineOn = new System.Windows.Forms.CheckBox();
			this.checkBox_EnableGSMTracking = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.gb_WithoutGPSfix.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).BeginInit();
			this.gb_GSMtracking.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_RequestInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_RequestPositionAfter)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Close
			// 
			resources.ApplyResources(this.button_Close, "button_Close");
			this.button_Close.Name = "button_Close";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// gb_WithoutGPSfix
			// 
			this.gb_WithoutGPSfix.Controls.Add(this.label_h);
			this.gb_WithoutGPSfix.Controls.Add(this.numericUpDown_RefreshInterval);
			this.gb_WithoutGPSfix.Controls.Add(this.label_ReadInterval);
			this.gb_WithoutGPSfix.Controls.Add(this.label1);
			this.gb_WithoutGPSfix.Controls.Add(this.checkBox_EnableTimelessSend);
			this.gb_WithoutGPSfix.Controls.Add(this.checkBox_CollectData);
			this.gb_WithoutGPSfix.Controls.Add(this.textBox_NTPServer);
			this.gb_WithoutGPSfix.Controls.Add(this.comboBox_TimeSync);
			this.gb_WithoutGPSfix.Controls.Add(this.label_NTPServer);
			this.gb_WithoutGPSfix.Controls.Add(this.label_useTimeSynchronization);
			resources.ApplyResources(this.gb_WithoutGPSfix, "gb_WithoutGPSfix");
			this.gb_WithoutGPSfix.Name = "gb_WithoutGPSfix";
			this.gb_WithoutGPSfix.TabStop = false;
			// 
			// label_h
			// 
			resources.ApplyResources(this.label_h, "label_h");
			this.label_h.Name = "label_h";
			// 
			// numericUpDown_RefreshInterval
			// 
			resources.ApplyResources(this.numericUpDown_RefreshInterval, "numericUpDown_RefreshInterval");
			this.numericUpDown_RefreshInterval.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDown_RefreshInterval.Name = "numericUpDown_RefreshInterval";
			// 
			// label_ReadInterval
			// 
			resources.ApplyResources(this.label_ReadInterval, "label_ReadInterval");
			this.label_ReadInterval.Name = "label_ReadInterval";
			// 
			// checkBox_EnableTimelessSend
			// 
			resources.ApplyResources(this.checkBox_EnableTimelessSend, "checkBox_EnableTimelessSend");
			this.checkBox_EnableTimelessSend.Name = "checkBox_EnableTimelessSend";
			this.checkBox_EnableTimelessSend.UseVisualStyleBackColor = true;
			this.checkBox_EnableTimelessSend.CheckedChanged += new System.EventHandler(this.checkBox_EnableTimelessSend_CheckedChanged);
			// 
			// checkBox_CollectData
			// 
			resources.ApplyResources(this.checkBox_CollectData, "checkBox_CollectData");
			this.checkBox_CollectData.Name = "checkBox_CollectData";
			this.checkBox_CollectData.UseVisualStyleBackColor = true;
			this.checkBox_CollectData.CheckedChanged += new System.EventHandler(this.checkBox_CollectData_CheckedChanged);
			// 
			// textBox_NTPServer
			// 
			resources.ApplyResources(this.textBox_NTPServer, "textBox_NTPServer");
			this.textBox_NTPServer.Name = "textBox_NTPServer";
			// 
			// comboBox_TimeSync
			// 
			this.comboBox_TimeSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TimeSync.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_TimeSync, "comboBox_TimeSync");
			this.comboBox_TimeSync.Name = "comboBox_TimeSync";
			this.comboBox_TimeSync.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeSync_SelectedIndexChanged);
			// 
			// label_NTPServer
			// 
			resources.ApplyResources(this.label_NTPServer, "label_NTPServer");
			this.label_NTPServer.Name = "label_NTPServer";
			// 
			// label_useTimeSynchronization
			// 
			resources.ApplyResources(this.label_useTimeSynchronization, "label_useTimeSynchronization");
			this.label_useTimeSynchronization.Name = "label_useTimeSynchronization";
			// 
			// gb_GSMtracking
			// 
			this.gb_GSMtracking.Controls.Add(this.nud_RequestInterval);
			this.gb_GSMtracking.Controls.Add(this.nud_RequestPositionAfter);
			this.gb_GSMtracking.Controls.Add(this.label_RequestInterval);
			this.gb_GSMtracking.Controls.Add(this.label_RequestPositionAfter);
			this.gb_GSMtracking.Controls.Add(this.checkBox_TrackWhenEngineOn);
			this.gb_GSMtracking.Controls.Add(this.checkBox_EnableGSMTracking);
			resources.ApplyResources(this.gb_GSMtracking, "gb_GSMtracking");
			this.gb_GSMtracking.Name = "gb_GSMtracking";
			this.gb_GSMtracking.TabStop = false;
			// 
			// nud_RequestInterval
			// 
			resources.ApplyResources(this.nud_RequestInterval, "nud_RequestInterval");
			this.nud_RequestInterval.Maximum = new decimal(new int[] {
			43200,
			0,
			0,
			0});
			this.nud_RequestInterval.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nud_RequestInterval.Name = "nud_RequestInterval";
			this.nud_RequestInterval.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			// 
			// nud_RequestPositionAfter
			// 
			resources.ApplyResources(this.nud_RequestPositionAfter, "nud_RequestPositionAfter");
			this.nud_RequestPositionAfter.Maximum = new decimal(new int[] {
			43200,
			0,
			0,
			0});
			this.nud_RequestPositionAfter.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nud_RequestPositionAfter.Name = "nud_RequestPositionAfter";
			this.nud_RequestPositionAfter.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			// 
			// label_RequestInterval
			// 
			resources.ApplyResources(this.label_RequestInterval, "label_RequestInterval");
			this.label_RequestInterval.Name = "label_RequestInterval";
			// 
			// label_RequestPositionAfter
			// 
			resources.ApplyResources(this.label_RequestPositionAfter, "label_RequestPositionAfter");
			this.label_RequestPositionAfter.Name = "label_RequestPositionAfter";
			// 
			// checkBox_TrackWhenEngineOn
			// 
			resources.ApplyResources(this.checkBox_TrackWhenEngineOn, "checkBox_TrackWhenEngineOn");
			this.checkBox_TrackWhenEngineOn.Checked = true;
			this.checkBox_TrackWhenEngineOn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_TrackWhenEngineOn.Name = "checkBox_TrackWhenEngineOn";
			this.checkBox_TrackWhenEngineOn.UseVisualStyleBackColor = true;
			// 
			// checkBox_EnableGSMTracking
			// 
			resources.ApplyResources(this.checkBox_EnableGSMTracking, "checkBox_EnableGSMTracking");
			this.checkBox_EnableGSMTracking.Name = "checkBox_EnableGSMTracking";
			this.checkBox_EnableGSMTracking.UseVisualStyleBackColor = true;
			this.checkBox_EnableGSMTracking.CheckedChanged += new System.EventHandler(this.cb_EnableGSMTracking_CheckedChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.button_Close, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.gb_WithoutGPSfix, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.gb_GSMtracking, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Name = "label1";
			// 
			// GPSNoFix
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GPSNoFix";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GPSNoFix_FormClosing);
			this.Load += new System.EventHandler(this.GPSNoFix_Load);
			this.gb_WithoutGPSfix.ResumeLayout(false);
			this.gb_WithoutGPSfix.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).EndInit();
			this.gb_GSMtracking.ResumeLayout(false);
			this.gb_GSMtracking.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_RequestInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_RequestPositionAfter)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		 		 
		/// <summary>
		/// The NTP controls are on only while the selected mode is the NTP entry and sending
		/// without time is checked; for example, mode GSM with the box checked leaves them off.
		/// </summary>
		private void UpdateNTPRefreshVisiblity(){
			// If NTP is selected as TimeReference enable NTP controls depending on checkbox checked
			bool EnableControls=comboBox_TimeSync.SelectedItem == rm.GetString("NTP") && checkBox_EnableTimelessSend.Checked;
			foreach(System.Windows.Forms.Control c in NotGSMControls)
			{
				c.Enabled=EnableControls;
			}
			
			
		}
     		 		 		 
		private void button_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cb_EnableGSMTracking_CheckedChanged(object sender, System.EventArgs e)
		{
			//Change enable state of gsmtrackingGroup depending on checkbox checked state.
			showGSMtrackingGroup(checkBox_EnableGSMTracking);
			//dataIncreasewarning
			if (checkBox_EnableGSMTracking.Checked == true && !Module1.gsmTrackingEnabled)
			{
				// The warning appears only when the shared flag was off, and the flag is then set,
				// so reopening the form with the flag on shows no warning.
				messageBoxHelperCPP.msgBoxShow(this, rm.GetString("WarningDataIncrease"), rm.GetString("Warning"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				Module1.gsmTrackingEnabled = true;
			}
			else if (checkBox_EnableGSMTracking.Checked == false && Module1.gsmTrackingEnabled)
			{
				// Clearing the flag lets the warning show again the next time the box is checked.
				Module1.gsmTrackingEnabled = false;
			}
		}

		void showGSMtrackingGroup(CheckBox cb)
		{
		
			bool enable=cb.Checked;
			
			checkBox_TrackWhenEngineOn.Enabled = enable;//Track when Ignition On
			label_RequestInterval.Enabled = enable;
			label_RequestPositionAfter.Enabled = enable;
			nud_RequestInterval.Enabled = enable;
			nud_RequestPositionAfter.Enabled = enable;
			
		}

		void showTimelessTrackingGroup(CheckBox cb)
		{
			bool enable=cb.Checked;
			checkBox_CollectData.Enabled = enable;
			label_useTimeSynchronization.Enabled = enable;
			comboBox_TimeSync.Enabled = enable;
			label_NTPServer.Enabled = enable;
			textBox_NTPServer.Enabled = enable;
			label_ReadInterval.Enabled = enable;
			numericUpDown_RefreshInterval.Enabled = enable;
			label_h.Enabled = enable;
			// Must run after the enables above, which switch the NTP controls on; it switches them
			// off again unless NTP applies.
			UpdateNTPRefreshVisiblity();
		}


		/// <summary>
		/// Lists the time sync modes, shows GSM tracking as Module1.gsmTrackingEnabled keeps it (set while the box
		/// is checked, so no warning again) and sets the groups' enabled states. The code keeps
		/// the other values nowhere, so they start from their defaults.
		/// </summary>
		private void GPSNoFix_Load(object sender, System.EventArgs e)
		{
			foreach (string mode in itemMap.Values)
				comboBox_TimeSync.Items.Add(mode);
			// Raises SelectedIndexChanged, which sets the NTP controls for the first listed mode.
			comboBox_TimeSync.SelectedIndex = 0;
			// With the flag on, this change fires the GSM handler, but the flag is already set, so
			// no warning appears; with the flag off, the box stays unchecked and nothing fires.
			checkBox_EnableGSMTracking.Checked = Module1.gsmTrackingEnabled;
			// Called directly because an unchanged box raises no CheckedChanged, so the groups
			// would otherwise keep their designer states.
			showTimelessTrackingGroup(checkBox_EnableTimelessSend);
			showGSMtrackingGroup(checkBox_EnableGSMTracking);
		}

		/// <summary>
		/// Module1.gsmTrackingEnabled already follows the GSM tracking box; the code names no place for the other
		/// values.
		/// </summary>
		private void GPSNoFix_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void checkBox_EnableTimelessSend_CheckedChanged(object sender, System.EventArgs e)
		{
			showTimelessTrackingGroup(checkBox_EnableTimelessSend);
		}

		/// <summary>
		/// The red note (label1) warns while data is collected without a fix.
		/// </summary>
		private void checkBox_CollectData_CheckedChanged(object sender, System.EventArgs e)
		{
			label1.Visible = checkBox_CollectData.Checked;
		}

		private void comboBox_TimeSync_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Recomputed on each mode change, so picking NTP enables the NTP controls when the
			// timeless box is checked.
			UpdateNTPRefreshVisiblity();
		}
	}
}
