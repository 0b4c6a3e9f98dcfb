using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class TowingDetection : Form
    {
        public TowingDetection() { }
    }
}
