using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// The logger window (Form1's hidden button17, Alt+Ctrl+D). It gets no port and the code names
    /// nothing it logs, so it shows only its title.
    /// </summary>
    public class Diagnostika : Form
    {
        public Diagnostika(string culture)
        {
            DialogLayout.Empty(this, "Diagnostics");
        }
    }
}
