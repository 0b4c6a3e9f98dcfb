using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class OP : Form
    {
        public OP(string culture) { }
    }
}
