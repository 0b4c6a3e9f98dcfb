using System.Windows.Forms;

namespace VCPLibrary
{
    public class messageBoxHelper
    {
        /// <summary>
        /// Shows a standard message box owned by owner and returns the button the user chose.
        /// </summary>
        public static DialogResult msgBoxShow(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
