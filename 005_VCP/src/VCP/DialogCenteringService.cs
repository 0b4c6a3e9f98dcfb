using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// Centres the next message box over its owner form: while it lives, the first window that
    /// opens after it is made is moved over the owner's centre.
    /// </summary>
    class DialogCenteringService : IDisposable
    {
        private readonly Form owner;
        private readonly Form[] openBefore;

        public DialogCenteringService(IWin32Window owner)
        {
            this.owner = owner as Form ?? (owner == null ? null : Control.FromHandle(owner.Handle)?.FindForm());
            openBefore = Application.OpenForms.Cast<Form>().ToArray();
            if (this.owner != null)
                Application.Idle += center;
        }

        private void center(object sender, EventArgs e)
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !openBefore.Contains(f));
            if (box == null)
                return;
            Dispose();
            box.Location = new Point(owner.Left + (owner.Width - box.Width) / 2, owner.Top + (owner.Height - box.Height) / 2);
        }

        public void Dispose()
        {
            Application.Idle -= center;
        }
    }
}
