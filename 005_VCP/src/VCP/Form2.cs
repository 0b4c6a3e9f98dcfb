using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// The set time dialog (Form1's button9). The code names none of its settings and no unit
    /// command for it, so it shows only its title.
    /// </summary>
    public class Form2 : Form
    {
        public Form2(string culture)
        {
            DialogLayout.Empty(this, "Set time");
        }
    }
}
