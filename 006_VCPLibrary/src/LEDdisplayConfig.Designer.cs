namespace VCPLibrary
{
    partial class LEDdisplayConfig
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
            this.bClose = new System.Windows.Forms.Button();
            this.lSpeedSource = new System.Windows.Forms.Label();
            this.cbSpeedSource = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(81, 49);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lSpeedSource
            // 
            this.lSpeedSource.AutoSize = true;
            this.lSpeedSource.Location = new System.Drawing.Point(12, 15);
            this.lSpeedSource.Name = "lSpeedSource";
            this.lSpeedSource.Size = new System.Drawing.Size(73, 13);
            this.lSpeedSource.TabIndex = 1;
            this.lSpeedSource.Text = "Speed source";
            // 
            // cbSpeedSource
            // 
            this.cbSpeedSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeedSource.FormattingEnabled = true;
            this.cbSpeedSource.Location = new System.Drawing.Point(91, 12);
            this.cbSpeedSource.Name = "cbSpeedSource";
            this.cbSpeedSource.Size = new System.Drawing.Size(121, 21);
            this.cbSpeedSource.TabIndex = 2;
            // 
            // LEDdisplayConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 83);
            this.Controls.Add(this.cbSpeedSource);
            this.Controls.Add(this.lSpeedSource);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LEDdisplayConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LED display configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LEDdisplayConfig_FormClosing);
            this.Load += new System.EventHandler(this.LEDdisplayConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Label lSpeedSource;
        private System.Windows.Forms.ComboBox cbSpeedSource;
    }
}
