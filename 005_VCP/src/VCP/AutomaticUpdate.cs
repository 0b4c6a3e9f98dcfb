using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Offers the firmware update when the unit's firmware is older than the version this
    /// configurator supports. Result is 1 when the user chose to update, else 0.
    /// </summary>
    public class AutomaticUpdate : Form
    {
        public int Result { get; private set; }

        public AutomaticUpdate(string keyServiceFW)
        {
            Button update = DialogLayout.Button("Update", DialogResult.Yes);

            update.Click += (sender, e) => Result = 1;
            DialogLayout.Build(this, "Firmware update",
                new Control[] { DialogLayout.Label("The unit's firmware is older than version " + keyServiceFW + ", which this configurator supports.\r\n"
                    + "[Send CFG] and [Get CFG] stay disabled until the firmware is updated.\r\n\r\nUpdate the firmware now?") },
                update, DialogLayout.Button("Not now", DialogResult.No));
        }
    }
}
