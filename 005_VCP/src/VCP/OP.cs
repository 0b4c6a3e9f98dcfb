using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Output settings of the profile in Module1.profile_to_configure (Form1's button10, 37, 31,
    /// 25). The code names none of the profile's output fields, so it shows only which profile it
    /// is for.
    /// </summary>
    public class OP : Form
    {
        public OP(string culture)
        {
            DialogLayout.Empty(this, DialogLayout.ForProfile("Outputs"));
        }
    }
}
