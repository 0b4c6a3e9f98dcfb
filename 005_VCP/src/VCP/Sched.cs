using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class Sched : Form
    {
        public Sched(string culture) { }
    }
}
