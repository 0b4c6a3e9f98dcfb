using System;
using System.Windows.Forms;

namespace VCPLibrary
{
    /// <summary>
    /// Form with progress bar, label and cancel button.
    /// </summary>
    public partial class progressForm : Form
    {
        /// <summary>
        /// While false, every close request is cancelled, whether it comes from the user or from
        /// Close(). Set setCanBeClosed first.
        /// </summary>
        private bool canBeClosed = false;
        /// <summary>
        /// Total that setPercents divides by. For example, 30 of 120 gives 25%.
        /// </summary>
        private int packetCount;

        public progressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel event
        /// </summary>
        public event EventHandler<EventArgs> Canceled = delegate { };

        /// <summary>
        /// Handles <see cref="button_Abort"/>'s Click event and invokes <see cref="Canceled"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Abort_Click(object sender, EventArgs e)
        {
            // Canceled starts as an empty delegate, so this call works with no subscribers.
            Canceled(this, e);
        }

        /// <summary>
        /// Determines if the window can be closed or cancels Form closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!canBeClosed)
            {
                e.Cancel = true;
            }
        }
    }
}
