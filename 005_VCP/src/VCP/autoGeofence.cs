/*
 * Form that edits an auto-geofencing timer (60–65535 s, default 300) and geozone radius (100–10000
 * m, default 500). The settings group is enabled only while Enable is ticked and one of four
 * canWorkProfile flags is true. The constructor sets all four flags true, so here the checkbox
 * alone decides. Enable IO opens addPresetIO with the GEO_ZONE group so its IOs can be placed in
 * free profile slots. On closing, the two numeric values are copied into timer and radius.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
    public partial class autoGeofence : Form
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbEnable;
        private System.Windows.Forms.NumericUpDown nudEnableTimer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudGeozoneRadius;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bEnableIO;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lNote;
        /// <summary>
        /// Set only in FormClosing. The controls' maximums keep both values within ushort range.
        /// </summary>
        private ushort timer;
        private ushort radius;
        private bool canWorkProfile1, canWorkProfile2, canWorkProfile3, canWorkProfile4;
        public autoGeofence()
        {
            canWorkProfile1 = true;
            canWorkProfile2 = true;
            canWorkProfile3 = true;
            canWorkProfile4 = true;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nudEnableTimer = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudGeozoneRadius = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bEnableIO = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lNote = new System.Windows.Forms.Label();
            this.cbEnable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGeozoneRadius)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.nudEnableTimer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nudGeozoneRadius, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.bEnableIO, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lNote, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 87);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // nudEnableTimer
            // 
            this.nudEnableTimer.Location = new System.Drawing.Point(93, 6);
            this.nudEnableTimer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudEnableTimer.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudEnableTimer.Name = "nudEnableTimer";
            this.nudEnableTimer.Size = new System.Drawing.Size(120, 20);
            this.nudEnableTimer.TabIndex = 1;
            this.nudEnableTimer.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Geozone radius";
            // 
            // nudGeozoneRadius
            // 
            this.nudGeozoneRadius.Location = new System.Drawing.Point(93, 32);
            this.nudGeozoneRadius.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudGeozoneRadius.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudGeozoneRadius.Name = "nudGeozoneRadius";
            this.nudGeozoneRadius.Size = new System.Drawing.Size(120, 20);
            this.nudGeozoneRadius.TabIndex = 3;
            this.nudGeozoneRadius.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(219, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "s";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(219, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "m";
            // 
            // bEnableIO
            // 
            this.bEnableIO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bEnableIO.Location = new System.Drawing.Point(219, 58);
            this.bEnableIO.Name = "bEnableIO";
            this.bEnableIO.Size = new System.Drawing.Size(75, 23);
            this.bEnableIO.TabIndex = 6;
            this.bEnableIO.Text = "Enable IO";
            this.bEnableIO.UseVisualStyleBackColor = true;
            this.bEnableIO.Click += new System.EventHandler(this.bEnableIO_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Timer";
            // 
            // lNote
            // 
            this.lNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lNote.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lNote, 2);
            this.lNote.ForeColor = System.Drawing.Color.Red;
            this.lNote.Location = new System.Drawing.Point(6, 63);
            this.lNote.Name = "lNote";
            this.lNote.Size = new System.Drawing.Size(35, 13);
            this.lNote.TabIndex = 8;
            this.lNote.Text = "Geozone IO elements must be enabled";
            // 
            // cbEnable
            // 
            this.cbEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbEnable.AutoSize = true;
            this.cbEnable.Location = new System.Drawing.Point(15, 8);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cbEnable.Size = new System.Drawing.Size(62, 17);
            this.cbEnable.TabIndex = 0;
            this.cbEnable.Text = "Enable";
            this.cbEnable.UseVisualStyleBackColor = true;
            this.cbEnable.CheckedChanged += new System.EventHandler(this.cbEnable_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(320, 120);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // autoGeofence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(340, 137);
            this.Controls.Add(this.cbEnable);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "autoGeofence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto-geofencing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.autoGeofence_FormClosing);
            this.Load += new System.EventHandler(this.autoGeofence_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGeozoneRadius)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void cbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if ((canWorkProfile1 == true || canWorkProfile2 == true || canWorkProfile3 == true || canWorkProfile4 == true) && cbEnable.Checked)
            {
                groupBox1.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }

        private void bEnableIO_Click(object sender, EventArgs e)
        {
            List<autoIOfill.eIOlist> listIO = null;
            addPresetIO addPresetIO = null;
            listIO = new List<autoIOfill.eIOlist>();
            listIO.Add(autoIOfill.eIOlist.GEO_ZONE);
            // The CDFS count of 0 has no effect here because only GEO_ZONE is requested. The
            // dialog is disposed once it returns.
            addPresetIO = new addPresetIO(listIO, 0);
            addPresetIO.ShowDialog(this);
            addPresetIO.Dispose();
        }


        private void autoGeofence_Load(object sender, EventArgs e)
        {
            // Applies the initial unticked state, which disables the settings group before the
            // user acts.
            cbEnable_CheckedChanged(sender, e);
        }

        private void autoGeofence_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer = (ushort)nudEnableTimer.Value;
            radius = (ushort)nudGeozoneRadius.Value;
        }
    }
}
