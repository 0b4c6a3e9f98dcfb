using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class psw_check : Form
    {
        public MaskedTextBox maskedTextBox1 = new MaskedTextBox();
        public psw_check(string culture) { }
    }
}
