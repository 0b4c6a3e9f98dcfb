using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class IO_evt : Form
    {
        public bool thailandMCRmode { get; set; }
        public event EventHandler IdSizeChanging;
        public IO_evt(string lang, string portName) { }
    }
}
