using System.Windows.Forms;

namespace VCP
{
    /// <summary>
    /// The configuration password prompt. Form1.askPassword shows it when the unit asks for the
    /// password and hands maskedTextBox1.Text to the unit.
    /// </summary>
    public class psw_check : Form
    {
        public MaskedTextBox maskedTextBox1 = new MaskedTextBox { PasswordChar = '*', Width = 200 };

        public psw_check(string culture)
        {
            DialogLayout.Build(this, "Configuration password",
                new Control[] { DialogLayout.Label("The unit asks for its configuration password:"), maskedTextBox1 },
                DialogLayout.Button("OK", DialogResult.OK));
        }
    }
}
