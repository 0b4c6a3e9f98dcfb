using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class AutomaticUpdate : Form
    {
        public int Result { get; private set; }
        public AutomaticUpdate(string keyServiceFW) { }
    }
}
