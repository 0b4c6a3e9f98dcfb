/*
 * Dialog that edits a 16-byte sleep configuration. The caller fills CFGword and the CanSleep flags
 * before showing it, because the Load handler reads them. Load clamps the bytes, maps them onto
 * Disabled/Enabled combo boxes, then disables or hides options the flags or the current hardware
 * do not support. FormClosing writes the chosen indexes back into CFGword for the caller to read.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace VCPLibrary {
    public partial class CustomSleep : Form{
        /// <summary>
        /// One byte per option: 0 modem, 1 GNSS, 2 one-wire, 3 and 4 CAN1, 5 to 7 ports A to C, 8
        /// the BT combo, 9 battery charge, 10 DIN sleep.
        /// </summary>
        public byte[] CFGword { get; } = new byte[16];
        /// <summary>
        /// Looked up for the Disabled, Enabled and Sleep item texts.
        /// </summary>
        private ResourceManager rmLocal;

        public CustomSleep(ResourceManager rm){
            this.rmLocal = rm;
            InitializeComponent();
            this.Icon = AppStyleS.AppIcon;
        }

        private void bClose_Click(object sender, EventArgs e){
            this.Close();
        }

        public bool CanSleepCAN1 { get; set; }
        public bool CanSleepCAN2 { get; set; }
        public bool CanSleepGNSS { get; set; }
        public bool CanSleepKLine {get;set;}

        /// <summary>
        /// CAN sleep is offered only when both CAN1 and CAN2 can sleep, since one combo sets both
        /// bytes 3 and 4.
        /// </summary>
        private bool CanSleepCAN(){
            return this.CanSleepCAN1 && this.CanSleepCAN2;
        }

        private void disableSleepOption(ComboBox cb){
            cb.Enabled = false;
        }

        private void CustomSleep_Load(object sender, EventArgs e){
            // Every combo in the table gets Disabled at index 0 and Enabled at index 1, so a
            // stored byte maps directly to SelectedIndex.
            foreach(Control c in this.tableLayoutPanel2.Controls){
                if(c is ComboBox){
                    ComboBox combo = (ComboBox)c;
                    combo.Items.Add(this.rmLocal.GetString("Disabled"));
                    combo.Items.Add(this.rmLocal.GetString("Enabled"));
                }
            }
            // Only the modem gets a third entry, which makes 2 a valid value for byte 0.
            cbModem.Items.Add(this.rmLocal.GetString("Sleep"));

            // Values past the combo's last index (2 for the modem, 1 for the rest) fall back to 0
            // before they are used as list indexes. Bytes 11 to 15 are left alone.
            for(int i = 0; i <= 10; i++){
                // For example, a 2 in byte 1 becomes 0, while a 2 in byte 0 is kept.
                if(this.CFGword[i] < 0 || this.CFGword[i] > (i == 0 ? 2 : 1)) this.CFGword[i] = 0;
            }

            //Setup actual values to the form
            cbModem.SelectedIndex = this.CFGword[0];
            // When GNSS cannot sleep, the disabled combo shows index 1 whatever the stored byte,
            // and closing writes 1 back to byte 1.
            cbGNSS.SelectedIndex = this.CanSleepGNSS? this.CFGword[1]: 1;
            cbBatCharge.SelectedIndex = this.CFGword[9];
            cbAllowDINsleep.SelectedIndex = this.CFGword[10];
            cbOneWire.SelectedIndex = this.CFGword[2];
            if(this.CanSleepCAN()){
                // Only byte 3 is read; byte 4 is overwritten from byte 3 on close.
                cbCAN1.SelectedIndex = this.CFGword[3];
            } else{
                cbCAN1.SelectedIndex = 1;
            }
            cbPortA.SelectedIndex = this.CFGword[5];
            cbPortB.SelectedIndex = this.CFGword[6];
            cbPortC.SelectedIndex = this.CFGword[7];
            cbBT.SelectedIndex = this.CanSleepKLine? this.CFGword[8]: 1;

            //Disable usupported sleeping options
            if(!this.CanSleepGNSS) {
                disableSleepOption(cbGNSS);
            }

            if(!this.CanSleepCAN()){
                disableSleepOption(cbCAN1);
            }

            if(!this.CanSleepKLine) {
                disableSleepOption(cbBT);
            }

            //removing unused settings
            if(HardwareVersion.Current.DeviceType == HW.Pro4 || HardwareVersion.Current.DeviceType == HW.Pro4BT) {
                cbBT.Enabled = false;
                this.lBT.Enabled = false;
                cbBT.SelectedIndex = 0;
            }

            // Obdavia only hides these rows; their combos keep the loaded values, which
            // FormClosing still writes back.
            if(HardwareVersion.Current.DeviceType == HW.Obdavia) {
                this.cbOneWire.Visible = false;
                this.cbCAN1.Visible = false;
                this.cbPortA.Visible = false;
                this.cbPortB.Visible = false;
                this.cbPortC.Visible = false;
                this.cbBT.Visible = false;

                this.lOneWire.Visible = false;
                this.lCAN1.Visible = false;
                this.lPortA.Visible=false;
                this.lPortB.Visible=false;
                this.lPortC.Visible=false;
                this.lBT.Visible=false;

            }

            // Rows hidden here are also reset to 0, so their bytes are saved as 0; for CAN1 this
            // overrides the forced 1.
            if(HardwareVersion.Current.IsAnyOf(HW.Eco4, HW.Plug4, HW.Eco5Light)) {
                this.lCAN1.Visible = false;
                this.cbCAN1.SelectedIndex =0;
                this.cbCAN1.Visible = false;

                this.lPortA.Visible = false;
                this.cbPortA.SelectedIndex = 0;
                this.cbPortA.Visible = false;

                this.lPortB.Visible = false;
                this.cbPortB.SelectedIndex = 0;
                this.cbPortB.Visible = false;

                this.lPortC.Visible = false;
                this.cbPortC.SelectedIndex = 0;
                this.cbPortC.Visible = false;

                this.lBT.Visible = false;
                cbBT.SelectedIndex = 0;
                this.cbBT.Visible = false;
            }

            // Plug4 is also in the list above, so on that model the one-wire and DIN-sleep rows go
            // as well, both saved as 0.
            if(HardwareVersion.Current.IsAnyOf(HW.Plug4)) {
                this.lOneWire.Visible = false;
                this.cbOneWire.SelectedIndex = 0;
                this.cbOneWire.Visible = false;
            }

            if(HardwareVersion.Current.IsAnyOf(HW.Plug4)) {
                this.lAllowDINsleep.Visible = false;
                this.cbAllowDINsleep.SelectedIndex = 0;
                this.cbAllowDINsleep.Visible = false;
            }


        }

        /// <summary>
        /// Writes every combo's index back to bytes 0 to 10, including hidden and disabled ones;
        /// bytes 11 to 15 keep their values.
        /// </summary>
        private void CustomSleep_FormClosing(object sender, FormClosingEventArgs e){
            this.CFGword[0] = (byte)cbModem.SelectedIndex;
            this.CFGword[1] = (byte)cbGNSS.SelectedIndex;
            this.CFGword[9] = (byte)cbBatCharge.SelectedIndex;
            this.CFGword[10] = (byte)cbAllowDINsleep.SelectedIndex;
            this.CFGword[2] = (byte)cbOneWire.SelectedIndex;
            this.CFGword[3] = (byte)cbCAN1.SelectedIndex;
            // Byte 4 mirrors byte 3, so both CAN settings always match after closing.
            this.CFGword[4] = this.CFGword[3];
            this.CFGword[5] = (byte)cbPortA.SelectedIndex;
            this.CFGword[6] = (byte)cbPortB.SelectedIndex;
            this.CFGword[7] = (byte)cbPortC.SelectedIndex;
            this.CFGword[8] = (byte)cbBT.SelectedIndex;
        }
    }
}
