/*
 * Edits a table of Bluetooth accessory records held in native memory. The constructor copies each
 * record from its pointer and lists the ones with a known accessory byte and a nonzero id; closing
 * the form writes the table back over the same pointers. A record is eight id bytes followed by
 * one accessory byte: keys 0 to 4 are labelled with a resource string plus the number, and 255
 * with the "BTNone" string. The id text box, combo box and list view keep each other in step
 * through handlers guarded by the changingId and selectionInProgress flags. updateSlotsList and
 * updateAddEnabled recompute the available choices after every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VCPLibrary
{
    public class BluetoothAccessories : Form
    {
        /// <summary>
        /// Byte length of each native record, used when reading records and when writing them back.
        /// </summary>
        readonly int itemSize;
        /// <summary>
        /// Native record locations; the same list is read in the constructor and overwritten in
        /// BluetoothAccessories_FormClosing.
        /// </summary>
        List<IntPtr> itemPtrs;

        /// <summary>
        /// Maps the accessory byte to its display text both ways, so rows store only text and
        /// listViewItemToBytes recovers the byte.
        /// </summary>
        BiDictionary<int, string> accessories = new BiDictionary<int, string>();

        public BluetoothAccessories(ResourceManager rm, int itemSize, List<IntPtr> itemPtrs)
        {
            this.itemSize = itemSize;
            this.itemPtrs = itemPtrs;

            var humiditySensorName = rm.GetString("BTTemperatureHumiditySensor");
            foreach (var sensorId in Enumerable.Range(0, 5))
            {
                accessories.Add(sensorId, humiditySensorName + " " + sensorId);
            }

            accessories.Add(255, rm.GetString("BTNone"));

            InitializeComponent();

            Icon = AppStyleS.AppIcon;

            // Records whose byte 8 is not a known key are skipped, and so are records whose id is
            // all zero. An all-zero id gives an empty hex string, so the empty slots written on
            // close never show up as rows.
            foreach (var itemArray in itemPtrs.Select(ptr => bytesFromPtr(ptr, itemSize))
                .Where(arr => accessories.ContainsKey(arr[8]))
                .Select(itemFromRawBytes)
                .Where(it => it[0] != String.Empty))
            {
                listView_Accessories.Items.Add(new ListViewItem(itemArray));
            }
        }

        void BluetoothAccessories_Load(object sender, EventArgs e)
        {
            // Stretches the second column over the remaining width, less 5 pixels.
            listView_Accessories.Columns[1].Width = listView_Accessories.Width - listView_Accessories.Columns[0].Width - 5;
            updateSlotsList();
            comboBox_Accessories.SelectedItem = accessories[255];
            updateAddEnabled();
        }

        byte[] listViewItemToBytes(ListViewItem item)
        {
            var id = item.SubItems[0].Text;
            var accessoryText = item.SubItems[1].Text;
            var accessoryByte = (byte)accessories.getKeyByValue(accessoryText);
            // The id text is parsed as hex pairs, padded with zeros and cut to exactly 8 bytes, so
            // "1234" becomes 12 34 00 00 00 00 00 00, with the accessory byte appended as byte 8.
            var res = readHex(id).Concat(zeroes()).Take(8).ToList();

            res.Add(accessoryByte);

            return res.ToArray();
        }

        IEnumerable<byte> readHex(string value)
        {
            // An odd length gets a trailing "0", so "123" reads as 0x12, 0x30.
            if (value.Length % 2 != 0) { value += "0"; }

            while (value.Length > 0)
            {
                var b = Convert.ToByte(value.Substring(0, 2), 16);

                value = value.Substring(2);

                yield return b;
            }
        }

        /// <summary>
        /// Endless zero stream, always cut with Take(8) after padding an id.
        /// </summary>
        IEnumerable<Byte> zeroes()
        {
            while (true) { yield return 0; }
        }

        /// <summary>
        /// Endless supply of blank records (zero id, accessory 255) used to fill pointers left over
        /// after the real rows on close.
        /// </summary>
        IEnumerable<byte[]> emptySlots()
        {
            while (true)
            {
                yield return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 255 };
            }
        }

        byte[] bytesFromPtr(IntPtr ptr, int size)
        {
            var res = new byte[size];
            Marshal.Copy(ptr, res, 0, size);
            return res;
        }

        string showHex(IEnumerable<byte> bs)
        {
            // Each byte becomes two lowercase hex digits, for example 0x0A gives "0a".
            return String.Join(String.Empty, bs.Select(b => Convert.ToString(b, 16).PadLeft(2, '0')));
        }

        /// <summary>
        /// Returns item for ListView
        /// </summary>
        string[] itemFromRawBytes(byte[] bs)
        {
            // Strips trailing zero bytes only, so 12 00 34 00 00 00 00 00 shows as "120034". This
            // reverses the zero padding done by listViewItemToBytes.
            var idHex = bs.Take(8).Reverse().SkipWhile(b => b == 0).Reverse();
            var id = showHex(idHex);

            var accessoryText = accessories[bs[8]];

            return new string[] { id, accessoryText };
        }

        private void textBox_DeviceID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char c = e.KeyChar;

            // Only digits and control keys such as backspace get through. Text that arrives
            // without a key press is checked in textBox_DeviceID_TextChanged.
            if (!Char.IsControl(c) && !Char.IsNumber(c))
            {
                e.Handled = true;
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (textBox_DeviceID.Text == String.Empty) { return; }

            var item = new ListViewItem(new string[] { textBox_DeviceID.Text, comboBox_Accessories.Text, });

            listView_Accessories.Items.Add(item);

            selectItem(item);

            tableChanged();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Blocks re-entry while the handler changes selection, since setting the text box below
        /// can reselect an item through textBox_DeviceID_TextChanged.
        /// </summary>
        bool selectionInProgress = false;

        private void listView_Accessories_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (selectionInProgress) { return; }
            selectionInProgress = true;
            updateSlotsList();

            if (e.IsSelected)
            {
                var idText = e.Item.SubItems[0].Text;
                var accTypeText = e.Item.SubItems[1].Text;

                // When the selection was driven by typing in the id box, the box is left alone so
                // the typed text is not replaced.
                if (!changingId)
                {
                    textBox_DeviceID.Text = idText;
                    comboBox_Accessories.SelectedItem = accTypeText;
                }

            }

            button_Remove.Enabled = e.IsSelected;
            button_Change.Enabled = e.IsSelected;

            selectionInProgress = false;
        }

        private void selectItem(ListViewItem selection)
        {
            // A null selection, such as an id with no matching row, leaves the current selection
            // unchanged.
            if (selection != null)
            {
                foreach (var item in listView_Accessories.Items)
                {
                    ((ListViewItem)item).Selected = false;
                    ((ListViewItem)item).Focused = false;
                }

                selection.Focused = true;
                selection.Selected = true;
            }
        }

        IEnumerable<byte> idToBytes(string id)
        {
            // Throws for empty or non-numeric text; callers rely on this exception to reject bad
            // ids.
            ulong.Parse(id); // to check that it's a valid long unsigned number. If not, an exception is thrown.

            return readHex(id).Concat(zeroes()).Take(8);
        }

        ListViewItem itemWithId(string id)
        {
            var idBytes = idToBytes(id).ToList();

            return listView_Accessories.Items.Cast<ListViewItem>()
                .FirstOrDefault(it =>
                {
                    // Ids are compared as padded byte sequences, so "12" and "1200" count as the
                    // same device.
                    return idBytes.SequenceEqual(idToBytes(it.SubItems[0].Text));
                });
        }

        /// <summary>
        /// Last id text that parsed, restored when new text fails.
        /// </summary>
        string lastGoodId;

        /// <summary>
        /// Set while the text box handler runs, so its own Text reset and the selection it triggers
        /// do not feed back into it.
        /// </summary>
        bool changingId = false;

        private void textBox_DeviceID_TextChanged(object sender, EventArgs e)
        {
            if (changingId) { return; }

            changingId = true;
            try
            {
                var item = itemWithId(textBox_DeviceID.Text);

                selectItem(item);
                lastGoodId = textBox_DeviceID.Text;
            }
            catch
            {
                // A failed parse of non-empty text reverts the box. Empty text is accepted,
                // because idToBytes throws on "" as well. The reverting assignment re-enters this
                // handler but returns at once because changingId is set.
                if (textBox_DeviceID.Text != "")
                {
                    textBox_DeviceID.Text = (lastGoodId != null) ? lastGoodId : "";
                }
                else
                {
                    lastGoodId = "";
                }
            }
            changingId = false;

            updateAddEnabled();

        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            // Runs only with a selected row, because Remove is enabled only then and MultiSelect
            // is off.
            listView_Accessories.Items.Remove(listView_Accessories.SelectedItems[0]);
            tableChanged();
        }

        private void button_Change_Click(object sender, EventArgs e)
        {
            var oldItem = listView_Accessories.SelectedItems[0];
            oldItem.SubItems[0].Text = textBox_DeviceID.Text;
            oldItem.SubItems[1].Text = comboBox_Accessories.Text;
            tableChanged();
        }

        void updateAddEnabled()
        {
            // Add needs fewer than 8 rows, a non-empty id not already listed, and a type no other
            // row uses. The checks short-circuit, so itemWithId never sees empty text.
            button_Add.Enabled =
                listView_Accessories.Items.Count < 8 &&
                textBox_DeviceID.Text != String.Empty &&
                itemWithId(textBox_DeviceID.Text) == null &&
                !usedSlots().Contains(comboBox_Accessories.Text);
        }

        IEnumerable<string> usedSlots()
        {
            // The none type is excluded, so any number of rows may share it.
            return listView_Accessories.Items.Cast<ListViewItem>().Select(it => it.SubItems[1].Text)
                .Except(new[] { accessories[255], });
        }

        IEnumerable<string> selectedSlots()
        {
            return listView_Accessories.SelectedItems.Cast<ListViewItem>().Select(it => it.SubItems[1].Text);
        }

        void updateSlotsList()
        {
            // The selected row's own type stays free so Change can keep it. For example, with rows
            // for keys 0 (selected) and 2, the choices are keys 0, 1, 3, 4 and none.
            var freeSlots = accessories.Select(acc => acc.Value).Except(usedSlots().Except(selectedSlots())).ToArray();

            var currentSelection = comboBox_Accessories.Text;

            string selectedSlot = null;

            if (listView_Accessories.SelectedItems.Count > 0)
            {
                selectedSlot = listView_Accessories.SelectedItems[0].SubItems[1].Text;
            }

            // Clearing the selection before replacing the items means the restore below starts
            // from nothing. It keeps the current choice if still free, else the selected row's
            // type, else none.
            comboBox_Accessories.SelectedItem = null;
            comboBox_Accessories.Items.Clear();
            comboBox_Accessories.Items.AddRange(freeSlots);

            if (freeSlots.Contains(currentSelection))
            {
                comboBox_Accessories.SelectedItem = currentSelection;
            }
            else if(selectedSlot != null){
                comboBox_Accessories.SelectedItem = selectedSlot;
            }
            else
            {
                comboBox_Accessories.SelectedItem = accessories[255];
            }
        }

        void tableChanged()
        {
            updateSlotsList();
            updateAddEnabled();
        }

        private void comboBox_Accessories_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateAddEnabled();
        }

        private void BluetoothAccessories_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each row becomes a 9-byte record, followed by endless blank records. Zip stops at
            // the end of itemPtrs, so every pointer is written and rows beyond the pointer count
            // are dropped.
            var items = listView_Accessories.Items.Cast<ListViewItem>().Select(listViewItemToBytes)
                .Concat(emptySlots());

            foreach (var pair in itemPtrs.Zip(items, (ptr, bytes) => Tuple.Create(ptr, bytes)))
            {
                Marshal.Copy(pair.Item2, 0, pair.Item1, itemSize);
            }
        }

        IContainer components = null;

        TableLayoutPanel tableLayoutPanel1;
        TextBox textBox_DeviceID;
        ComboBox comboBox_Accessories;
        TableLayoutPanel tableLayoutPanel2;
        TableLayoutPanel tableLayoutPanel3;
        Button button_Add;
        Button button_Change;
        Button button_Remove;
        ListView listView_Accessories;
        Button button4;
        Label label1;
        Label label2;
        ColumnHeader columnHeader1;
        ColumnHeader columnHeader2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested table layouts. MaxLength 16 on the id box limits an id to 16 digits,
        /// which readHex turns into at most 8 bytes.
        /// </summary>
        void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            textBox_DeviceID = new TextBox();
            label1 = new Label();
            comboBox_Accessories = new ComboBox();
            label2 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            button_Add = new Button();
            button_Change = new Button();
            button_Remove = new Button();
            listView_Accessories = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            button4 = new Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 148F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(textBox_DeviceID, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(comboBox_Accessories, 1, 1);
            tableLayoutPanel1.Controls.Add(label2, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(23, 23);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(487, 46);
            tableLayoutPanel1.TabIndex = 0;

            textBox_DeviceID.Anchor = AnchorStyles.None;
            textBox_DeviceID.Location = new Point(5, 22);
            textBox_DeviceID.MaxLength = 16;
            textBox_DeviceID.Name = "textBox_DeviceID";
            textBox_DeviceID.Size = new Size(138, 20);
            textBox_DeviceID.TabIndex = 0;
            textBox_DeviceID.TextChanged += new EventHandler(textBox_DeviceID_TextChanged);
            textBox_DeviceID.KeyPress += new KeyPressEventHandler(textBox_DeviceID_KeyPress);

            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new Point(39, 3);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new Size(70, 13);
            label1.TabIndex = 2;
            label1.Text = "BT device ID";

            comboBox_Accessories.Anchor = AnchorStyles.None;
            comboBox_Accessories.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Accessories.FormattingEnabled = true;
            comboBox_Accessories.Location = new Point(174, 22);
            comboBox_Accessories.Name = "comboBox_Accessories";
            comboBox_Accessories.Size = new Size(286, 21);
            comboBox_Accessories.TabIndex = 1;
            comboBox_Accessories.SelectedIndexChanged += new EventHandler(comboBox_Accessories_SelectedIndexChanged);

            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Location = new Point(238, 3);
            label2.Margin = new Padding(3);
            label2.Name = "label2";
            label2.Size = new Size(158, 13);
            label2.TabIndex = 3;
            label2.Text = "Type of Bluetooth LE accessory";

            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel2.Controls.Add(listView_Accessories, 0, 2);
            tableLayoutPanel2.Controls.Add(button4, 0, 3);
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(20, 20, 20, 10);
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(533, 350);
            tableLayoutPanel2.TabIndex = 1;

            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel3.Controls.Add(button_Add, 0, 0);
            tableLayoutPanel3.Controls.Add(button_Change, 1, 0);
            tableLayoutPanel3.Controls.Add(button_Remove, 2, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(23, 92);
            tableLayoutPanel3.Margin = new Padding(3, 20, 3, 20);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(487, 29);
            tableLayoutPanel3.TabIndex = 1;

            button_Add.Anchor = AnchorStyles.None;
            button_Add.Enabled = false;
            button_Add.Location = new Point(43, 3);
            button_Add.Name = "button_Add";
            button_Add.Size = new Size(75, 23);
            button_Add.TabIndex = 0;
            button_Add.Text = "Add";
            button_Add.UseVisualStyleBackColor = true;
            button_Add.Click += new EventHandler(button_Add_Click);

            button_Change.Anchor = AnchorStyles.None;
            button_Change.Enabled = false;
            button_Change.Location = new Point(205, 3);
            button_Change.Name = "button_Change";
            button_Change.Size = new Size(75, 23);
            button_Change.TabIndex = 1;
            button_Change.Text = "Change";
            button_Change.UseVisualStyleBackColor = true;
            button_Change.Click += new EventHandler(button_Change_Click);

            button_Remove.Anchor = AnchorStyles.None;
            button_Remove.Enabled = false;
            button_Remove.Location = new Point(368, 3);
            button_Remove.Name = "button_Remove";
            button_Remove.Size = new Size(75, 23);
            button_Remove.TabIndex = 2;
            button_Remove.Text = "Remove";
            button_Remove.UseVisualStyleBackColor = true;
            button_Remove.Click += new EventHandler(button_Remove_Click);

            listView_Accessories.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            listView_Accessories.Dock = DockStyle.Fill;
            listView_Accessories.FullRowSelect = true;
            listView_Accessories.GridLines = true;
            listView_Accessories.HideSelection = false;
            listView_Accessories.Location = new Point(23, 144);
            listView_Accessories.MultiSelect = false;
            listView_Accessories.Name = "listView_Accessories";
            listView_Accessories.Size = new Size(487, 140);
            listView_Accessories.TabIndex = 2;
            listView_Accessories.UseCompatibleStateImageBehavior = false;
            listView_Accessories.View = View.Details;
            listView_Accessories.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listView_Accessories_ItemSelectionChanged);

            columnHeader1.Text = "ID";
            columnHeader1.Width = 170;

            columnHeader2.Text = "Type of accessory";
            columnHeader2.Width = 272;

            button4.Anchor = AnchorStyles.None;
            button4.Location = new Point(229, 307);
            button4.Margin = new Padding(20, 20, 20, 10);
            button4.Name = "button4";
            button4.Size = new Size(75, 23);
            button4.TabIndex = 3;
            button4.Text = "Close";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new EventHandler(button4_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(533, 350);
            Controls.Add(tableLayoutPanel2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BluetoothAccessories";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bluetooth Accessories";
            FormClosing += new FormClosingEventHandler(BluetoothAccessories_FormClosing);
            Load += new EventHandler(BluetoothAccessories_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
