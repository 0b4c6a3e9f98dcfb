/*
 * Dialog that edits engine-detection power options: an OBD pin 1 flag, a customize flag and upper
 * and lower thresholds in millivolts. Callers set the four properties before showing it. Load
 * copies them into the controls, and each control's change handler writes back to its property, so
 * the properties hold the edited values after Close. The threshold inputs are enabled only while
 * the customize box is checked.
 */
using System;
using System.Windows.Forms;

namespace VCPLibrary
{
    public partial class PowerVoltageCustomize : Form
    {
        public bool useOBDpin1 { get; set;}
        public bool customize { get; set; }
        public UInt16 upperMV { get; set; }
        public UInt16 lowerMV { get; set; }

        public PowerVoltageCustomize()
        {
            InitializeComponent();
            Icon = AppStyleS.AppIcon;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void showHideVirtIgnVolt()
        {
            bool visible = checkBox_VirtIgn_1.Checked;
            label_VirtIgn_OFF_1.Enabled = visible;
            label_VirtIgn_ON_1.Enabled = visible;
            label_VirtIgn_OFF_mV_1.Enabled = visible;
            label_VirtIgn_ON_mV_1.Enabled = visible;
            numericUpDown_VirtIgnLower_1.Enabled = visible;
            numericUpDown_VirtIgnUpper_1.Enabled = visible;
        }

        private void cb_useOBDpin1_1_CheckedChanged(object sender, EventArgs e)
        {
            useOBDpin1 = cb_useOBDpin1_1.Checked;
        }

        private void checkBox_VirtIgn_1_CheckedChanged(object sender, EventArgs e)
        {
            showHideVirtIgnVolt();
            customize = checkBox_VirtIgn_1.Checked;
        }

        private void numericUpDown_VirtIgnUpper_1_ValueChanged(object sender, EventArgs e)
        {
            // Decimal.ToUInt16 fits here because the designer caps both inputs at 40000, below the
            // UInt16 limit of 65535.
            upperMV = Decimal.ToUInt16(numericUpDown_VirtIgnUpper_1.Value);
        }

        private void numericUpDown_VirtIgnLower_1_ValueChanged(object sender, EventArgs e)
        {
            lowerMV = Decimal.ToUInt16(numericUpDown_VirtIgnLower_1.Value);
        }

        private void PowerVoltageCustomize_Load(object sender, EventArgs e)
        {
            cb_useOBDpin1_1.Checked = useOBDpin1;
            checkBox_VirtIgn_1.Checked = customize;
            numericUpDown_VirtIgnUpper_1.Value = upperMV;
            numericUpDown_VirtIgnLower_1.Value = lowerMV;
            // This call is needed because assigning Checked an unchanged value raises no
            // CheckedChanged, so the inputs would otherwise keep their designer-default enabled
            // state.
            showHideVirtIgnVolt();
        }
    }
}
