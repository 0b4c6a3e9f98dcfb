using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DiffToSMS
{
    /// <summary>
    /// Centres the next modal dialog of the owner form (a message box) over the owner. The dialog is
    /// looked for whenever the message loop goes idle, which it does while the dialog runs; once it
    /// is centred, or the service is disposed, the search stops.
    /// </summary>
    class DialogCenteringService : IDisposable
    {
        readonly Form owner;

        public DialogCenteringService(IWin32Window owner)
        {
            this.owner = owner as Form;
            if (this.owner != null)
                Application.Idle += centre;
        }

        private void centre(object sender, EventArgs e)
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Owner == owner && f.Modal);
            if (dialog == null)
                return;
            Dispose();
            var o = owner.Bounds;
            dialog.Location = new Point(o.X + (o.Width - dialog.Width) / 2, o.Y + (o.Height - dialog.Height) / 2);
        }

        public void Dispose()
        {
            Application.Idle -= centre;
        }
    }
}
