using System.Windows.Forms;

namespace VCPLibrary
{
    partial class progressForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public enum ProgressBarTextLocation
        {
            Left = 0,
            Centered
        }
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

        public bool setCanBeClosed
        {
            set
            {
                canBeClosed = value;
            }
        }
        public string setCaptionText
        {
            set
            {
                this.Text = value;
            }
        }
        public bool setCancelVisible
        {
            set
            {
                if (button_Abort.InvokeRequired)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        button_Abort.Visible = value;
                    }));
                    return;
                }
                button_Abort.Visible = value;
            }
        }

        public bool setCancelAvailable
        {
            set
            {
                if (button_Abort.InvokeRequired)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        button_Abort.Enabled = value;
                    }));
                    return;
                }
                button_Abort.Enabled = value;
            }
        }

        public string setInfoText
        {
            set
            {
                if (label_Info.InvokeRequired)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        label_Info.Text = value;
                    }));
                    return;
                }
                label_Info.Text = value;
            }
        }

        public int setPacketCount
        {
            set
            {
                packetCount = value;
            }
        }

        public int setPercents
        {
            set
            {
                double percents = value == 0 ? 0 : ((float)value / (float)packetCount) * 100;
                setPercentsLocal((int)percents);
            }
        }

        public ProgressBarStyle setProgressStyle
        {
            set
            {
                if (progressBar_progress.InvokeRequired)
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        progressBar_progress.Style = value;
                    }));
                    return;
                }
                progressBar_progress.Style = value;
            }
        }

        /// <summary>
        /// Sets the progress bar value in percents
        /// </summary>
        /// <param name="percents"></param>
        private void setPercentsLocal(int percents)
        {
            if (progressBar_progress.InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    progressBar_progress.Value = percents <= 100 ? percents : 100;
                }));
                return;
            }
            progressBar_progress.Value = percents <= 100 ? percents : 100;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Info = new System.Windows.Forms.Label();
            this.progressBar_progress = new VCPLibrary.PercentageProgressBar();
            this.button_Abort = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(3, 6);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(35, 13);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "label1";
            // 
            // progressBar_progress
            // 
            this.progressBar_progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_progress.Location = new System.Drawing.Point(3, 28);
            this.progressBar_progress.MarqueeAnimationSpeed = 20;
            this.progressBar_progress.Name = "progressBar_progress";
            this.progressBar_progress.Size = new System.Drawing.Size(279, 21);
            this.progressBar_progress.Step = 1;
            this.progressBar_progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_progress.TabIndex = 1;
            // 
            // button_Abort
            // 
            this.button_Abort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Abort.Location = new System.Drawing.Point(105, 55);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(75, 23);
            this.button_Abort.TabIndex = 2;
            this.button_Abort.Text = "Abort";
            this.button_Abort.UseVisualStyleBackColor = true;
            this.button_Abort.Visible = false;
            this.button_Abort.Click += new System.EventHandler(this.button_Abort_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_Info, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_Abort, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.progressBar_progress, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(285, 81);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // progressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(286, 85);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "progressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "progressForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.progressForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.ProgressBar progressBar_progress;
        private System.Windows.Forms.Button button_Abort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
