/*
 * Edits the custom ignition settings held in the shared configuration profile buffer. On Load it
 * reads a 16-bit flag word at offset 2012 and the thresholds at 2014–2022 into check boxes and
 * number boxes. On FormClosing it packs the controls back into the same offsets, using the same
 * bit positions and scale factors. The check box handlers enable the matching number box and
 * refresh a red label naming the sleep modes that the chosen sources rule out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VCP
{
	public partial class CustomIgnition : Form
	{
		/// <summary>
		/// Result of CurrentWarning, which ShowWarning turns into label text.
		/// </summary>
		public enum Warning
		{
			None,
			Sleep,
			DeepSleep
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.CheckBox checkBox_DIN1;
		private System.Windows.Forms.CheckBox checkBox_DIN2;
		private System.Windows.Forms.CheckBox checkBox_DIN3;
		private System.Windows.Forms.CheckBox checkBox_DIN4;
		private System.Windows.Forms.CheckBox checkBox_MovSens;
		private System.Windows.Forms.CheckBox checkBox_PowerSupply;
		private System.Windows.Forms.CheckBox checkBox_GPSSpeed;
		private System.Windows.Forms.CheckBox checkBox_RPM;
		private System.Windows.Forms.CheckBox checkBox_WheelSpeed;
		private System.Windows.Forms.NumericUpDown numericUpDown_PowerSupply;
		private System.Windows.Forms.NumericUpDown numericUpDown_GPSSpeed;
		private System.Windows.Forms.NumericUpDown numericUpDown_RPM;
		private System.Windows.Forms.NumericUpDown numericUpDown_WheelSpeed;
		private System.Windows.Forms.Label label_PowerMV;
		private System.Windows.Forms.Label label_GPSkmh;
		private System.Windows.Forms.Label label_RPM;
		private System.Windows.Forms.Label label_WheelKmh;
		private System.Windows.Forms.Label label_SleepMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_StateDuration;
		private System.Windows.Forms.CheckBox checkBox_StateDuration;
		private System.Windows.Forms.Label label_StateDuration;
		private System.Windows.Forms.GroupBox grbLogicSelection;
		private System.Windows.Forms.RadioButton rbOR;
		private System.Windows.Forms.RadioButton rbAND;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private CheckBox cbCANignition;
		private CheckBox cbxCLspeed;
		private CheckBox cbxCLignition;
		private NumericUpDown nudCLspeed;
		private Label lCLspeed;
		private CheckBox checkBox_OBD_PIN1;
		private TableLayoutPanel tableLayoutPanel2;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Kept from the constructor; IsEnabledInCustomSleep compares it with 3.
		/// </summary>
		private int sleepMode;

		public CustomIgnition(int sleepMode)
		{
			this.sleepMode = 0;
			// If InitializeComponent or the icon lookup throws, this stays false, so the finally
			// block disposes the base form before the exception propagates.
			bool initialized = false;
			try
			{
				this.sleepMode = sleepMode;
				InitializeComponent();
				this.Icon = AppStyle.getIcon();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			var resources = new global::System.ComponentModel.ComponentResourceManager(typeof (CustomIgnition));
			this.grbLogicSelection = new System.Windows.Forms.GroupBox();
			this.rbOR = new System.Windows.Forms.RadioButton();
			this.rbAND = new System.Windows.Forms.RadioButton();
			this.label_StateDuration = new System.Windows.Forms.Label();
			this.checkBox_StateDuration = new System.Windows.Forms.CheckBox();
			this.numericUpDown_StateDuration = new System.Windows.Forms.NumericUpDown();
			this.label_SleepMode = new System.Windows.Forms.Label();
			this.label_WheelKmh = new System.Windows.Forms.Label();
			this.label_RPM = new System.Windows.Forms.Label();
			this.label_GPSkmh = new System.Windows.Forms.Label();
			this.label_PowerMV = new System.Windows.Forms.Label();
			this.numericUpDown_WheelSpeed = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RPM = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GPSSpeed = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_PowerSupply = new System.Windows.Forms.NumericUpDown();
			this.checkBox_WheelSpeed = new System.Windows.Forms.CheckBox();
			this.checkBox_RPM = new System.Windows.Forms.CheckBox();
			this.checkBox_GPSSpeed = new System.Windows.Forms.CheckBox();
			this.checkBox_PowerSupply = new System.Windows.Forms.CheckBox();
			this.checkBox_MovSens = new System.Windows.Forms.CheckBox();
			this.checkBox_DIN4 = new System.Windows.Forms.CheckBox();
			this.checkBox_DIN3 = new System.Windows.Forms.CheckBox();
			this.checkBox_DIN2 = new System.Windows.Forms.CheckBox();
			this.checkBox_DIN1 = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cbCANignition = new System.Windows.Forms.CheckBox();
			this.cbxCLspeed = new System.Windows.Forms.CheckBox();
			this.cbxCLignition = new System.Windows.Forms.CheckBox();
			this.nudCLspeed = new System.Windows.Forms.NumericUpDown();
			this.lCLspeed = new System.Windows.Forms.Label();
			this.checkBox_OBD_PIN1 = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.grbLogicSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_StateDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_WheelSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_RPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_GPSSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_PowerSupply)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudCLspeed)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			this.grbLogicSelection.Controls.Add(this.rbOR);
			this.grbLogicSelection.Controls.Add(this.rbAND);
			resources.ApplyResources(this.grbLogicSelection, "grbLogicSelection");
			this.grbLogicSelection.Name = "grbLogicSelection";
			this.grbLogicSelection.TabStop = false;
			resources.ApplyResources(this.rbOR, "rbOR");
			this.rbOR.Name = "rbOR";
			this.rbOR.TabStop = true;
			this.rbOR.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rbAND, "rbAND");
			this.rbAND.Name = "rbAND";
			this.rbAND.TabStop = true;
			this.rbAND.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.label_StateDuration, "label_StateDuration");
			this.label_StateDuration.Name = "label_StateDuration";
			resources.ApplyResources(this.checkBox_StateDuration, "checkBox_StateDuration");
			this.checkBox_StateDuration.Name = "checkBox_StateDuration";
			this.checkBox_StateDuration.UseVisualStyleBackColor = true;
			this.checkBox_StateDuration.CheckedChanged += new System.EventHandler(this.checkBox_StateDuration_CheckedChanged);
			resources.ApplyResources(this.numericUpDown_StateDuration, "numericUpDown_StateDuration");
			this.numericUpDown_StateDuration.Maximum = new decimal(new int[] { ushort.MaxValue, 0, 0, 0 });
			this.numericUpDown_StateDuration.Name = "numericUpDown_StateDuration";
			resources.ApplyResources(this.label_SleepMode, "label_SleepMode");
			this.tableLayoutPanel1.SetColumnSpan(this.label_SleepMode, 3);
			this.label_SleepMode.ForeColor = Color.Red;
			this.label_SleepMode.Name = "label_SleepMode";
			resources.ApplyResources(this.label_WheelKmh, "label_WheelKmh");
			this.label_WheelKmh.Name = "label_WheelKmh";
			resources.ApplyResources(this.label_RPM, "label_RPM");
			this.label_RPM.Name = "label_RPM";
			resources.ApplyResources(this.label_GPSkmh, "label_GPSkmh");
			this.label_GPSkmh.Name = "label_GPSkmh";
			resources.ApplyResources(this.label_PowerMV, "label_PowerMV");
			this.label_PowerMV.Name = "label_PowerMV";
			resources.ApplyResources(this.numericUpDown_WheelSpeed, "numericUpDown_WheelSpeed");
			this.numericUpDown_WheelSpeed.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
			this.numericUpDown_WheelSpeed.Name = "numericUpDown_WheelSpeed";
			resources.ApplyResources(this.numericUpDown_RPM, "numericUpDown_RPM");
			this.numericUpDown_RPM.Maximum = new decimal(new int[] { 8031, 0, 0, 0 });
			this.numericUpDown_RPM.Name = "numericUpDown_RPM";
			resources.ApplyResources(this.numericUpDown_GPSSpeed, "numericUpDown_GPSSpeed");
			this.numericUpDown_GPSSpeed.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
			this.numericUpDown_GPSSpeed.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.numericUpDown_GPSSpeed.Name = "numericUpDown_GPSSpeed";
			this.numericUpDown_GPSSpeed.Value = new decimal(new int[] { 5, 0, 0, 0 });
			resources.ApplyResources(this.numericUpDown_PowerSupply, "numericUpDown_PowerSupply");
			this.numericUpDown_PowerSupply.Maximum = new decimal(new int[] { ushort.MaxValue, 0, 0, 0 });
			this.numericUpDown_PowerSupply.Name = "numericUpDown_PowerSupply";
			resources.ApplyResources(this.checkBox_WheelSpeed, "checkBox_WheelSpeed");
			this.checkBox_WheelSpeed.Name = "checkBox_WheelSpeed";
			this.checkBox_WheelSpeed.UseVisualStyleBackColor = true;
			this.checkBox_WheelSpeed.CheckedChanged += new System.EventHandler(this.checkBox_WheelSpeed_CheckedChanged);
			resources.ApplyResources(this.checkBox_RPM, "checkBox_RPM");
			this.checkBox_RPM.Name = "checkBox_RPM";
			this.checkBox_RPM.UseVisualStyleBackColor = true;
			this.checkBox_RPM.CheckedChanged += new System.EventHandler(this.checkBox_RPM_CheckedChanged);
			resources.ApplyResources(this.checkBox_GPSSpeed, "checkBox_GPSSpeed");
			this.checkBox_GPSSpeed.Name = "checkBox_GPSSpeed";
			this.checkBox_GPSSpeed.UseVisualStyleBackColor = true;
			this.checkBox_GPSSpeed.CheckedChanged += new System.EventHandler(this.checkBox_GPSSpeed_CheckedChanged);
			resources.ApplyResources(this.checkBox_PowerSupply, "checkBox_PowerSupply");
			this.checkBox_PowerSupply.Name = "checkBox_PowerSupply";
			this.checkBox_PowerSupply.UseVisualStyleBackColor = true;
			this.checkBox_PowerSupply.CheckedChanged += new System.EventHandler(this.checkBox_PowerSupply_CheckedChanged);
			resources.ApplyResources(this.checkBox_MovSens, "checkBox_MovSens");
			this.checkBox_MovSens.Name = "checkBox_MovSens";
			this.checkBox_MovSens.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.checkBox_DIN4, "checkBox_DIN4");
			this.checkBox_DIN4.Name = "checkBox_DIN4";
			this.checkBox_DIN4.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.checkBox_DIN3, "checkBox_DIN3");
			this.checkBox_DIN3.Name = "checkBox_DIN3";
			this.checkBox_DIN3.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.checkBox_DIN2, "checkBox_DIN2");
			this.checkBox_DIN2.Name = "checkBox_DIN2";
			this.checkBox_DIN2.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.checkBox_DIN1, "checkBox_DIN1");
			this.checkBox_DIN1.Name = "checkBox_DIN1";
			this.checkBox_DIN1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_MovSens, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_PowerSupply, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_GPSSpeed, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_RPM, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_WheelSpeed, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDown_PowerSupply, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDown_GPSSpeed, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDown_RPM, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDown_WheelSpeed, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.label_PowerMV, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.label_GPSkmh, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.label_RPM, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.label_WheelKmh, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.cbCANignition, 0, 10);
			this.tableLayoutPanel1.Controls.Add(this.cbxCLspeed, 0, 11);
			this.tableLayoutPanel1.Controls.Add(this.cbxCLignition, 0, 12);
			this.tableLayoutPanel1.Controls.Add(this.nudCLspeed, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.lCLspeed, 2, 11);
			this.tableLayoutPanel1.Controls.Add(this.checkBox_OBD_PIN1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label_SleepMode, 0, 13);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			resources.ApplyResources(this.cbCANignition, "cbCANignition");
			this.cbCANignition.Name = "cbCANignition";
			this.cbCANignition.UseVisualStyleBackColor = true;
			this.cbCANignition.CheckedChanged += new System.EventHandler(this.cbCANignition_CheckedChanged);
			resources.ApplyResources(this.cbxCLspeed, "cbxCLspeed");
			this.cbxCLspeed.Name = "cbxCLspeed";
			this.cbxCLspeed.UseVisualStyleBackColor = true;
			this.cbxCLspeed.CheckedChanged += new System.EventHandler(this.cbxCLspeed_CheckedChanged);
			resources.ApplyResources(this.cbxCLignition, "cbxCLignition");
			this.cbxCLignition.Name = "cbxCLignition";
			this.cbxCLignition.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.nudCLspeed, "nudCLspeed");
			this.nudCLspeed.Maximum = new decimal(new int[] { byte.MaxValue, 0, 0, 0 });
			this.nudCLspeed.Name = "nudCLspeed";
			resources.ApplyResources(this.lCLspeed, "lCLspeed");
			this.lCLspeed.Name = "lCLspeed";
			resources.ApplyResources(this.checkBox_OBD_PIN1, "checkBox_OBD_PIN1");
			this.checkBox_OBD_PIN1.Name = "checkBox_OBD_PIN1";
			this.checkBox_OBD_PIN1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.grbLogicSelection);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.checkBox_StateDuration);
			this.groupBox3.Controls.Add(this.numericUpDown_StateDuration);
			this.groupBox3.Controls.Add(this.label_StateDuration);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel2);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomIgnition";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomIgnition_FormClosing);
			this.Load += new System.EventHandler(this.CustomIgnition_Load);
			this.grbLogicSelection.ResumeLayout(false);
			this.grbLogicSelection.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_StateDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_WheelSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_RPM)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_GPSSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDown_PowerSupply)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.nudCLspeed)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public CustomIgnition.Warning CurrentWarning
		{
			get
			{
				// Tested before the DeepSleep rule, so GPS speed on hardware with normal sleep
				// gives Sleep even when RPM or CAN ignition is also checked.
				if (this.checkBox_GPSSpeed.Checked && VCPLibrary.HardwareVersion.Current.HasNormalSleep())
					return CustomIgnition.Warning.Sleep;
				// For example, RPM alone gives DeepSleep, and so does GPS speed on hardware
				// without normal sleep.
				if (this.checkBox_GPSSpeed.Checked && !VCPLibrary.HardwareVersion.Current.HasNormalSleep() || this.checkBox_RPM.Checked || this.checkBox_WheelSpeed.Checked || this.cbCANignition.Checked)
					return CustomIgnition.Warning.DeepSleep;
				return CustomIgnition.Warning.None;
			}
		}

		private void ShowWarning(CustomIgnition.Warning warn)
		{
			switch (warn)
			{
				case CustomIgnition.Warning.None:
					// Clearing and hiding the label removes any earlier warning text.
					this.label_SleepMode.Text = "";
					this.label_SleepMode.Visible = false;
					break;
				case CustomIgnition.Warning.Sleep:
					this.label_SleepMode.Text = "Warning: You will not be able to select \"Deep Sleep\" or \"Sleep\" mode.";
					this.label_SleepMode.Visible = true;
					break;
				case CustomIgnition.Warning.DeepSleep:
					this.label_SleepMode.Text = "Warning: You will not be able to select \"Deep Sleep\" mode.";
					this.label_SleepMode.Visible = true;
					break;
			}
		}

		private void UpdateWarning()
		{
			this.ShowWarning(this.CurrentWarning);
		}

		private unsafe bool IsEnabledInCustomSleep(int index)
		{
			bool enabled;
			byte* profile = (byte*) Module1.profile_for_config;
			// True only in sleep mode 3 when the profile byte at 1807 + index holds exactly 1; any
			// other byte value gives false.
			if (this.sleepMode == 3 && *(sbyte*) (profile + 1807 + index) == 1)
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			return enabled;
		}

		private unsafe void CustomIgnition_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Each source gets its own bit, in the order Load reads them with 1 << i. For example,
			// DIN1 and RPM under OR logic give 1 | 64 | 1024 = 1089. Bit 0x4000 is never set, so
			// saving clears it.
			int din1 = checkBox_DIN1.Checked ? 1 : 0;
			int din2 = checkBox_DIN2.Checked ? 2 : 0;
			int din3 = checkBox_DIN3.Checked ? 4 : 0;
			int din4 = checkBox_DIN4.Checked ? 8 : 0;
			int movementSensor = checkBox_MovSens.Checked ? 16 : 0;
			int powerSupply = checkBox_PowerSupply.Checked ? 32 : 0;
			int rpm = checkBox_RPM.Checked ? 64 : 0;
			int wheelSpeed = checkBox_WheelSpeed.Checked ? 128 : 0;
			int gpsSpeed = checkBox_GPSSpeed.Checked ? 256 : 0;
			int stateDuration = checkBox_StateDuration.Checked ? 512 : 0;
			int orLogic = rbOR.Checked ? 1024 : 0;
			int canIgnition = cbCANignition.Checked ? 0x800 : 0;
			int clSpeed = cbxCLspeed.Checked ? 0x1000 : 0;
			int clIgnition = cbxCLignition.Checked ? 0x2000 : 0;
			int obdPin1 = checkBox_OBD_PIN1.Checked ? 0x8000 : 0;
			// The short cast keeps the bit pattern when 0x8000 is set, and Load reads the word
			// back as ushort.
			byte* profile = (byte*) Module1.profile_for_config;
			*((short*) (profile + 2012)) = (short) (din1 | din2 | din3 | din4 | movementSensor | powerSupply | rpm | wheelSpeed | gpsSpeed | stateDuration | orLogic | canIgnition | clSpeed | clIgnition | obdPin1);
			*(profile + 2022) = (byte) numericUpDown_GPSSpeed.Value;
			*((ushort*) (profile + 2014)) = (ushort) numericUpDown_PowerSupply.Value;
			*((ushort*) (profile + 2016)) = (ushort) (numericUpDown_RPM.Value * 8M);
			// Offset 2018 holds either wheel speed in km/h times 256 (250 becomes 64000) or the
			// raw CL speed, so the row that Load made visible decides which one is written.
			if (numericUpDown_WheelSpeed.Visible)
			{
				*((ushort*) (profile + 2018)) = (ushort) (numericUpDown_WheelSpeed.Value * 256M);
			}
			else
			{
				*((ushort*) (profile + 2018)) = (ushort) nudCLspeed.Value;
			}
			*((ushort*) (profile + 2020)) = (ushort) numericUpDown_StateDuration.Value;
		}

		/// <summary>
		/// Enables the number box only while its source is checked, here and in the handlers below.
		/// </summary>
		private void checkBox_PowerSupply_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_PowerSupply.Enabled = this.checkBox_PowerSupply.Checked;
		}

		private void checkBox_GPSSpeed_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_GPSSpeed.Enabled = this.checkBox_GPSSpeed.Checked;
			this.UpdateWarning();
		}

		private void checkBox_StateDuration_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_StateDuration.Enabled = this.checkBox_StateDuration.Checked;
			this.UpdateWarning();
		}

		private void cbxCLspeed_CheckedChanged(object sender, EventArgs e)
		{
			this.nudCLspeed.Enabled = this.cbxCLspeed.Checked;
			this.UpdateWarning();
		}
		
		/// <summary>
		/// The finally block makes sure the base form is disposed even if disposing the components
		/// throws.
		/// </summary>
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
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Shows the profile's custom ignition (2012-2022) as FormClosing stores it. The CAN LCV
		/// speed and ignition rows are offered on LCV units, the wheel speed row on the others.
		/// </summary>
		private unsafe void CustomIgnition_Load(object sender, EventArgs e)
		{
			byte* profile = (byte*)Module1.profile_for_config;
			// Read as ushort so that bit 15 (OBD pin 1) does not sign-extend.
			int flags = *(ushort*)(profile + 2012);
			CheckBox[] sources = { checkBox_DIN1, checkBox_DIN2, checkBox_DIN3, checkBox_DIN4, checkBox_MovSens, checkBox_PowerSupply, checkBox_RPM, checkBox_WheelSpeed, checkBox_GPSSpeed, checkBox_StateDuration };
			bool lcv = VCPLibrary.HardwareVersion.Current.IsTcoLCV();

			// The first ten bits map in array order: DIN1 = 1, and so on up to state duration =
			// 512.
			for (int i = 0; i < sources.Length; i++)
				sources[i].Checked = (flags & (1 << i)) != 0;
			rbOR.Checked = (flags & 1024) != 0;
			// One radio button is always selected, and AND is the choice when bit 1024 is clear.
			rbAND.Checked = !rbOR.Checked;
			cbCANignition.Checked = (flags & 0x800) != 0;
			cbxCLspeed.Checked = (flags & 0x1000) != 0;
			cbxCLignition.Checked = (flags & 0x2000) != 0;
			checkBox_OBD_PIN1.Checked = (flags & 0x8000) != 0;

			// Wheel speed and the CL rows are mutually exclusive, because both use offset 2018.
			numericUpDown_WheelSpeed.Visible = checkBox_WheelSpeed.Visible = label_WheelKmh.Visible = !lcv;
			nudCLspeed.Visible = cbxCLspeed.Visible = lCLspeed.Visible = cbxCLignition.Visible = lcv;
			// The GPS box has a minimum of 5, so a stored 0 shows as 5 and is saved back as 5.
			show(numericUpDown_GPSSpeed, *(profile + 2022));
			show(numericUpDown_PowerSupply, *(ushort*)(profile + 2014));
			// RPM is stored times 8, so a stored 8000 shows as 1000.
			show(numericUpDown_RPM, *(ushort*)(profile + 2016) / 8M);
			if (lcv)
				show(nudCLspeed, *(ushort*)(profile + 2018));
			else
				show(numericUpDown_WheelSpeed, *(ushort*)(profile + 2018) / 256M);
			show(numericUpDown_StateDuration, *(ushort*)(profile + 2020));

			// Set explicitly because a check box that stays unchecked raises no CheckedChanged,
			// which would leave its box enabled.
			numericUpDown_PowerSupply.Enabled = checkBox_PowerSupply.Checked;
			numericUpDown_GPSSpeed.Enabled = checkBox_GPSSpeed.Checked;
			numericUpDown_RPM.Enabled = checkBox_RPM.Checked;
			numericUpDown_WheelSpeed.Enabled = checkBox_WheelSpeed.Checked;
			numericUpDown_StateDuration.Enabled = checkBox_StateDuration.Checked;
			nudCLspeed.Enabled = cbxCLspeed.Checked;
			this.UpdateWarning();
		}

		/// <summary>
		/// A value the box cannot show (such as 0 in a profile never set) shows as its nearest limit.
		/// </summary>
		private static void show(NumericUpDown box, decimal value)
		{
			// Clamping avoids the ArgumentOutOfRangeException that NumericUpDown.Value throws for
			// values outside Minimum and Maximum.
			box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, value));
		}

		private void checkBox_WheelSpeed_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_WheelSpeed.Enabled = this.checkBox_WheelSpeed.Checked;
			this.UpdateWarning();
		}

		private void checkBox_RPM_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_RPM.Enabled = this.checkBox_RPM.Checked;
			this.UpdateWarning();
		}

		/// <summary>
		/// CAN ignition has no number box, so only the warning changes.
		/// </summary>
		private void cbCANignition_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateWarning();
		}
	}
}
