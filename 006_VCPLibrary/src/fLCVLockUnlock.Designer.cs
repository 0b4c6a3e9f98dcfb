namespace VCPLibrary
{
    partial class fLCVLockUnlock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbEnLockUnlock = new System.Windows.Forms.CheckBox();
            this.cbDoorStateValidation = new System.Windows.Forms.CheckBox();
            this.cbDoorLockStateValidation = new System.Windows.Forms.CheckBox();
            this.cbxDoorLockStateValidationChannel = new System.Windows.Forms.ComboBox();
            this.bClose = new System.Windows.Forms.Button();
            this.nudAINthreshold = new System.Windows.Forms.NumericUpDown();
            this.AINthresholdLabel = new System.Windows.Forms.Label();
            this.AINthresholdUnitsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudAINthreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // cbEnLockUnlock
            // 
            this.cbEnLockUnlock.AutoSize = true;
            this.cbEnLockUnlock.Location = new System.Drawing.Point(12, 12);
            this.cbEnLockUnlock.Name = "cbEnLockUnlock";
            this.cbEnLockUnlock.Size = new System.Drawing.Size(125, 17);
            this.cbEnLockUnlock.TabIndex = 0;
            this.cbEnLockUnlock.Text = "Enable Lock/Unlock";
            this.cbEnLockUnlock.UseVisualStyleBackColor = true;
            // 
            // cbDoorStateValidation
            // 
            this.cbDoorStateValidation.AutoSize = true;
            this.cbDoorStateValidation.Location = new System.Drawing.Point(12, 35);
            this.cbDoorStateValidation.Name = "cbDoorStateValidation";
            this.cbDoorStateValidation.Size = new System.Drawing.Size(123, 17);
            this.cbDoorStateValidation.TabIndex = 1;
            this.cbDoorStateValidation.Text = "Door state validation";
            this.cbDoorStateValidation.UseVisualStyleBackColor = true;
            // 
            // cbDoorLockStateValidation
            // 
            this.cbDoorLockStateValidation.AutoSize = true;
            this.cbDoorLockStateValidation.Location = new System.Drawing.Point(12, 58);
            this.cbDoorLockStateValidation.Name = "cbDoorLockStateValidation";
            this.cbDoorLockStateValidation.Size = new System.Drawing.Size(146, 17);
            this.cbDoorLockStateValidation.TabIndex = 2;
            this.cbDoorLockStateValidation.Text = "Door lock state validation";
            this.cbDoorLockStateValidation.UseVisualStyleBackColor = true;
            this.cbDoorLockStateValidation.CheckedChanged += new System.EventHandler(this.cbDoorLockStateValidation_CheckedChanged);
            // 
            // cbxDoorLockStateValidationChannel
            // 
            this.cbxDoorLockStateValidationChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoorLockStateValidationChannel.Enabled = false;
            this.cbxDoorLockStateValidationChannel.FormattingEnabled = true;
            this.cbxDoorLockStateValidationChannel.Items.AddRange(new object[] {
            "CAN",
            "DIN3"});
            this.cbxDoorLockStateValidationChannel.Location = new System.Drawing.Point(12, 81);
            this.cbxDoorLockStateValidationChannel.Name = "cbxDoorLockStateValidationChannel";
            this.cbxDoorLockStateValidationChannel.Size = new System.Drawing.Size(135, 21);
            this.cbxDoorLockStateValidationChannel.TabIndex = 3;
            this.cbxDoorLockStateValidationChannel.SelectedIndexChanged += new System.EventHandler(this.cbxDoorLockStateValidationChannel_SelectedIndexChanged);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(43, 138);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 4;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // nudAINthreshold
            // 
            this.nudAINthreshold.Location = new System.Drawing.Point(68, 109);
            this.nudAINthreshold.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.nudAINthreshold.Name = "nudAINthreshold";
            this.nudAINthreshold.Size = new System.Drawing.Size(54, 20);
            this.nudAINthreshold.TabIndex = 7;
            this.nudAINthreshold.Value = new decimal(new int[] {
            12547,
            0,
            0,
            0});
            // 
            // AINthresholdLabel
            // 
            this.AINthresholdLabel.AutoSize = true;
            this.AINthresholdLabel.Location = new System.Drawing.Point(11, 113);
            this.AINthresholdLabel.Name = "AINthresholdLabel";
            this.AINthresholdLabel.Size = new System.Drawing.Size(57, 13);
            this.AINthresholdLabel.TabIndex = 5;
            this.AINthresholdLabel.Text = "Threshold:";
            // 
            // AINthresholdUnitsLabel
            // 
            this.AINthresholdUnitsLabel.AutoSize = true;
            this.AINthresholdUnitsLabel.Location = new System.Drawing.Point(125, 113);
            this.AINthresholdUnitsLabel.Name = "AINthresholdUnitsLabel";
            this.AINthresholdUnitsLabel.Size = new System.Drawing.Size(22, 13);
            this.AINthresholdUnitsLabel.TabIndex = 6;
            this.AINthresholdUnitsLabel.Text = "mV";
            // 
            // fLCVLockUnlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 169);
            this.Controls.Add(this.nudAINthreshold);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.cbxDoorLockStateValidationChannel);
            this.Controls.Add(this.cbDoorLockStateValidation);
            this.Controls.Add(this.cbDoorStateValidation);
            this.Controls.Add(this.cbEnLockUnlock);
            this.Controls.Add(this.AINthresholdUnitsLabel);
            this.Controls.Add(this.AINthresholdLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLCVLockUnlock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lock/Unlock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fLCVLockUnlock_FormClosing);
            this.Load += new System.EventHandler(this.fLCVLockUnlock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudAINthreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEnLockUnlock;
        private System.Windows.Forms.CheckBox cbDoorStateValidation;
        private System.Windows.Forms.CheckBox cbDoorLockStateValidation;
        private System.Windows.Forms.ComboBox cbxDoorLockStateValidationChannel;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.NumericUpDown nudAINthreshold;
        private System.Windows.Forms.Label AINthresholdLabel;
        private System.Windows.Forms.Label AINthresholdUnitsLabel;
    }
}
