using System;
using System.Drawing;
using System.Windows.Forms;

namespace VCPLibrary
{
    /// <summary>
    /// Modal "please wait" box shown while a background job runs. The job's completion handler
    /// ends ShowDialog with Hide(); Cancel raises Canceled and leaves closing to that handler.
    /// </summary>
    public class ActionDialog : Form
    {
        private readonly Label label_Message = new Label();
        private readonly Button button_Cancel = new Button();

        public event EventHandler Canceled;

        /// <summary>
        /// True once Cancel was pressed, until the next action sets a new Message.
        /// </summary>
        public bool IsCancelled { get; private set; }

        /// <summary>
        /// Every action sets its message before it starts, so this also clears the cancel mark left
        /// by the previous action.
        /// </summary>
        public string Message
        {
            set
            {
                label_Message.Text = value;
                IsCancelled = false;
                button_Cancel.Enabled = true;
            }
        }

        public ActionDialog(bool cancelable)
        {
            label_Message.Dock = DockStyle.Fill;
            label_Message.TextAlign = ContentAlignment.MiddleCenter;
            button_Cancel.Text = "Cancel";
            button_Cancel.Dock = DockStyle.Bottom;
            button_Cancel.Visible = cancelable;
            button_Cancel.Click += button_Cancel_Click;
            Controls.Add(label_Message);
            Controls.Add(button_Cancel);

            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Ends ShowDialog by setting DialogResult, which closes a modal dialog without disposing
        /// it. Mono's Form.Hide ends ShowDialog too but leaves the owner disabled.
        /// </summary>
        public new void Hide()
        {
            DialogResult = DialogResult.Cancel;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            IsCancelled = true;
            button_Cancel.Enabled = false;
            Canceled?.Invoke(this, e);
        }
    }
}
