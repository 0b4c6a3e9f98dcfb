namespace VCPLibrary
{
    partial class ThailandMCR_Setup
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
            this.gbValidationAndAuthorisationList = new System.Windows.Forms.GroupBox();
            this.gbAuthPLTCodes = new System.Windows.Forms.GroupBox();
            this.dgvAuthPLTCodes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbValidPLTCodes = new System.Windows.Forms.GroupBox();
            this.dgvValidPLTCodes = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDriverRegistration = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAlertDuration = new System.Windows.Forms.NumericUpDown();
            this.nudDeregistrationTimeout = new System.Windows.Forms.NumericUpDown();
            this.bClose = new System.Windows.Forms.Button();
            this.checkBox_MCRnoGPRS = new System.Windows.Forms.CheckBox();
            this.gbValidationAndAuthorisationList.SuspendLayout();
            this.gbAuthPLTCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuthPLTCodes)).BeginInit();
            this.gbValidPLTCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidPLTCodes)).BeginInit();
            this.gbDriverRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlertDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeregistrationTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // gbValidationAndAuthorisationList
            // 
            this.gbValidationAndAuthorisationList.Controls.Add(this.gbAuthPLTCodes);
            this.gbValidationAndAuthorisationList.Controls.Add(this.gbValidPLTCodes);
            this.gbValidationAndAuthorisationList.Location = new System.Drawing.Point(5, 4);
            this.gbValidationAndAuthorisationList.Margin = new System.Windows.Forms.Padding(5);
            this.gbValidationAndAuthorisationList.Name = "gbValidationAndAuthorisationList";
            this.gbValidationAndAuthorisationList.Size = new System.Drawing.Size(525, 298);
            this.gbValidationAndAuthorisationList.TabIndex = 0;
            this.gbValidationAndAuthorisationList.TabStop = false;
            this.gbValidationAndAuthorisationList.Text = "Validation and Authorization lists";
            // 
            // gbAuthPLTCodes
            // 
            this.gbAuthPLTCodes.Controls.Add(this.dgvAuthPLTCodes);
            this.gbAuthPLTCodes.Location = new System.Drawing.Point(265, 19);
            this.gbAuthPLTCodes.Name = "gbAuthPLTCodes";
            this.gbAuthPLTCodes.Size = new System.Drawing.Size(252, 272);
            this.gbAuthPLTCodes.TabIndex = 7;
            this.gbAuthPLTCodes.TabStop = false;
            this.gbAuthPLTCodes.Text = "Authorized PLT Codes";
            // 
            // dgvAuthPLTCodes
            // 
            this.dgvAuthPLTCodes.AllowUserToAddRows = false;
            this.dgvAuthPLTCodes.AllowUserToDeleteRows = false;
            this.dgvAuthPLTCodes.AllowUserToResizeColumns = false;
            this.dgvAuthPLTCodes.AllowUserToResizeRows = false;
            this.dgvAuthPLTCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAuthPLTCodes.ColumnHeadersVisible = false;
            this.dgvAuthPLTCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvAuthPLTCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAuthPLTCodes.Location = new System.Drawing.Point(3, 16);
            this.dgvAuthPLTCodes.MultiSelect = false;
            this.dgvAuthPLTCodes.Name = "dgvAuthPLTCodes";
            this.dgvAuthPLTCodes.RowHeadersWidth = 55;
            this.dgvAuthPLTCodes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAuthPLTCodes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAuthPLTCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuthPLTCodes.ShowCellErrors = false;
            this.dgvAuthPLTCodes.ShowCellToolTips = false;
            this.dgvAuthPLTCodes.ShowEditingIcon = false;
            this.dgvAuthPLTCodes.ShowRowErrors = false;
            this.dgvAuthPLTCodes.Size = new System.Drawing.Size(246, 253);
            this.dgvAuthPLTCodes.TabIndex = 1;
            this.dgvAuthPLTCodes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvAuthPLTCodes_CellBeginEdit);
            this.dgvAuthPLTCodes.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAuthPLTCodes_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // gbValidPLTCodes
            // 
            this.gbValidPLTCodes.Controls.Add(this.dgvValidPLTCodes);
            this.gbValidPLTCodes.Location = new System.Drawing.Point(7, 19);
            this.gbValidPLTCodes.Name = "gbValidPLTCodes";
            this.gbValidPLTCodes.Size = new System.Drawing.Size(252, 272);
            this.gbValidPLTCodes.TabIndex = 6;
            this.gbValidPLTCodes.TabStop = false;
            this.gbValidPLTCodes.Text = "Valid PLT Codes";
            // 
            // dgvValidPLTCodes
            // 
            this.dgvValidPLTCodes.AllowUserToAddRows = false;
            this.dgvValidPLTCodes.AllowUserToDeleteRows = false;
            this.dgvValidPLTCodes.AllowUserToResizeColumns = false;
            this.dgvValidPLTCodes.AllowUserToResizeRows = false;
            this.dgvValidPLTCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvValidPLTCodes.ColumnHeadersVisible = false;
            this.dgvValidPLTCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvValidPLTCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvValidPLTCodes.Location = new System.Drawing.Point(3, 16);
            this.dgvValidPLTCodes.MultiSelect = false;
            this.dgvValidPLTCodes.Name = "dgvValidPLTCodes";
            this.dgvValidPLTCodes.RowHeadersWidth = 55;
            this.dgvValidPLTCodes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvValidPLTCodes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvValidPLTCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValidPLTCodes.ShowCellErrors = false;
            this.dgvValidPLTCodes.ShowCellToolTips = false;
            this.dgvValidPLTCodes.ShowEditingIcon = false;
            this.dgvValidPLTCodes.ShowRowErrors = false;
            this.dgvValidPLTCodes.Size = new System.Drawing.Size(246, 253);
            this.dgvValidPLTCodes.TabIndex = 1;
            this.dgvValidPLTCodes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvValidPLTCodes_CellBeginEdit);
            this.dgvValidPLTCodes.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvValidPLTCodes_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // gbDriverRegistration
            // 
            this.gbDriverRegistration.Controls.Add(this.label3);
            this.gbDriverRegistration.Controls.Add(this.label2);
            this.gbDriverRegistration.Controls.Add(this.nudAlertDuration);
            this.gbDriverRegistration.Controls.Add(this.nudDeregistrationTimeout);
            this.gbDriverRegistration.Location = new System.Drawing.Point(5, 307);
            this.gbDriverRegistration.Margin = new System.Windows.Forms.Padding(5);
            this.gbDriverRegistration.Name = "gbDriverRegistration";
            this.gbDriverRegistration.Size = new System.Drawing.Size(525, 80);
            this.gbDriverRegistration.TabIndex = 1;
            this.gbDriverRegistration.TabStop = false;
            this.gbDriverRegistration.Text = "Driver registration";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(63, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Alert duration, s";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Deregistration timeout, s";
            // 
            // nudAlertDuration
            // 
            this.nudAlertDuration.Location = new System.Drawing.Point(162, 46);
            this.nudAlertDuration.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudAlertDuration.Name = "nudAlertDuration";
            this.nudAlertDuration.Size = new System.Drawing.Size(94, 20);
            this.nudAlertDuration.TabIndex = 1;
            this.nudAlertDuration.ValueChanged += new System.EventHandler(this.nudAlertDuration_ValueChanged);
            // 
            // nudDeregistrationTimeout
            // 
            this.nudDeregistrationTimeout.Location = new System.Drawing.Point(162, 19);
            this.nudDeregistrationTimeout.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudDeregistrationTimeout.Name = "nudDeregistrationTimeout";
            this.nudDeregistrationTimeout.Size = new System.Drawing.Size(94, 20);
            this.nudDeregistrationTimeout.TabIndex = 0;
            this.nudDeregistrationTimeout.ValueChanged += new System.EventHandler(this.nudDeregistrationTimeout_ValueChanged);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(226, 422);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 5;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // checkBox_MCRnoGPRS
            // 
            this.checkBox_MCRnoGPRS.AutoSize = true;
            this.checkBox_MCRnoGPRS.Location = new System.Drawing.Point(31, 395);
            this.checkBox_MCRnoGPRS.Name = "checkBox_MCRnoGPRS";
            this.checkBox_MCRnoGPRS.Size = new System.Drawing.Size(214, 17);
            this.checkBox_MCRnoGPRS.TabIndex = 6;
            this.checkBox_MCRnoGPRS.Text = "Send full card data via GPRS command";
            this.checkBox_MCRnoGPRS.UseVisualStyleBackColor = true;
            this.checkBox_MCRnoGPRS.CheckedChanged += new System.EventHandler(this.checkBox_MCRnoGPRS_CheckedChanged);
            // 
            // ThailandMCR_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 457);
            this.Controls.Add(this.checkBox_MCRnoGPRS);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.gbDriverRegistration);
            this.Controls.Add(this.gbValidationAndAuthorisationList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThailandMCR_Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Magnetic Card Reader";
            this.Load += new System.EventHandler(this.ThailandMCR_Setup_Load);
            this.gbValidationAndAuthorisationList.ResumeLayout(false);
            this.gbAuthPLTCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuthPLTCodes)).EndInit();
            this.gbValidPLTCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidPLTCodes)).EndInit();
            this.gbDriverRegistration.ResumeLayout(false);
            this.gbDriverRegistration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlertDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeregistrationTimeout)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbValidationAndAuthorisationList;
        private System.Windows.Forms.GroupBox gbDriverRegistration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudAlertDuration;
        private System.Windows.Forms.NumericUpDown nudDeregistrationTimeout;
        private System.Windows.Forms.GroupBox gbAuthPLTCodes;
        private System.Windows.Forms.DataGridView dgvAuthPLTCodes;
        private System.Windows.Forms.GroupBox gbValidPLTCodes;
        private System.Windows.Forms.DataGridView dgvValidPLTCodes;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.CheckBox checkBox_MCRnoGPRS;
    }
}
