namespace VCPLibrary
{
    partial class PowerVoltageCustomize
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
            this.bClose = new System.Windows.Forms.Button();
            this.cb_useOBDpin1_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_VirtIgn_1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_VirtIgnUpper_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_VirtIgnLower_1 = new System.Windows.Forms.NumericUpDown();
            this.label_VirtIgn_ON_1 = new System.Windows.Forms.Label();
            this.label_VirtIgn_OFF_1 = new System.Windows.Forms.Label();
            this.label_VirtIgn_ON_mV_1 = new System.Windows.Forms.Label();
            this.label_VirtIgn_OFF_mV_1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtIgnUpper_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtIgnLower_1)).BeginInit();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(111, 110);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // cb_useOBDpin1_1
            // 
            this.cb_useOBDpin1_1.AutoSize = true;
            this.cb_useOBDpin1_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_useOBDpin1_1.Location = new System.Drawing.Point(16, 12);
            this.cb_useOBDpin1_1.Name = "cb_useOBDpin1_1";
            this.cb_useOBDpin1_1.Size = new System.Drawing.Size(95, 17);
            this.cb_useOBDpin1_1.TabIndex = 37;
            this.cb_useOBDpin1_1.Text = "Use OBD Pin1";
            this.cb_useOBDpin1_1.UseVisualStyleBackColor = true;
            this.cb_useOBDpin1_1.CheckedChanged += new System.EventHandler(this.cb_useOBDpin1_1_CheckedChanged);
            // 
            // checkBox_VirtIgn_1
            // 
            this.checkBox_VirtIgn_1.AutoSize = true;
            this.checkBox_VirtIgn_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_VirtIgn_1.Location = new System.Drawing.Point(16, 33);
            this.checkBox_VirtIgn_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_VirtIgn_1.Name = "checkBox_VirtIgn_1";
            this.checkBox_VirtIgn_1.Size = new System.Drawing.Size(74, 17);
            this.checkBox_VirtIgn_1.TabIndex = 38;
            this.checkBox_VirtIgn_1.Text = "Customize";
            this.checkBox_VirtIgn_1.UseVisualStyleBackColor = true;
            this.checkBox_VirtIgn_1.CheckedChanged += new System.EventHandler(this.checkBox_VirtIgn_1_CheckedChanged);
            // 
            // numericUpDown_VirtIgnUpper_1
            // 
            this.numericUpDown_VirtIgnUpper_1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnUpper_1.Location = new System.Drawing.Point(157, 51);
            this.numericUpDown_VirtIgnUpper_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDown_VirtIgnUpper_1.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnUpper_1.Name = "numericUpDown_VirtIgnUpper_1";
            this.numericUpDown_VirtIgnUpper_1.Size = new System.Drawing.Size(93, 20);
            this.numericUpDown_VirtIgnUpper_1.TabIndex = 39;
            this.numericUpDown_VirtIgnUpper_1.Value = new decimal(new int[] {
            13200,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnUpper_1.ValueChanged += new System.EventHandler(this.numericUpDown_VirtIgnUpper_1_ValueChanged);
            // 
            // numericUpDown_VirtIgnLower_1
            // 
            this.numericUpDown_VirtIgnLower_1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnLower_1.Location = new System.Drawing.Point(157, 73);
            this.numericUpDown_VirtIgnLower_1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDown_VirtIgnLower_1.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnLower_1.Name = "numericUpDown_VirtIgnLower_1";
            this.numericUpDown_VirtIgnLower_1.Size = new System.Drawing.Size(93, 20);
            this.numericUpDown_VirtIgnLower_1.TabIndex = 40;
            this.numericUpDown_VirtIgnLower_1.Value = new decimal(new int[] {
            12800,
            0,
            0,
            0});
            this.numericUpDown_VirtIgnLower_1.ValueChanged += new System.EventHandler(this.numericUpDown_VirtIgnLower_1_ValueChanged);
            // 
            // label_VirtIgn_ON_1
            // 
            this.label_VirtIgn_ON_1.AutoSize = true;
            this.label_VirtIgn_ON_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VirtIgn_ON_1.Location = new System.Drawing.Point(31, 54);
            this.label_VirtIgn_ON_1.Name = "label_VirtIgn_ON_1";
            this.label_VirtIgn_ON_1.Size = new System.Drawing.Size(96, 13);
            this.label_VirtIgn_ON_1.TabIndex = 41;
            this.label_VirtIgn_ON_1.Text = "Switch ON when >";
            // 
            // label_VirtIgn_OFF_1
            // 
            this.label_VirtIgn_OFF_1.AutoSize = true;
            this.label_VirtIgn_OFF_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VirtIgn_OFF_1.Location = new System.Drawing.Point(31, 76);
            this.label_VirtIgn_OFF_1.Name = "label_VirtIgn_OFF_1";
            this.label_VirtIgn_OFF_1.Size = new System.Drawing.Size(100, 13);
            this.label_VirtIgn_OFF_1.TabIndex = 42;
            this.label_VirtIgn_OFF_1.Text = "Switch OFF when <";
            // 
            // label_VirtIgn_ON_mV_1
            // 
            this.label_VirtIgn_ON_mV_1.AutoSize = true;
            this.label_VirtIgn_ON_mV_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VirtIgn_ON_mV_1.Location = new System.Drawing.Point(256, 54);
            this.label_VirtIgn_ON_mV_1.Name = "label_VirtIgn_ON_mV_1";
            this.label_VirtIgn_ON_mV_1.Size = new System.Drawing.Size(22, 13);
            this.label_VirtIgn_ON_mV_1.TabIndex = 43;
            this.label_VirtIgn_ON_mV_1.Text = "mV";
            // 
            // label_VirtIgn_OFF_mV_1
            // 
            this.label_VirtIgn_OFF_mV_1.AutoSize = true;
            this.label_VirtIgn_OFF_mV_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_VirtIgn_OFF_mV_1.Location = new System.Drawing.Point(256, 76);
            this.label_VirtIgn_OFF_mV_1.Name = "label_VirtIgn_OFF_mV_1";
            this.label_VirtIgn_OFF_mV_1.Size = new System.Drawing.Size(22, 13);
            this.label_VirtIgn_OFF_mV_1.TabIndex = 44;
            this.label_VirtIgn_OFF_mV_1.Text = "mV";
            // 
            // PowerVoltageCustomize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 146);
            this.Controls.Add(this.numericUpDown_VirtIgnUpper_1);
            this.Controls.Add(this.numericUpDown_VirtIgnLower_1);
            this.Controls.Add(this.label_VirtIgn_ON_1);
            this.Controls.Add(this.label_VirtIgn_OFF_1);
            this.Controls.Add(this.label_VirtIgn_ON_mV_1);
            this.Controls.Add(this.label_VirtIgn_OFF_mV_1);
            this.Controls.Add(this.checkBox_VirtIgn_1);
            this.Controls.Add(this.cb_useOBDpin1_1);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PowerVoltageCustomize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Power Voltage Engine detection options";
            this.Load += new System.EventHandler(this.PowerVoltageCustomize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtIgnUpper_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtIgnLower_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.CheckBox cb_useOBDpin1_1;
        private System.Windows.Forms.CheckBox checkBox_VirtIgn_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_VirtIgnUpper_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_VirtIgnLower_1;
        private System.Windows.Forms.Label label_VirtIgn_ON_1;
        private System.Windows.Forms.Label label_VirtIgn_OFF_1;
        private System.Windows.Forms.Label label_VirtIgn_ON_mV_1;
        private System.Windows.Forms.Label label_VirtIgn_OFF_mV_1;
    }
}
