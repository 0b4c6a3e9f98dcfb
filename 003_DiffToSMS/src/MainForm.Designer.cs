namespace DiffToSMS
{
    partial class MainForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.prmList = new System.Windows.Forms.TextBox();
            this.browsePrmList = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.browseDiff = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.diff = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_SMSCount = new System.Windows.Forms.Label();
            this.smsPass = new System.Windows.Forms.TextBox();
            this.smsTab = new System.Windows.Forms.DataGridView();
            this.SMSNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openParameterList = new System.Windows.Forms.OpenFileDialog();
            this.openDiff = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.smsTab)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parameter list";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Visible = false;
            // 
            // prmList
            // 
            this.prmList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.prmList.Location = new System.Drawing.Point(84, 7);
            this.prmList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.prmList.Name = "prmList";
            this.prmList.ReadOnly = true;
            this.prmList.Size = new System.Drawing.Size(678, 20);
            this.prmList.TabIndex = 1;
            this.prmList.Visible = false;
            // 
            // browsePrmList
            // 
            this.browsePrmList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.browsePrmList.Location = new System.Drawing.Point(768, 6);
            this.browsePrmList.Name = "browsePrmList";
            this.browsePrmList.Size = new System.Drawing.Size(75, 22);
            this.browsePrmList.TabIndex = 2;
            this.browsePrmList.Text = "Browse";
            this.browsePrmList.UseVisualStyleBackColor = true;
            this.browsePrmList.Visible = false;
            this.browsePrmList.Click += new System.EventHandler(this.browsePrmList_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(42, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Diff file";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // browseDiff
            // 
            this.browseDiff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.browseDiff.Location = new System.Drawing.Point(768, 34);
            this.browseDiff.Name = "browseDiff";
            this.browseDiff.Size = new System.Drawing.Size(75, 22);
            this.browseDiff.TabIndex = 5;
            this.browseDiff.Text = "Browse";
            this.browseDiff.UseVisualStyleBackColor = true;
            this.browseDiff.Click += new System.EventHandler(this.browseDiff_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.Location = new System.Drawing.Point(3, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "SMS password";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // diff
            // 
            this.diff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.diff.Location = new System.Drawing.Point(84, 35);
            this.diff.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.diff.Name = "diff";
            this.diff.ReadOnly = true;
            this.diff.Size = new System.Drawing.Size(678, 20);
            this.diff.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label3.Location = new System.Drawing.Point(166, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "SMS count";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_SMSCount
            // 
            this.label_SMSCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SMSCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label_SMSCount.Location = new System.Drawing.Point(238, 6);
            this.label_SMSCount.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_SMSCount.Name = "label_SMSCount";
            this.label_SMSCount.Size = new System.Drawing.Size(30, 13);
            this.label_SMSCount.TabIndex = 11;
            this.label_SMSCount.Text = "0";
            this.label_SMSCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smsPass
            // 
            this.smsPass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.smsPass.Location = new System.Drawing.Point(0, 3);
            this.smsPass.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.smsPass.MaxLength = 16;
            this.smsPass.Name = "smsPass";
            this.smsPass.Size = new System.Drawing.Size(140, 20);
            this.smsPass.TabIndex = 7;
            this.smsPass.TextChanged += new System.EventHandler(this.smsPass_TextChanged);
            // 
            // smsTab
            // 
            this.smsTab.AllowDrop = true;
            this.smsTab.AllowUserToAddRows = false;
            this.smsTab.AllowUserToDeleteRows = false;
            this.smsTab.AllowUserToResizeColumns = false;
            this.smsTab.AllowUserToResizeRows = false;
            this.smsTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smsTab.BackgroundColor = System.Drawing.SystemColors.Control;
            this.smsTab.ColumnHeadersVisible = false;
            this.smsTab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SMSNo});
            this.tableLayoutPanel1.SetColumnSpan(this.smsTab, 3);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.smsTab.DefaultCellStyle = dataGridViewCellStyle1;
            this.smsTab.Location = new System.Drawing.Point(4, 95);
            this.smsTab.Margin = new System.Windows.Forms.Padding(4);
            this.smsTab.MultiSelect = false;
            this.smsTab.Name = "smsTab";
            this.smsTab.ReadOnly = true;
            this.smsTab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.smsTab.Size = new System.Drawing.Size(839, 206);
            this.smsTab.TabIndex = 14;
            this.smsTab.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.smsTab_RowsAdded);
            this.smsTab.DragDrop += new System.Windows.Forms.DragEventHandler(this.smsBox_DragDrop);
            this.smsTab.DragEnter += new System.Windows.Forms.DragEventHandler(this.smsBox_DragEnter);
            this.smsTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.smsTab_MouseClick);
            // 
            // SMSNo
            // 
            this.SMSNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SMSNo.HeaderText = "";
            this.SMSNo.Name = "SMSNo";
            this.SMSNo.ReadOnly = true;
            this.SMSNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SMSNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SMSNo.Width = 5;
            // 
            // openParameterList
            // 
            this.openParameterList.Filter = "Parameter list (*.cfglst)|*.cfglst";
            // 
            // openDiff
            // 
            this.openDiff.Filter = "Configuration diff file (*.fi4d;*.fe4d;*.fp4d;*.ft4d;*.fl4d;*.ff4d;*.fg4d;*.fh4d;*.fu4d;*.fk4d)|*.fi4d;*.fe4d;*.fp4d;*.ft4d;*.fl4d;*.ff4d;*.fg4d;*.fh4d;*.fu4d;*.fk4d";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.smsTab, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.browseDiff, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.browsePrmList, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.diff, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.prmList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(846, 305);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_SMSCount, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.smsPass, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(84, 62);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(678, 26);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 305);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "DIFF to SMS Converter";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.smsTab)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox prmList;
        private System.Windows.Forms.Button browsePrmList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button browseDiff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox smsPass;
        private System.Windows.Forms.OpenFileDialog openParameterList;
        private System.Windows.Forms.OpenFileDialog openDiff;
        private System.Windows.Forms.TextBox diff;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_SMSCount;
        private System.Windows.Forms.DataGridView smsTab;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SMSNo;
    }
}
