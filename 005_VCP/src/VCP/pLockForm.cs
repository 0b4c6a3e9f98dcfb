using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class pLockForm : Form
    {
        public pLockForm(ICommunication port, string culture, string imei) { }
    }
}
