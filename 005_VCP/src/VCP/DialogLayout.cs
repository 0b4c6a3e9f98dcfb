using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
    /// <summary>
    /// Code-built layout for the small dialogs that Form1 opens and that have no designer file:
    /// the rows top to bottom, the buttons in one row below them.
    /// </summary>
    static class DialogLayout
    {
        /// <summary>
        /// The first button is the accept button, the last one the cancel button.
        /// </summary>
        public static void Build(Form form, string title, Control[] rows, params Button[] buttons)
        {
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(8) };
            var bar = new FlowLayoutPanel { AutoSize = true };

            panel.Controls.AddRange(rows);
            bar.Controls.AddRange(buttons);
            panel.Controls.Add(bar);

            form.Text = title;
            form.Icon = AppStyleS.AppIcon;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            form.Controls.Add(panel);
            form.AcceptButton = buttons[0];
            form.CancelButton = buttons[buttons.Length - 1];
        }

        /// <summary>
        /// A button that closes a modal dialog with the given result.
        /// </summary>
        public static Button Button(string text, DialogResult result)
        {
            return new Button { Text = text, DialogResult = result, AutoSize = true };
        }

        public static Label Label(string text)
        {
            return new Label { Text = text, AutoSize = true };
        }

        /// <summary>
        /// A dialog that shows only its title, for the dialogs whose settings the code does not
        /// name.
        /// </summary>
        public static void Empty(Form form, string title)
        {
            Build(form, title, new Control[0], Button("Close", DialogResult.Cancel));
        }

        /// <summary>
        /// The title of a dialog that edits the profile in Module1.profile_to_configure.
        /// </summary>
        public static string ForProfile(string title)
        {
            return title + " - profile " + Module1.profile_to_configure;
        }
    }
}
