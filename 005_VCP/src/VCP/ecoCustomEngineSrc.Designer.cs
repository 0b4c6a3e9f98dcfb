namespace VCP
{
    partial class ecoCustomEngineSrc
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_RPM = new System.Windows.Forms.CheckBox();
            this.checkBox_DIN1 = new System.Windows.Forms.CheckBox();
            this.checkBox_DIN2 = new System.Windows.Forms.CheckBox();
            this.checkBox_DIN3 = new System.Windows.Forms.CheckBox();
            this.checkBox_DIN4 = new System.Windows.Forms.CheckBox();
            this.checkBox_MovSens = new System.Windows.Forms.CheckBox();
            this.checkBox_PowerSupply = new System.Windows.Forms.CheckBox();
            this.numericUpDown_PowerSupply_OFF = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPM_OFF = new System.Windows.Forms.NumericUpDown();
            this.label_PowerMV = new System.Windows.Forms.Label();
            this.label_RPM = new System.Windows.Forms.Label();
            this.numericUpDown_PowerSupply_ON = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPM_ON = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_CANignition = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grbLogicSelection = new System.Windows.Forms.GroupBox();
            this.rbOR = new System.Windows.Forms.RadioButton();
            this.rbAND = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerSupply_OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPM_OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerSupply_ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPM_ON)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grbLogicSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(164, 369);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(359, 272);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters selection";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkBox_RPM, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_DIN4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_MovSens, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_PowerSupply, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_PowerSupply_OFF, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_RPM_OFF, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label_PowerMV, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.label_RPM, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_PowerSupply_ON, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_RPM_ON, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_CANignition, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 18);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(345, 245);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // checkBox_RPM
            // 
            this.checkBox_RPM.AutoSize = true;
            this.checkBox_RPM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_RPM.Location = new System.Drawing.Point(13, 213);
            this.checkBox_RPM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_RPM.Name = "checkBox_RPM";
            this.checkBox_RPM.Size = new System.Drawing.Size(50, 17);
            this.checkBox_RPM.TabIndex = 10;
            this.checkBox_RPM.Text = "RPM";
            this.checkBox_RPM.UseVisualStyleBackColor = true;
            this.checkBox_RPM.CheckedChanged += new System.EventHandler(this.checkBox_RPM_CheckedChanged);
            // 
            // checkBox_DIN1
            // 
            this.checkBox_DIN1.AutoSize = true;
            this.checkBox_DIN1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_DIN1.Location = new System.Drawing.Point(13, 15);
            this.checkBox_DIN1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_DIN1.Name = "checkBox_DIN1";
            this.checkBox_DIN1.Size = new System.Drawing.Size(51, 17);
            this.checkBox_DIN1.TabIndex = 3;
            this.checkBox_DIN1.Text = "DIN1";
            this.checkBox_DIN1.UseVisualStyleBackColor = true;
            // 
            // checkBox_DIN2
            // 
            this.checkBox_DIN2.AutoSize = true;
            this.checkBox_DIN2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_DIN2.Location = new System.Drawing.Point(13, 42);
            this.checkBox_DIN2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_DIN2.Name = "checkBox_DIN2";
            this.checkBox_DIN2.Size = new System.Drawing.Size(51, 17);
            this.checkBox_DIN2.TabIndex = 4;
            this.checkBox_DIN2.Text = "DIN2";
            this.checkBox_DIN2.UseVisualStyleBackColor = true;
            // 
            // checkBox_DIN3
            // 
            this.checkBox_DIN3.AutoSize = true;
            this.checkBox_DIN3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_DIN3.Location = new System.Drawing.Point(13, 69);
            this.checkBox_DIN3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_DIN3.Name = "checkBox_DIN3";
            this.checkBox_DIN3.Size = new System.Drawing.Size(51, 17);
            this.checkBox_DIN3.TabIndex = 5;
            this.checkBox_DIN3.Text = "DIN3";
            this.checkBox_DIN3.UseVisualStyleBackColor = true;
            // 
            // checkBox_DIN4
            // 
            this.checkBox_DIN4.AutoSize = true;
            this.checkBox_DIN4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_DIN4.Location = new System.Drawing.Point(13, 96);
            this.checkBox_DIN4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_DIN4.Name = "checkBox_DIN4";
            this.checkBox_DIN4.Size = new System.Drawing.Size(51, 17);
            this.checkBox_DIN4.TabIndex = 6;
            this.checkBox_DIN4.Text = "DIN4";
            this.checkBox_DIN4.UseVisualStyleBackColor = true;
            // 
            // checkBox_MovSens
            // 
            this.checkBox_MovSens.AutoSize = true;
            this.checkBox_MovSens.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_MovSens.Location = new System.Drawing.Point(13, 123);
            this.checkBox_MovSens.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_MovSens.Name = "checkBox_MovSens";
            this.checkBox_MovSens.Size = new System.Drawing.Size(83, 17);
            this.checkBox_MovSens.TabIndex = 7;
            this.checkBox_MovSens.Text = "Mov Sensor";
            this.checkBox_MovSens.UseVisualStyleBackColor = true;
            // 
            // checkBox_PowerSupply
            // 
            this.checkBox_PowerSupply.AutoSize = true;
            this.checkBox_PowerSupply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_PowerSupply.Location = new System.Drawing.Point(13, 186);
            this.checkBox_PowerSupply.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.checkBox_PowerSupply.Name = "checkBox_PowerSupply";
            this.checkBox_PowerSupply.Size = new System.Drawing.Size(127, 17);
            this.checkBox_PowerSupply.TabIndex = 8;
            this.checkBox_PowerSupply.Text = "Power supply voltage";
            this.checkBox_PowerSupply.UseVisualStyleBackColor = true;
            this.checkBox_PowerSupply.CheckedChanged += new System.EventHandler(this.checkBox_PowerSupply_CheckedChanged);
            // 
            // numericUpDown_PowerSupply_OFF
            // 
            this.numericUpDown_PowerSupply_OFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_PowerSupply_OFF.Enabled = false;
            this.numericUpDown_PowerSupply_OFF.Location = new System.Drawing.Point(146, 184);
            this.numericUpDown_PowerSupply_OFF.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_PowerSupply_OFF.Name = "numericUpDown_PowerSupply_OFF";
            this.numericUpDown_PowerSupply_OFF.Size = new System.Drawing.Size(75, 20);
            this.numericUpDown_PowerSupply_OFF.TabIndex = 12;
            this.numericUpDown_PowerSupply_OFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_PowerSupply_OFF.ValueChanged += new System.EventHandler(this.numericUpDown_PowerSupply_OFF_ValueChanged);
            // 
            // numericUpDown_RPM_OFF
            // 
            this.numericUpDown_RPM_OFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_RPM_OFF.Enabled = false;
            this.numericUpDown_RPM_OFF.Location = new System.Drawing.Point(146, 211);
            this.numericUpDown_RPM_OFF.Maximum = new decimal(new int[] {
            8031,
            0,
            0,
            0});
            this.numericUpDown_RPM_OFF.Name = "numericUpDown_RPM_OFF";
            this.numericUpDown_RPM_OFF.Size = new System.Drawing.Size(75, 20);
            this.numericUpDown_RPM_OFF.TabIndex = 14;
            this.numericUpDown_RPM_OFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_RPM_OFF.ValueChanged += new System.EventHandler(this.numericUpDown_RPM_OFF_ValueChanged);
            // 
            // label_PowerMV
            // 
            this.label_PowerMV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_PowerMV.AutoSize = true;
            this.label_PowerMV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_PowerMV.Location = new System.Drawing.Point(308, 188);
            this.label_PowerMV.Name = "label_PowerMV";
            this.label_PowerMV.Size = new System.Drawing.Size(22, 13);
            this.label_PowerMV.TabIndex = 16;
            this.label_PowerMV.Text = "mV";
            // 
            // label_RPM
            // 
            this.label_RPM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RPM.AutoSize = true;
            this.label_RPM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_RPM.Location = new System.Drawing.Point(308, 215);
            this.label_RPM.Name = "label_RPM";
            this.label_RPM.Size = new System.Drawing.Size(24, 13);
            this.label_RPM.TabIndex = 18;
            this.label_RPM.Text = "rpm";
            // 
            // numericUpDown_PowerSupply_ON
            // 
            this.numericUpDown_PowerSupply_ON.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_PowerSupply_ON.Enabled = false;
            this.numericUpDown_PowerSupply_ON.Location = new System.Drawing.Point(227, 184);
            this.numericUpDown_PowerSupply_ON.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_PowerSupply_ON.Name = "numericUpDown_PowerSupply_ON";
            this.numericUpDown_PowerSupply_ON.Size = new System.Drawing.Size(75, 20);
            this.numericUpDown_PowerSupply_ON.TabIndex = 22;
            this.numericUpDown_PowerSupply_ON.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_PowerSupply_ON.ValueChanged += new System.EventHandler(this.numericUpDown_PowerSupply_ON_ValueChanged);
            // 
            // numericUpDown_RPM_ON
            // 
            this.numericUpDown_RPM_ON.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_RPM_ON.Enabled = false;
            this.numericUpDown_RPM_ON.Location = new System.Drawing.Point(227, 211);
            this.numericUpDown_RPM_ON.Maximum = new decimal(new int[] {
            8031,
            0,
            0,
            0});
            this.numericUpDown_RPM_ON.Name = "numericUpDown_RPM_ON";
            this.numericUpDown_RPM_ON.Size = new System.Drawing.Size(75, 20);
            this.numericUpDown_RPM_ON.TabIndex = 23;
            this.numericUpDown_RPM_ON.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_RPM_ON.ValueChanged += new System.EventHandler(this.numericUpDown_RPM_ON_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label1.Location = new System.Drawing.Point(168, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "OFF";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label2.Location = new System.Drawing.Point(252, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "ON";
            // 
            // checkBox_CANignition
            // 
            this.checkBox_CANignition.AutoSize = true;
            this.checkBox_CANignition.Location = new System.Drawing.Point(13, 148);
            this.checkBox_CANignition.Name = "checkBox_CANignition";
            this.checkBox_CANignition.Size = new System.Drawing.Size(85, 17);
            this.checkBox_CANignition.TabIndex = 26;
            this.checkBox_CANignition.Text = "CAN Ignition";
            this.checkBox_CANignition.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grbLogicSelection);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 351);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            // 
            // grbLogicSelection
            // 
            this.grbLogicSelection.Controls.Add(this.rbOR);
            this.grbLogicSelection.Controls.Add(this.rbAND);
            this.grbLogicSelection.Location = new System.Drawing.Point(6, 19);
            this.grbLogicSelection.Name = "grbLogicSelection";
            this.grbLogicSelection.Size = new System.Drawing.Size(359, 48);
            this.grbLogicSelection.TabIndex = 25;
            this.grbLogicSelection.TabStop = false;
            this.grbLogicSelection.Text = "Logic Selection";
            // 
            // rbOR
            // 
            this.rbOR.AutoSize = true;
            this.rbOR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbOR.Location = new System.Drawing.Point(230, 19);
            this.rbOR.Name = "rbOR";
            this.rbOR.Size = new System.Drawing.Size(41, 17);
            this.rbOR.TabIndex = 1;
            this.rbOR.TabStop = true;
            this.rbOR.Text = "OR";
            this.rbOR.UseVisualStyleBackColor = true;
            // 
            // rbAND
            // 
            this.rbAND.AutoSize = true;
            this.rbAND.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAND.Location = new System.Drawing.Point(102, 19);
            this.rbAND.Name = "rbAND";
            this.rbAND.Size = new System.Drawing.Size(48, 17);
            this.rbAND.TabIndex = 0;
            this.rbAND.TabStop = true;
            this.rbAND.Text = "AND";
            this.rbAND.UseVisualStyleBackColor = true;
            // 
            // ecoCustomEngineSrc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 407);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ecoCustomEngineSrc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Engine Source";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ecoCustomEngineSrc_FormClosing);
            this.Load += new System.EventHandler(this.ecoCustomEngineSrc_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerSupply_OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPM_OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerSupply_ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPM_ON)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.grbLogicSelection.ResumeLayout(false);
            this.grbLogicSelection.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBox_DIN1;
        private System.Windows.Forms.CheckBox checkBox_DIN2;
        private System.Windows.Forms.CheckBox checkBox_DIN3;
        private System.Windows.Forms.CheckBox checkBox_DIN4;
        private System.Windows.Forms.CheckBox checkBox_MovSens;
        private System.Windows.Forms.CheckBox checkBox_PowerSupply;
        private System.Windows.Forms.CheckBox checkBox_RPM;
        private System.Windows.Forms.NumericUpDown numericUpDown_PowerSupply_OFF;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPM_OFF;
        private System.Windows.Forms.Label label_PowerMV;
        private System.Windows.Forms.Label label_RPM;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grbLogicSelection;
        private System.Windows.Forms.RadioButton rbOR;
        private System.Windows.Forms.RadioButton rbAND;
        private System.Windows.Forms.NumericUpDown numericUpDown_PowerSupply_ON;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPM_ON;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_CANignition;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
