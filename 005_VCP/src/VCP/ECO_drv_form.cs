using System;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    public class ECO_drv_form : Form
    {
        public ECO_drv_form(string culture) { }
    }
}
