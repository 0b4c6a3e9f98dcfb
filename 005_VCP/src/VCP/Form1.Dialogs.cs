using System.Linq;
using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Handlers for the existing dialogs that Form1 has a control for, and whose handlers were
    /// missing. joinDialogs subscribes them; Form1_Load calls it once.
    /// </summary>
    partial class Form1
    {
        void joinDialogs()
        {
            // Each profile tab holds its engine-on combo with its custom ignition button and
            // its sleep combo (comboBox8-11).
            button_CustomIgnition.Click += (sender, e) => openCustomIgnition(1, comboBox8);
            button_CustomIgnition2.Click += (sender, e) => openCustomIgnition(2, comboBox9);
            button_CustomIgnition3.Click += (sender, e) => openCustomIgnition(3, comboBox10);
            button_CustomIgnition4.Click += (sender, e) => openCustomIgnition(4, comboBox11);
        }

        /// <summary>
        /// Opens the custom ignition dialog for one profile with the index of the sleep mode
        /// shown in its sleep combo (3 = configurable sleep), then rebuilds that combo, because the
        /// chosen ignition sources decide which sleep modes are offered.
        /// </summary>
        unsafe void openCustomIgnition(int profileNr, ComboBox sleepBox)
        {
            Module1.profile_to_configure = profileNr;
            int sleepMode = sleepIdxToName.FirstOrDefault(item => item.Value == sleepBox.Text).Key;
            using (var form = new CustomIgnition(sleepMode))
                form.ShowDialog(this);
            UpdateSleepItems(Module1.profile_for_config, sleepBox);
        }
    }
}
