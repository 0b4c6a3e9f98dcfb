/*
 * Dialog that edits a packed configuration byte. The caller sets cfgByte and AINthresholdValue
 * before showing it. Load unpacks the bits into three check boxes and a channel choice, and
 * FormClosing packs the controls back into cfgByte. Picking AIN1 reveals the threshold field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace VCPLibrary
{
    public partial class fLCVLockUnlock : Form
    {
        /// <summary>
        /// Maps channel codes 0 to 2 for Load and FormClosing; its values replace the designer's
        /// combo items.
        /// </summary>
        Dictionary<byte,string> outMap = new Dictionary<byte,string>();

        public fLCVLockUnlock()
        {
            InitializeComponent();
            this.Icon = AppStyleS.AppIcon;
            outMap.Add( 0,"CAN");
            outMap.Add( 1,"DIN3");
            outMap.Add( 2,"AIN1");

            cbxDoorLockStateValidationChannel.Items.Clear();
            foreach( KeyValuePair<byte,string> item in outMap)
            {
                cbxDoorLockStateValidationChannel.Items.Add( item.Value );
            }
        }

        public byte cfgByte
        {
            set;
            get;
        }

        /// <summary>
        /// The setter clamps into the field's Minimum..Maximum, so with the designer limits 40000
        /// becomes 30000 and negatives become 0. The getter converts the decimal back to Int16.
        /// </summary>
        public Int16 AINthresholdValue
        {
            get { return (Int16)nudAINthreshold.Value; }
            set {
                decimal v = value;
                if (v > nudAINthreshold.Maximum) nudAINthreshold.Value = nudAINthreshold.Maximum;
                else if (v < nudAINthreshold.Minimum) nudAINthreshold.Value = nudAINthreshold.Minimum;
                else  nudAINthreshold.Value = v;
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fLCVLockUnlock_Load(object sender, EventArgs e)
        {
            // Bits 0x01, 0x02 and 0x04 drive the three check boxes. For example, 0x15 checks the
            // first and third boxes and picks AIN1.
            cbEnLockUnlock.Checked = (cfgByte &  0x01 ) != 0;
            cbDoorStateValidation.Checked = (cfgByte &  0x02 ) != 0;
            cbDoorLockStateValidation.Checked = (cfgByte &  0x04 ) != 0;
            byte channelCode;
            // Bit 0x10 takes precedence over 0x08, so 0x18 reads as AIN1.
            if( (cfgByte & 0x10 ) != 0 ) channelCode = 2;
            else if( (cfgByte &  0x08 ) != 0 ) channelCode = 1;
            else channelCode = 0;
            string outName;
            outMap.TryGetValue( channelCode , out outName  );
            // Setting Text selects the matching list item, which fires SelectedIndexChanged and
            // sizes the form for that channel.
            cbxDoorLockStateValidationChannel.Text = outName;
        }

        private void fLCVLockUnlock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The byte is rebuilt from zero, so bits above 0x10 are cleared, and CAN sets no
            // channel bit.
            cfgByte = 0;
            if( cbEnLockUnlock.Checked )
                cfgByte |=  0x01;
            if( cbDoorStateValidation.Checked )
                cfgByte |=  0x02;
            if( cbDoorLockStateValidation.Checked )
                cfgByte |=  0x04;
            foreach( KeyValuePair<byte,string> item in outMap)
            {
                if( cbxDoorLockStateValidationChannel.Text == item.Value )
                {
                    if( item.Key == 1 )
                        cfgByte |= 0x08;
                    if( item.Key == 2 )
                        cfgByte |= 0x10;
                }
            }
        }

        private void cbDoorLockStateValidation_CheckedChanged(object sender, EventArgs e)
        {
            cbxDoorLockStateValidationChannel.Enabled = cbDoorLockStateValidation.Checked;
        }

        private void cbxDoorLockStateValidationChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only AIN1 shows the threshold row; any other channel hides it, shrinks the form and
            // moves Close up.
            if( cbxDoorLockStateValidationChannel.Text == outMap[2] )
            {
                nudAINthreshold.Visible = true;
                AINthresholdLabel.Visible = true;
                AINthresholdUnitsLabel.Visible = true;
                bClose.Location = new Point(43,138);
                ClientSize = new System.Drawing.Size(162, 169);
            }
            else
            {
                ClientSize = new System.Drawing.Size(162, 148);
                bClose.Location = new Point(45,113);
                nudAINthreshold.Visible = false;
                AINthresholdLabel.Visible = false;
                AINthresholdUnitsLabel.Visible = false;
            }
        }
    }
}
