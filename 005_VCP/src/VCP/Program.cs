using System;
using System.Windows.Forms;

namespace VCP
{
    static class Program
    {
        /// <summary>
        /// Starts the configurator. Form1 reads app.settings from the program's folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
