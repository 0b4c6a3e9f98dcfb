/*
 * Dialog where the user ticks engine-state sources and sets OFF and ON thresholds for supply
 * voltage and RPM. Ticking a threshold checkbox enables its two boxes, and each checkbox or box
 * change goes through checkValues, which moves the other box of the pair so OFF stays below ON.
 * Setting a box's Value raises its ValueChanged, so one adjustment re-enters checkValues once for
 * the other parameter and then stops, because the pair is already ordered. Load runs both checkbox
 * handlers so the starting values get the same treatment.
 */
using System;
using System.Windows.Forms;
using VcpMessage;


namespace VCP
{
    public partial class ecoCustomEngineSrc : Form
    {
        public ecoCustomEngineSrc()
        {
            InitializeComponent();
        }

        #region Events

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Controls

        /// <summary>
        /// The pair is reordered here even when the checkbox is being cleared and the boxes
        /// disabled.
        /// </summary>
        private void checkBox_PowerSupply_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_PowerSupply_OFF.Enabled = checkBox_PowerSupply.Checked;
            numericUpDown_PowerSupply_ON.Enabled = checkBox_PowerSupply.Checked;
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY);
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY_ENGINE_ON);
        }

        /// <summary>
        /// Tips show even while the form is inactive; an enabled checkbox gets an empty tip.
        /// </summary>
        private void updateToolTips()
        {
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_RPM,
                    (checkBox_RPM.Enabled == false ? "You should activate CAN interface!" : ""));
            toolTip1.SetToolTip(checkBox_CANignition,
                    (checkBox_CANignition.Enabled == false ? "You should activate CAN interface!" : ""));
        }

        private void checkBox_RPM_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_RPM_OFF.Enabled = checkBox_RPM.Checked;
            numericUpDown_RPM_ON.Enabled = checkBox_RPM.Checked;
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_RPM);
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_RPM_ENGINE_ON);
            // Only this handler refreshes the tips, so the CAN ignition tip is set on load and
            // whenever RPM is toggled.
            updateToolTips();
        }

        private void numericUpDown_PowerSupply_OFF_ValueChanged(object sender, EventArgs e)
        {
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY);
        }

        private void numericUpDown_PowerSupply_ON_ValueChanged(object sender, EventArgs e)
        {
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY_ENGINE_ON);
        }

        private void numericUpDown_RPM_OFF_ValueChanged(object sender, EventArgs e)
        {
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_RPM);
        }

        private void numericUpDown_RPM_ON_ValueChanged(object sender, EventArgs e)
        {
            checkValues((sbyte)PARAM_ID_t.PARAM_ID_RPM_ENGINE_ON);
        }

        #endregion

        #region Checks

        /// <summary>
        /// The first and third cases raise ON to OFF+1 once OFF has reached it, and the others
        /// lower OFF to ON-1 when ON drops below it; any other id does nothing.
        /// </summary>
        private void checkValues(sbyte paramToCheck)
        {
            switch (paramToCheck)
            {
                case (sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY:

                    // Example: OFF set to 12000 while ON is 11500 gives ON 12001. With OFF at the
                    // 65535 maximum no raise is possible, so the two can stay equal.
                    if (numericUpDown_PowerSupply_OFF.Value >= numericUpDown_PowerSupply_ON.Value)
                    {
                        ushort aux_val = (ushort)numericUpDown_PowerSupply_OFF.Value;
                        if (aux_val < numericUpDown_PowerSupply_ON.Maximum)
                            numericUpDown_PowerSupply_ON.Value = aux_val + 1;
                    }

                    break;

                case (sbyte)PARAM_ID_t.PARAM_ID_POWER_SUPPLY_ENGINE_ON:

                    // The test is strict, so ON equal to OFF is left as is; with ON at 0 OFF
                    // cannot go lower and stays above it.
                    if (numericUpDown_PowerSupply_ON.Value < numericUpDown_PowerSupply_OFF.Value)
                    {
                        ushort aux_val = (ushort)numericUpDown_PowerSupply_ON.Value;
                        if (aux_val > 0)
                            numericUpDown_PowerSupply_OFF.Value = aux_val - 1;
                    }
                    break;
                case (sbyte)PARAM_ID_t.PARAM_ID_RPM:

                    if (numericUpDown_RPM_OFF.Value >= numericUpDown_RPM_ON.Value)
                    {
                        ushort aux_val = (ushort)numericUpDown_RPM_OFF.Value;
                        // The guard reads the OFF box's maximum; both RPM boxes use 8031.
                        if (aux_val < numericUpDown_RPM_OFF.Maximum)
                            numericUpDown_RPM_ON.Value = aux_val + 1;
                    }

                    break;

                case (sbyte)PARAM_ID_t.PARAM_ID_RPM_ENGINE_ON:

                    if (numericUpDown_RPM_ON.Value < numericUpDown_RPM_OFF.Value)
                    {
                        ushort aux_val = (ushort)numericUpDown_RPM_ON.Value;
                        if (aux_val > 0)
                            numericUpDown_RPM_OFF.Value = aux_val - 1;
                    }
                    break;
            }
        }

        #endregion

        #region Form

        /// <summary>
        /// Sets the threshold boxes' enabled states. The code keeps the values nowhere.
        /// </summary>
        private void ecoCustomEngineSrc_Load(object sender, EventArgs e)
        {
            // With the designer's default values of 0, the power-supply check raises ON to 1 and
            // the RPM check does the same; the RPM handler also sets the tooltips.
            checkBox_PowerSupply_CheckedChanged(sender, e);
            checkBox_RPM_CheckedChanged(sender, e);
        }

        private void ecoCustomEngineSrc_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion
    }
}
