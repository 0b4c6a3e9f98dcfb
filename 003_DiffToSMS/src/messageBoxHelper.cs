/*
 * Shows a message box owned by the given window, with a DialogCenteringService kept alive for the
 * duration of the call.
 */
using System.Windows.Forms;

namespace DiffToSMS
{
    class messageBoxHelper
    {
        public static DialogResult msgBoxShow(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (new DialogCenteringService(owner)) // center message box
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }
    }
}
