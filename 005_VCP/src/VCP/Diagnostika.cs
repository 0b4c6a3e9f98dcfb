using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class Diagnostika : Form
    {
        public Diagnostika(string culture) { }
    }
}
