using System;
using System.Windows.Forms;
using VCPLibrary;

namespace VCP
{
    /// <summary>
    /// The I/O event slots of the profile in Module1.profile_to_configure: per slot the IO id,
    /// used (mask bit 0), high priority (mask bit 1) and the averaging value. The other mask bits
    /// (the trigger) are kept. Load reads the slots, closing writes them back.
    /// Form1 closes its port while the dialog is open and hands over the port's name, which the
    /// dialog passes to the virtual odometer dialog (it opens the port itself).
    /// </summary>
    public class IO_evt : Form
    {
        const int IdColumn = 1, UsedColumn = 3, PriorityColumn = 4, AverageColumn = 5;

        readonly CheckBox mcrMode = new CheckBox { Text = "Thailand MCR mode", AutoSize = true };
        readonly DataGridView grid = new DataGridView { Width = 560, Height = 320, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public bool thailandMCRmode { get { return mcrMode.Checked; } set { mcrMode.Checked = value; } }

        /// <summary>
        /// Raised on closing, before the slots are stored, when the number of used IO ids changes.
        /// </summary>
        public event EventHandler IdSizeChanging;

        public IO_evt(string lang, string portName)
        {
            Button odometer = new Button { Text = "Set odometer...", AutoSize = true, Enabled = !string.IsNullOrEmpty(portName) };

            grid.Columns.Add("slot", "Slot");
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "IO id", ValueType = typeof(ushort) });
            grid.Columns.Add("name", "Name");
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Used" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "High priority" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Average", ValueType = typeof(int) });
            grid.Columns[0].ReadOnly = true;
            grid.Columns[2].ReadOnly = true;
            // A value that does not parse stays in edit mode instead of raising an error box.
            grid.DataError += (sender, e) => e.Cancel = true;

            odometer.Click += (sender, e) => new fSetVirtualOdometer(portName).ShowDialog(this);
            DialogLayout.Build(this, DialogLayout.ForProfile("I/O events"), new Control[] { grid, mcrMode, odometer },
                DialogLayout.Button("Close", DialogResult.Cancel));
            Load += (sender, e) => loadSlots();
            FormClosing += (sender, e) => storeSlots();
        }

        unsafe void loadSlots()
        {
            IOItem* io = Module1.profile_for_config->io;

            for (int i = 0; i < Module1.IOSlotCount(); i++)
                grid.Rows.Add(i + 1, io[i].id, IO_id.GetName(io[i].id), (io[i].mask & 1) != 0, (io[i].mask & 2) != 0, io[i].average);
        }

        unsafe void storeSlots()
        {
            IOItem* io = Module1.profile_for_config->io;
            int usedBefore = 0, usedAfter = 0;

            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                usedBefore += io[row.Index].mask & 1;
                usedAfter += (bool)row.Cells[UsedColumn].Value ? 1 : 0;
            }
            if (usedBefore != usedAfter && IdSizeChanging != null)
                IdSizeChanging(this, EventArgs.Empty);

            foreach (DataGridViewRow row in grid.Rows)
            {
                IOItem* item = io + row.Index;
                item->id = Convert.ToUInt16(row.Cells[IdColumn].Value);
                item->mask = (ushort)((item->mask & ~3) | ((bool)row.Cells[UsedColumn].Value ? 1 : 0) | ((bool)row.Cells[PriorityColumn].Value ? 2 : 0));
                item->average = Convert.ToInt32(row.Cells[AverageColumn].Value);
            }
        }
    }
}
