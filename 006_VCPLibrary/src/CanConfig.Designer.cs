namespace VCPLibrary
{
    partial class CanConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxSpeed = new System.Windows.Forms.ComboBox();
            this.cbEnable = new System.Windows.Forms.CheckBox();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.cbHRFC = new System.Windows.Forms.CheckBox();
            this.cbAutobaud = new System.Windows.Forms.CheckBox();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.cbxFFAction = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.cbxChannel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxSpeed, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbEnable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbHRFC, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAutobaud, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbActive, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbxFFAction, 7, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(719, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new System.Drawing.Point(270, 3);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(94, 21);
            this.cbxChannel.TabIndex = 3;
            this.cbxChannel.Visible = false;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxSpeed
            // 
            this.cbxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpeed.FormattingEnabled = true;
            this.cbxSpeed.Items.AddRange(new object[] {
            "125",
            "250",
            "500"});
            this.cbxSpeed.Location = new System.Drawing.Point(190, 3);
            this.cbxSpeed.Name = "cbxSpeed";
            this.cbxSpeed.Size = new System.Drawing.Size(74, 21);
            this.cbxSpeed.TabIndex = 2;
            this.cbxSpeed.Visible = false;
            // 
            // cbEnable
            // 
            this.cbEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEnable.AutoSize = true;
            this.cbEnable.Location = new System.Drawing.Point(3, 5);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Size = new System.Drawing.Size(54, 17);
            this.cbEnable.TabIndex = 0;
            this.cbEnable.Text = "CAN1";
            this.cbEnable.UseVisualStyleBackColor = true;
            this.cbEnable.CheckedChanged += new System.EventHandler(this.cbEnable_CheckedChanged);
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new System.Drawing.Point(63, 3);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(121, 21);
            this.cbxType.TabIndex = 1;
            this.cbxType.Visible = false;
            this.cbxType.SelectedIndexChanged += new System.EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // cbHRFC
            // 
            this.cbHRFC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbHRFC.AutoSize = true;
            this.cbHRFC.Checked = true;
            this.cbHRFC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHRFC.Location = new System.Drawing.Point(370, 5);
            this.cbHRFC.Name = "cbHRFC";
            this.cbHRFC.Size = new System.Drawing.Size(79, 17);
            this.cbHRFC.TabIndex = 4;
            this.cbHRFC.Text = "Calc HRFC";
            this.cbHRFC.UseVisualStyleBackColor = true;
            this.cbHRFC.Visible = false;
            // 
            // cbAutobaud
            // 
            this.cbAutobaud.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbAutobaud.AutoSize = true;
            this.cbAutobaud.Location = new System.Drawing.Point(455, 5);
            this.cbAutobaud.Name = "cbAutobaud";
            this.cbAutobaud.Size = new System.Drawing.Size(72, 17);
            this.cbAutobaud.TabIndex = 5;
            this.cbAutobaud.Text = "Autobaud";
            this.cbAutobaud.UseVisualStyleBackColor = true;
            this.cbAutobaud.Visible = false;
            // 
            // cbActive
            // 
            this.cbActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbActive.AutoSize = true;
            this.cbActive.Location = new System.Drawing.Point(533, 5);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(56, 17);
            this.cbActive.TabIndex = 6;
            this.cbActive.Text = "Active";
            this.cbActive.UseVisualStyleBackColor = true;
            this.cbActive.Visible = false;
            // 
            // cbxFFAction
            // 
            this.cbxFFAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFFAction.FormattingEnabled = true;
            this.cbxFFAction.Location = new System.Drawing.Point(595, 3);
            this.cbxFFAction.Name = "cbxFFAction";
            this.cbxFFAction.Size = new System.Drawing.Size(121, 21);
            this.cbxFFAction.TabIndex = 7;
            this.cbxFFAction.Visible = false;
            // 
            // CanConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CanConfig";
            this.Size = new System.Drawing.Size(719, 27);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.ComboBox cbxSpeed;
        private System.Windows.Forms.CheckBox cbEnable;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.CheckBox cbHRFC;
        private System.Windows.Forms.CheckBox cbAutobaud;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.ComboBox cbxFFAction;
    }
}
