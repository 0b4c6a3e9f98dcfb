using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Towing detection (Form1's button8). The code names none of its settings, so it shows only
    /// its title.
    /// </summary>
    public class TowingDetection : Form
    {
        public TowingDetection()
        {
            DialogLayout.Empty(this, "Towing detection");
        }
    }
}
