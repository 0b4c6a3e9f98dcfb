using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class Form2 : Form
    {
        public Form2(string culture) { }
    }
}
