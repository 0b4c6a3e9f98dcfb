using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Eco driving settings (Form1's button5). The code names none of its settings, so it shows
    /// only its title.
    /// </summary>
    public class ECO_drv_form : Form
    {
        public ECO_drv_form(string culture)
        {
            DialogLayout.Empty(this, "Eco driving");
        }
    }
}
