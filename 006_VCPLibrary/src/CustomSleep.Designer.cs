namespace VCPLibrary {
    partial class CustomSleep {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSleep));
            this.lModem = new System.Windows.Forms.Label();
            this.cbModem = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lBT = new System.Windows.Forms.Label();
            this.cbBT = new System.Windows.Forms.ComboBox();
            this.lPortC = new System.Windows.Forms.Label();
            this.cbPortC = new System.Windows.Forms.ComboBox();
            this.lPortB = new System.Windows.Forms.Label();
            this.cbPortB = new System.Windows.Forms.ComboBox();
            this.lPortA = new System.Windows.Forms.Label();
            this.cbPortA = new System.Windows.Forms.ComboBox();
            this.lCAN1 = new System.Windows.Forms.Label();
            this.cbCAN1 = new System.Windows.Forms.ComboBox();
            this.lOneWire = new System.Windows.Forms.Label();
            this.cbOneWire = new System.Windows.Forms.ComboBox();
            this.lAllowDINsleep = new System.Windows.Forms.Label();
            this.cbAllowDINsleep = new System.Windows.Forms.ComboBox();
            this.lBatCharge = new System.Windows.Forms.Label();
            this.cbBatCharge = new System.Windows.Forms.ComboBox();
            this.lGNSS = new System.Windows.Forms.Label();
            this.cbGNSS = new System.Windows.Forms.ComboBox();
            this.bClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lModem
            // 
            resources.ApplyResources(this.lModem, "lModem");
            this.lModem.Name = "lModem";
            // 
            // cbModem
            // 
            resources.ApplyResources(this.cbModem, "cbModem");
            this.cbModem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModem.FormattingEnabled = true;
            this.cbModem.Name = "cbModem";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lBT
            // 
            resources.ApplyResources(this.lBT, "lBT");
            this.lBT.Name = "lBT";
            // 
            // cbBT
            // 
            resources.ApplyResources(this.cbBT, "cbBT");
            this.cbBT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBT.FormattingEnabled = true;
            this.cbBT.Name = "cbBT";
            // 
            // lPortC
            // 
            resources.ApplyResources(this.lPortC, "lPortC");
            this.lPortC.Name = "lPortC";
            // 
            // cbPortC
            // 
            resources.ApplyResources(this.cbPortC, "cbPortC");
            this.cbPortC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortC.FormattingEnabled = true;
            this.cbPortC.Name = "cbPortC";
            // 
            // lPortB
            // 
            resources.ApplyResources(this.lPortB, "lPortB");
            this.lPortB.Name = "lPortB";
            // 
            // cbPortB
            // 
            resources.ApplyResources(this.cbPortB, "cbPortB");
            this.cbPortB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortB.FormattingEnabled = true;
            this.cbPortB.Name = "cbPortB";
            // 
            // lPortA
            // 
            resources.ApplyResources(this.lPortA, "lPortA");
            this.lPortA.Name = "lPortA";
            // 
            // cbPortA
            // 
            resources.ApplyResources(this.cbPortA, "cbPortA");
            this.cbPortA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortA.FormattingEnabled = true;
            this.cbPortA.Name = "cbPortA";
            // 
            // lCAN1
            // 
            resources.ApplyResources(this.lCAN1, "lCAN1");
            this.lCAN1.Name = "lCAN1";
            // 
            // cbCAN1
            // 
            resources.ApplyResources(this.cbCAN1, "cbCAN1");
            this.cbCAN1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCAN1.FormattingEnabled = true;
            this.cbCAN1.Name = "cbCAN1";
            // 
            // lOneWire
            // 
            resources.ApplyResources(this.lOneWire, "lOneWire");
            this.lOneWire.Name = "lOneWire";
            // 
            // cbOneWire
            // 
            resources.ApplyResources(this.cbOneWire, "cbOneWire");
            this.cbOneWire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOneWire.FormattingEnabled = true;
            this.cbOneWire.Name = "cbOneWire";
            // 
            // lAllowDINsleep
            // 
            resources.ApplyResources(this.lAllowDINsleep, "lAllowDINsleep");
            this.lAllowDINsleep.Name = "lAllowDINsleep";
            // 
            // cbAllowDINsleep
            // 
            resources.ApplyResources(this.cbAllowDINsleep, "cbAllowDINsleep");
            this.cbAllowDINsleep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAllowDINsleep.FormattingEnabled = true;
            this.cbAllowDINsleep.Name = "cbAllowDINsleep";
            // 
            // lBatCharge
            // 
            resources.ApplyResources(this.lBatCharge, "lBatCharge");
            this.lBatCharge.Name = "lBatCharge";
            // 
            // cbBatCharge
            // 
            resources.ApplyResources(this.cbBatCharge, "cbBatCharge");
            this.cbBatCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBatCharge.FormattingEnabled = true;
            this.cbBatCharge.Name = "cbBatCharge";
            // 
            // lGNSS
            // 
            resources.ApplyResources(this.lGNSS, "lGNSS");
            this.lGNSS.Name = "lGNSS";
            // 
            // cbGNSS
            // 
            resources.ApplyResources(this.cbGNSS, "cbGNSS");
            this.cbGNSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGNSS.FormattingEnabled = true;
            this.cbGNSS.Name = "cbGNSS";
            // 
            // bClose
            // 
            resources.ApplyResources(this.bClose, "bClose");
            this.bClose.Name = "bClose";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.bClose, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cbBT, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.lBT, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.cbPortC, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.cbGNSS, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbPortB, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.cbBatCharge, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbPortA, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.cbAllowDINsleep, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbCAN1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.cbOneWire, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cbModem, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lModem, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lGNSS, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lBatCharge, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lPortC, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.lAllowDINsleep, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lOneWire, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lCAN1, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lPortB, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.lPortA, 0, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // CustomSleep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomSleep";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomSleep_FormClosing);
            this.Load += new System.EventHandler(this.CustomSleep_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lModem;
        private System.Windows.Forms.ComboBox cbModem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lBT;
        private System.Windows.Forms.ComboBox cbBT;
        private System.Windows.Forms.Label lPortC;
        private System.Windows.Forms.ComboBox cbPortC;
        private System.Windows.Forms.Label lPortB;
        private System.Windows.Forms.ComboBox cbPortB;
        private System.Windows.Forms.Label lPortA;
        private System.Windows.Forms.ComboBox cbPortA;
        private System.Windows.Forms.Label lCAN1;
        private System.Windows.Forms.ComboBox cbCAN1;
        private System.Windows.Forms.Label lOneWire;
        private System.Windows.Forms.ComboBox cbOneWire;
        private System.Windows.Forms.Label lAllowDINsleep;
        private System.Windows.Forms.ComboBox cbAllowDINsleep;
        private System.Windows.Forms.Label lBatCharge;
        private System.Windows.Forms.ComboBox cbBatCharge;
        private System.Windows.Forms.Label lGNSS;
        private System.Windows.Forms.ComboBox cbGNSS;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
