/*
 * Holds a modal settings form for one camera port. It keeps the chosen resolution index,
 * compression, exposure and capture interval in fields, and the control event handlers update them
 * as the user edits. The load handler fills the resolution list and seeds the fields from the
 * controls' starting values, and the closing handler takes the interval once more. The "Capture by
 * events" button opens CameraEventSettings for the same port with the PS_STATUS IO group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
    public partial class CameraConfig : Form
    {
        /// <summary>
        /// Port number handed on to the event settings dialog that this form opens.
        /// </summary>
        int portNumber;

        /// <summary>
        /// Seconds between captures, or 0 while capture by interval is unchecked; nudInterval
        /// limits the value to 5..86400, which fits a uint.
        /// </summary>
        uint interval;
        /// <summary>
        /// Combo index from getIdxByResolution; the load handler also uses it as the initial
        /// SelectedIndex, so its default 0 selects "160x120".
        /// </summary>
        byte resolution;
        /// <summary>
        /// Track bar value in 1..250, so the byte cast keeps it whole.
        /// </summary>
        byte compression;
        /// <summary>
        /// Track bar position 0..12 under thirteen labels from -2.0 to 2.0, so the default position
        /// 6 sits under 0.0.
        /// </summary>
        byte exposure;

        private Button bClose;
        private GroupBox gbExposureLevel;
        private Label l2p0;
        private Label l1p6;
        private Label l1p3;
        private Label l1p0;
        private Label l0p6;
        private Label l0p3;
        private Label l0p0;
        private Label lMinus0p3;
        private Label lMinus0p6;
        private Label lMinus1p0;
        private Label lMinus1p6;
        private Label lMinus1p3;
        private Label lMinus2p0;
        private TrackBar tbExposure;
        private Label lBalanced;
        private Label lQuality;
        private Label lFileSize;
        private TrackBar tbCompression;
        private GroupBox gbDataCompression;
        private Button bCaptureByEvents;
        private Label lResolution;
        private GroupBox gbCaptureByInterval;
        private Label lInterval;
        private NumericUpDown nudInterval;
        private ComboBox cbResolution;
        private CheckBox cbCaptureByInterval;
        private System.ComponentModel.IContainer components = null;

        public CameraConfig(int portNo)
        {
            try
            {
                InitializeComponent();
                portNumber = portNo;
            }
            catch
            {
                // An exception while the controls are being built disposes the half-made form
                // before rethrowing.
                this.Dispose(true);
                throw;
            }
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
            this.bClose = new System.Windows.Forms.Button();
            this.gbExposureLevel = new System.Windows.Forms.GroupBox();
            this.l2p0 = new System.Windows.Forms.Label();
            this.l1p6 = new System.Windows.Forms.Label();
            this.l1p3 = new System.Windows.Forms.Label();
            this.l1p0 = new System.Windows.Forms.Label();
            this.l0p6 = new System.Windows.Forms.Label();
            this.l0p3 = new System.Windows.Forms.Label();
            this.l0p0 = new System.Windows.Forms.Label();
            this.lMinus0p3 = new System.Windows.Forms.Label();
            this.lMinus0p6 = new System.Windows.Forms.Label();
            this.lMinus1p0 = new System.Windows.Forms.Label();
            this.lMinus1p6 = new System.Windows.Forms.Label();
            this.lMinus1p3 = new System.Windows.Forms.Label();
            this.lMinus2p0 = new System.Windows.Forms.Label();
            this.tbExposure = new System.Windows.Forms.TrackBar();
            this.lBalanced = new System.Windows.Forms.Label();
            this.lQuality = new System.Windows.Forms.Label();
            this.lFileSize = new System.Windows.Forms.Label();
            this.tbCompression = new System.Windows.Forms.TrackBar();
            this.gbDataCompression = new System.Windows.Forms.GroupBox();
            this.bCaptureByEvents = new System.Windows.Forms.Button();
            this.lResolution = new System.Windows.Forms.Label();
            this.gbCaptureByInterval = new System.Windows.Forms.GroupBox();
            this.lInterval = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.cbCaptureByInterval = new System.Windows.Forms.CheckBox();
            this.gbExposureLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompression)).BeginInit();
            this.gbDataCompression.SuspendLayout();
            this.gbCaptureByInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(172, 304);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 16;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // gbExposureLevel
            // 
            this.gbExposureLevel.Controls.Add(this.l2p0);
            this.gbExposureLevel.Controls.Add(this.l1p6);
            this.gbExposureLevel.Controls.Add(this.l1p3);
            this.gbExposureLevel.Controls.Add(this.l1p0);
            this.gbExposureLevel.Controls.Add(this.l0p6);
            this.gbExposureLevel.Controls.Add(this.l0p3);
            this.gbExposureLevel.Controls.Add(this.l0p0);
            this.gbExposureLevel.Controls.Add(this.lMinus0p3);
            this.gbExposureLevel.Controls.Add(this.lMinus0p6);
            this.gbExposureLevel.Controls.Add(this.lMinus1p0);
            this.gbExposureLevel.Controls.Add(this.lMinus1p6);
            this.gbExposureLevel.Controls.Add(this.lMinus1p3);
            this.gbExposureLevel.Controls.Add(this.lMinus2p0);
            this.gbExposureLevel.Controls.Add(this.tbExposure);
            this.gbExposureLevel.Location = new System.Drawing.Point(15, 218);
            this.gbExposureLevel.Name = "gbExposureLevel";
            this.gbExposureLevel.Size = new System.Drawing.Size(381, 80);
            this.gbExposureLevel.TabIndex = 15;
            this.gbExposureLevel.TabStop = false;
            this.gbExposureLevel.Text = "Exposure level";
            // 
            // l2p0
            // 
            this.l2p0.AutoSize = true;
            this.l2p0.Location = new System.Drawing.Point(351, 49);
            this.l2p0.Name = "l2p0";
            this.l2p0.Size = new System.Drawing.Size(22, 13);
            this.l2p0.TabIndex = 22;
            this.l2p0.Text = "2.0";
            // 
            // l1p6
            // 
            this.l1p6.AutoSize = true;
            this.l1p6.Location = new System.Drawing.Point(322, 49);
            this.l1p6.Name = "l1p6";
            this.l1p6.Size = new System.Drawing.Size(22, 13);
            this.l1p6.TabIndex = 21;
            this.l1p6.Text = "1.6";
            // 
            // l1p3
            // 
            this.l1p3.AutoSize = true;
            this.l1p3.Location = new System.Drawing.Point(295, 49);
            this.l1p3.Name = "l1p3";
            this.l1p3.Size = new System.Drawing.Size(22, 13);
            this.l1p3.TabIndex = 20;
            this.l1p3.Text = "1.3";
            // 
            // l1p0
            // 
            this.l1p0.AutoSize = true;
            this.l1p0.Location = new System.Drawing.Point(267, 49);
            this.l1p0.Name = "l1p0";
            this.l1p0.Size = new System.Drawing.Size(22, 13);
            this.l1p0.TabIndex = 19;
            this.l1p0.Text = "1.0";
            // 
            // l0p6
            // 
            this.l0p6.AutoSize = true;
            this.l0p6.Location = new System.Drawing.Point(240, 49);
            this.l0p6.Name = "l0p6";
            this.l0p6.Size = new System.Drawing.Size(22, 13);
            this.l0p6.TabIndex = 18;
            this.l0p6.Text = "0.6";
            // 
            // l0p3
            // 
            this.l0p3.AutoSize = true;
            this.l0p3.Location = new System.Drawing.Point(211, 49);
            this.l0p3.Name = "l0p3";
            this.l0p3.Size = new System.Drawing.Size(22, 13);
            this.l0p3.TabIndex = 17;
            this.l0p3.Text = "0.3";
            // 
            // l0p0
            // 
            this.l0p0.AutoSize = true;
            this.l0p0.Location = new System.Drawing.Point(185, 49);
            this.l0p0.Name = "l0p0";
            this.l0p0.Size = new System.Drawing.Size(22, 13);
            this.l0p0.TabIndex = 16;
            this.l0p0.Text = "0.0";
            // 
            // lMinus0p3
            // 
            this.lMinus0p3.AutoSize = true;
            this.lMinus0p3.Location = new System.Drawing.Point(154, 49);
            this.lMinus0p3.Name = "lMinus0p3";
            this.lMinus0p3.Size = new System.Drawing.Size(25, 13);
            this.lMinus0p3.TabIndex = 15;
            this.lMinus0p3.Text = "-0.3";
            // 
            // lMinus0p6
            // 
            this.lMinus0p6.AutoSize = true;
            this.lMinus0p6.Location = new System.Drawing.Point(126, 49);
            this.lMinus0p6.Name = "lMinus0p6";
            this.lMinus0p6.Size = new System.Drawing.Size(25, 13);
            this.lMinus0p6.TabIndex = 14;
            this.lMinus0p6.Text = "-0.6";
            // 
            // lMinus1p0
            // 
            this.lMinus1p0.AutoSize = true;
            this.lMinus1p0.Location = new System.Drawing.Point(98, 49);
            this.lMinus1p0.Name = "lMinus1p0";
            this.lMinus1p0.Size = new System.Drawing.Size(25, 13);
            this.lMinus1p0.TabIndex = 13;
            this.lMinus1p0.Text = "-1.0";
            // 
            // lMinus1p6
            // 
            this.lMinus1p6.AutoSize = true;
            this.lMinus1p6.Location = new System.Drawing.Point(42, 49);
            this.lMinus1p6.Name = "lMinus1p6";
            this.lMinus1p6.Size = new System.Drawing.Size(25, 13);
            this.lMinus1p6.TabIndex = 12;
            this.lMinus1p6.Text = "-1.6";
            // 
            // lMinus1p3
            // 
            this.lMinus1p3.AutoSize = true;
            this.lMinus1p3.Location = new System.Drawing.Point(71, 49);
            this.lMinus1p3.Name = "lMinus1p3";
            this.lMinus1p3.Size = new System.Drawing.Size(25, 13);
            this.lMinus1p3.TabIndex = 11;
            this.lMinus1p3.Text = "-1.3";
            // 
            // lMinus2p0
            // 
            this.lMinus2p0.AutoSize = true;
            this.lMinus2p0.Location = new System.Drawing.Point(15, 49);
            this.lMinus2p0.Name = "lMinus2p0";
            this.lMinus2p0.Size = new System.Drawing.Size(25, 13);
            this.lMinus2p0.TabIndex = 10;
            this.lMinus2p0.Text = "-2.0";
            // 
            // tbExposure
            // 
            this.tbExposure.LargeChange = 1;
            this.tbExposure.Location = new System.Drawing.Point(15, 19);
            this.tbExposure.Maximum = 12;
            this.tbExposure.Name = "tbExposure";
            this.tbExposure.Size = new System.Drawing.Size(360, 45);
            this.tbExposure.TabIndex = 0;
            this.tbExposure.Value = 6;
            this.tbExposure.ValueChanged += new System.EventHandler(this.tbExposure_ValueChanged);
            // 
            // lBalanced
            // 
            this.lBalanced.AutoSize = true;
            this.lBalanced.Location = new System.Drawing.Point(171, 45);
            this.lBalanced.Name = "lBalanced";
            this.lBalanced.Size = new System.Drawing.Size(52, 13);
            this.lBalanced.TabIndex = 3;
            this.lBalanced.Text = "Balanced";
            // 
            // lQuality
            // 
            this.lQuality.AutoSize = true;
            this.lQuality.Location = new System.Drawing.Point(15, 33);
            this.lQuality.Name = "lQuality";
            this.lQuality.Size = new System.Drawing.Size(39, 13);
            this.lQuality.TabIndex = 2;
            this.lQuality.Text = "Quality";
            // 
            // lFileSize
            // 
            this.lFileSize.AutoSize = true;
            this.lFileSize.Location = new System.Drawing.Point(329, 33);
            this.lFileSize.Name = "lFileSize";
            this.lFileSize.Size = new System.Drawing.Size(44, 13);
            this.lFileSize.TabIndex = 1;
            this.lFileSize.Text = "File size";
            // 
            // tbCompression
            // 
            this.tbCompression.LargeChange = 1;
            this.tbCompression.Location = new System.Drawing.Point(60, 19);
            this.tbCompression.Maximum = 250;
            this.tbCompression.Minimum = 1;
            this.tbCompression.Name = "tbCompression";
            this.tbCompression.Size = new System.Drawing.Size(273, 45);
            this.tbCompression.TabIndex = 0;
            this.tbCompression.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbCompression.Value = 125;
            this.tbCompression.ValueChanged += new System.EventHandler(this.tbCompression_ValueChanged);
            // 
            // gbDataCompression
            // 
            this.gbDataCompression.Controls.Add(this.lBalanced);
            this.gbDataCompression.Controls.Add(this.lQuality);
            this.gbDataCompression.Controls.Add(this.lFileSize);
            this.gbDataCompression.Controls.Add(this.tbCompression);
            this.gbDataCompression.Location = new System.Drawing.Point(15, 117);
            this.gbDataCompression.Name = "gbDataCompression";
            this.gbDataCompression.Size = new System.Drawing.Size(381, 80);
            this.gbDataCompression.TabIndex = 14;
            this.gbDataCompression.TabStop = false;
            this.gbDataCompression.Text = "Data compression";
            // 
            // bCaptureByEvents
            // 
            this.bCaptureByEvents.Location = new System.Drawing.Point(196, 74);
            this.bCaptureByEvents.Name = "bCaptureByEvents";
            this.bCaptureByEvents.Size = new System.Drawing.Size(200, 23);
            this.bCaptureByEvents.TabIndex = 13;
            this.bCaptureByEvents.Text = "Capture by events";
            this.bCaptureByEvents.UseVisualStyleBackColor = true;
            this.bCaptureByEvents.Click += new System.EventHandler(this.bCaptureByEvents_Click);
            // 
            // lResolution
            // 
            this.lResolution.AutoSize = true;
            this.lResolution.Location = new System.Drawing.Point(27, 12);
            this.lResolution.Name = "lResolution";
            this.lResolution.Size = new System.Drawing.Size(57, 13);
            this.lResolution.TabIndex = 9;
            this.lResolution.Text = "Resolution";
            // 
            // gbCaptureByInterval
            // 
            this.gbCaptureByInterval.Controls.Add(this.lInterval);
            this.gbCaptureByInterval.Controls.Add(this.nudInterval);
            this.gbCaptureByInterval.Location = new System.Drawing.Point(196, 12);
            this.gbCaptureByInterval.Name = "gbCaptureByInterval";
            this.gbCaptureByInterval.Size = new System.Drawing.Size(200, 56);
            this.gbCaptureByInterval.TabIndex = 12;
            this.gbCaptureByInterval.TabStop = false;
            // 
            // lInterval
            // 
            this.lInterval.AutoSize = true;
            this.lInterval.Location = new System.Drawing.Point(182, 25);
            this.lInterval.Name = "lInterval";
            this.lInterval.Size = new System.Drawing.Size(12, 13);
            this.lInterval.TabIndex = 2;
            this.lInterval.Text = "s";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(6, 23);
            this.nudInterval.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(170, 20);
            this.nudInterval.TabIndex = 1;
            this.nudInterval.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // cbResolution
            // 
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Location = new System.Drawing.Point(30, 28);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(151, 21);
            this.cbResolution.TabIndex = 11;
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.cbResolution_SelectedIndexChanged);
            // 
            // cbCaptureByInterval
            // 
            this.cbCaptureByInterval.AutoSize = true;
            this.cbCaptureByInterval.Location = new System.Drawing.Point(201, 11);
            this.cbCaptureByInterval.Name = "cbCaptureByInterval";
            this.cbCaptureByInterval.Size = new System.Drawing.Size(114, 17);
            this.cbCaptureByInterval.TabIndex = 10;
            this.cbCaptureByInterval.Text = "Capture by interval";
            this.cbCaptureByInterval.UseVisualStyleBackColor = true;
            this.cbCaptureByInterval.CheckedChanged += new System.EventHandler(this.cbCaptureByInterval_CheckedChanged);
            // 
            // CameraConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(408, 340);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.gbExposureLevel);
            this.Controls.Add(this.gbDataCompression);
            this.Controls.Add(this.bCaptureByEvents);
            this.Controls.Add(this.lResolution);
            this.Controls.Add(this.cbResolution);
            this.Controls.Add(this.cbCaptureByInterval);
            this.Controls.Add(this.gbCaptureByInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CameraConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraConfig_FormClosing);
            this.Load += new System.EventHandler(this.CameraConfig_Load);
            this.gbExposureLevel.ResumeLayout(false);
            this.gbExposureLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompression)).EndInit();
            this.gbDataCompression.ResumeLayout(false);
            this.gbDataCompression.PerformLayout();
            this.gbCaptureByInterval.ResumeLayout(false);
            this.gbCaptureByInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void cbCaptureByInterval_CheckedChanged(object sender, EventArgs e)
        {
            // The interval box is enabled only while the box is checked, and the field is
            // recomputed at once so that unchecking gives 0.
            gbCaptureByInterval.Enabled = cbCaptureByInterval.Checked;
            updateInterval();
        }

        /// <summary>
        /// Maps combo item text back to its index, the inverse of getResolutionByIdx for 0..2; any
        /// other text gives -1.
        /// </summary>
        private int getIdxByResolution(string resolutionStr)
        {
            int idx;
            switch (resolutionStr)
            {
                case "160x120":
                    idx = 0;
                    break;
                case "320x240":
                    idx = 1;
                    break;
                case "640x480":
                    idx = 2;
                    break;
                default:
                    idx = -1;
                    break;
            }
            return idx;
        }
        /// <summary>
        /// The load handler asks only for indices 0..2, in that order, so this index is also the
        /// combo position.
        /// </summary>
        private string getResolutionByIdx(int idx)
        {
            string str;

            switch (idx)
            {
                case 0:
                    str = "160x120";
                    break;
                case 1:
                    str = "320x240";
                    break;
                case 2:
                    str = "640x480";
                    break;
                default:
                    str = "n/a";
                    break;
            }
            return str;
        }

        private void bCaptureByEvents_Click(object sender, EventArgs e)
        {
            List<CameraEvents.eIOlist> listToAdd = null;
            CameraEventSettings cES = null;

            // The list holds a single IO group; the dialog runs modally and is disposed after it
            // closes.
            listToAdd = new List<CameraEvents.eIOlist>();
            listToAdd.Add(CameraEvents.eIOlist.PS_STATUS);

            cES = new CameraEventSettings(listToAdd, portNumber);
            cES.ShowDialog();
            cES.Dispose();
        }

        private void cbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected text always comes from getResolutionByIdx, so it maps back to 0, 1 or
            // 2.
            resolution = (byte)getIdxByResolution(cbResolution.SelectedItem.ToString());
        }

        private void tbCompression_ValueChanged(object sender, EventArgs e)
        {
            compression = (byte)tbCompression.Value;
        }

        private void tbExposure_ValueChanged(object sender, EventArgs e)
        {
            exposure = (byte)tbExposure.Value;
        }

        private void updateInterval()
        {
            // For example, with the box checked and 600 entered this gives 600; with it unchecked
            // it gives 0 whatever the box holds.
            interval = cbCaptureByInterval.Checked ? (uint)nudInterval.Value : 0;
        }

        /// <summary>
        /// Lists the three resolutions and shows the values the form holds.
        /// </summary>
        private void CameraConfig_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < 3; i++)
                cbResolution.Items.Add(getResolutionByIdx(i));
            // Items must exist before SelectedIndex is set; setting it raises
            // SelectedIndexChanged, which writes resolution back from the item text.
            cbResolution.SelectedIndex = resolution;
            // The designer sets Value before it attaches ValueChanged, so no event reported these
            // starting values and they are read here.
            compression = (byte)tbCompression.Value;
            exposure = (byte)tbExposure.Value;
            gbCaptureByInterval.Enabled = cbCaptureByInterval.Checked;
            updateInterval();
        }

        /// <summary>
        /// nudInterval has no ValueChanged handler, so its value is taken on closing.
        /// </summary>
        private void CameraConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            updateInterval();
        }
    }
}
