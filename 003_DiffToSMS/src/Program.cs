using System;
using System.Windows.Forms;

namespace DiffToSMS
{
    static class Program
    {
        /// <summary>
        /// MainForm reads the command line itself when it loads.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
