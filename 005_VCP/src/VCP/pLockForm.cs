using System;
using System.Text;
using System.Windows.Forms;
using Communication;

namespace VCP
{
    /// <summary>
    /// Shows the IP, port and APN lock of the connected unit: on Load it asks ?plockinfo, whose
    /// reply "plockinfo: a,b,c" carries one flag per field, "1" = locked. No unit command sets
    /// the lock, so the flags are shown read-only.
    /// </summary>
    public class pLockForm : Form
    {
        readonly CheckBox[] locks = { new CheckBox { Text = "IP address locked" }, new CheckBox { Text = "Port locked" }, new CheckBox { Text = "APN locked" } };
        readonly Label status = DialogLayout.Label("");

        public pLockForm(ICommunication port, string culture, string imei)
        {
            foreach (CheckBox box in locks)
            {
                box.AutoSize = true;
                box.AutoCheck = false;
            }
            DialogLayout.Build(this, "IP/port/APN lock",
                new Control[] { DialogLayout.Label("IMEI: " + imei), locks[0], locks[1], locks[2], status },
                DialogLayout.Button("Close", DialogResult.Cancel));
            Load += (sender, e) => readLocks(port);
        }

        void readLocks(ICommunication port)
        {
            string value;

            if (port == null || !port.isOpen)
            {
                status.Text = "Not connected.";
                return;
            }
            try
            {
                port.discardInBuffer();
                byte[] data = port.executeCommand("?plockinfo\r\n", new ParserTextLine(), 2000);
                // Like Form1.processPlockInfo, only the five-character form "a,b,c" counts.
                if (!new KVParser().parse(Encoding.ASCII.GetString(data)).TryGetValue("plockinfo", out value) || value.Length != 5)
                {
                    status.Text = "The unit reports no lock information.";
                    return;
                }
                string[] flags = value.Split(',');
                for (int i = 0; i < locks.Length; i++)
                    locks[i].Checked = flags[i] == "1";
            }
            catch (Exception ex)
            {
                status.Text = ex.Message;
            }
        }
    }
}
