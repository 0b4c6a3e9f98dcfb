/*
 * Shows a standard message box with the given owner, text, caption, buttons and icon while a
 * DialogCenteringService for that owner is alive, and returns the user's choice.
 */
using System.Windows.Forms;

namespace VCP
{
    class messageBoxHelperCPP
    {
        public static DialogResult msgBoxShow(IWin32Window owner, string text, string caption,
                                             MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result;

            using (new DialogCenteringService(owner))
            //show the messagebox as normal
            result = System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon);

            return result;
        }

    }
}
