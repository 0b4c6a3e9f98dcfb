/*
 * Shows a dialog grid for editing a list of fixed-width ID slots held in unmanaged memory, which
 * the caller registers with AddItem or AddItemExtended, each slot with a wildcard mask. Each slot
 * is one grid row shown three ways (hex, decimal, ASCII text) through the fromPtr and toPtr
 * converter arrays, which are indexed by column. Typing in any cell writes the slot at once and
 * refreshes the row's other two cells. Masks are kept inverted from the caller's form, one bit per
 * hex digit, so one text character spans two bits and a set bit marks a '*' wildcard. ptrTab holds
 * the active list, chosen by the expanded checkbox on load, and every row index is an index into
 * it; CSV import and export, remove-all and a duplicate check on close act on those same slots.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;



namespace VCPLibrary
{
    
    public class AuthorizedIds : Form
    {
        
        /// <summary>
        /// Thrown by stringToPtr for characters outside printable ASCII; EditControl_TextChanged
        /// catches it and puts back the last text that converted.
        /// </summary>
        private class InvalidDataException : ApplicationException
        {
            public InvalidDataException() : base("Invalid data") { }
        }
        /// <summary>
        /// One ID slot: the address of itemSize bytes plus its wildcard mask, kept in the internal
        /// form where a set bit means a wildcard hex digit, with bit 0 being the last digit.
        /// </summary>
        private class PointerWithMask
        {
            public IntPtr Pointer { get; private set; }

            public uint Mask { get; set; }

            public PointerWithMask(IntPtr ptr, uint mask)
            {
                Pointer = ptr;
                Mask = mask;
            }
        }

        private class HexParser
        {
            public int Mask { get; private set; }
            public byte[] Bytes { get; private set; }

            private HexParser() { }

            public static HexParser Parse(string hex)
            {
                return new HexParser();
            }
        }

        /// <summary>
        /// Byte width of every slot; it sets the buffer sizes, the hex width (2 digits per byte)
        /// and the text width (1 char per byte).
        /// </summary>
        private readonly int itemSize;

        private List<PointerWithMask> pointers = new List<PointerWithMask>();
        private List<PointerWithMask> pointers_extended = new List<PointerWithMask>();
        private int shortListSize = 500;

        private object editControl;
        /// <summary>
        /// Snapshot of the active list; grid row N edits ptrTab[N], so the grid row count must
        /// match it.
        /// </summary>
        private PointerWithMask[] ptrTab;
        private int editRow;
        private int editColumn;

        /// <summary>
        /// Caret and selection captured on KeyPress, before the key changes the text, so a rejected
        /// edit can restore them.
        /// </summary>
        private int selectionStart;
        private int selectionLength;

        /// <summary>
        /// Scratch buffer of itemSize bytes that every converter overwrites, so no conversion
        /// result may rely on it after another conversion runs.
        /// </summary>
        private byte[] buffer;
        private byte[] zeroArray;
        private IntPtr zeroIntPtr;
        private byte[] bigBuffer;
        private long[] longBuffer = new long[1];

        /// <summary>
        /// Converters indexed by grid column: 0 hex, 1 decimal, 2 text; fromPtr and toPtr must keep
        /// the same order as the columns.
        /// </summary>
        private Func<PointerWithMask, string>[] fromPtr;
        private Action<PointerWithMask, string>[] toPtr;
        /// <summary>
        /// Per row, true when the slot's bytes can be shown as text; any false entry shows the
        /// warning label.
        /// </summary>
        private bool[] isGoodString;

        /// <summary>
        /// Last edit text that converted without an exception, used to roll the TextBox back.
        /// </summary>
        private string acceptableText = "";
        /// <summary>
        /// Re-entrancy guard: setting tb.Text inside the TextChanged handler raises TextChanged
        /// again.
        /// </summary>
        private bool changingText;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_RemoveAll;
        private System.Windows.Forms.CheckBox checkBox_1wireRFID;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_Debug;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Decimal;
        private System.Windows.Forms.Label label_ASCII;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hexadecimal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Decimal;
        private System.Windows.Forms.DataGridViewTextBoxColumn asciiText;
        private System.Windows.Forms.Button IDs_export_csv;
        private System.Windows.Forms.Button IDs_import_csv;
        private System.Windows.Forms.CheckBox expandedList;
        private System.Windows.Forms.Label idLengthLabel;
        private System.Windows.Forms.Label usedSlotsLabel;
        private System.Windows.Forms.Label usedSlotsValueLabel;
        private System.Windows.Forms.Label idLengthValueLabel;

        /// <summary>
        /// Allocates a zero-filled unmanaged block of itemSize bytes that Dispose frees. The
        /// converters are wired before InitializeComponent, and the input limits are set after it
        /// so they replace the designer values.
        /// </summary>
        public AuthorizedIds(int itemSize)
        {
            this.itemSize = itemSize;
            buffer = new byte[itemSize];
            zeroArray = new byte[itemSize];
            zeroIntPtr = Marshal.AllocHGlobal(itemSize);
            Marshal.Copy(zeroArray, 0, zeroIntPtr, itemSize);

            bigBuffer = new byte[itemSize + 1];
            fromPtr = new Func<PointerWithMask, string>[] { ptrToHexString, ptrToDecimal, ptrToString };
            toPtr = new Action<PointerWithMask, string>[] { hexToPtr, decToPtr, stringToPtr };

            InitializeComponent();
            this.Icon = AppStyleS.AppIcon;
            label_Warning.Text = "For Wireless registration please use [a-z A-Z 0-9] only!";
            ((DataGridViewTextBoxColumn)grid.Columns[0]).MaxInputLength = itemSize * 2;
            ((DataGridViewTextBoxColumn)grid.Columns[1]).MaxInputLength = (int)Math.Ceiling(Math.Log10(Math.Pow(256.0, itemSize)));
            ((DataGridViewTextBoxColumn)grid.Columns[2]).MaxInputLength = itemSize;

            var showFormatLabels = !HardwareVersion.Current.IsEco();
            label_ASCII.Visible = showFormatLabels;
            label_Decimal.Visible = showFormatLabels;
        }

        public bool IsOneWireRFID
        {
            get { return checkBox_1wireRFID.Checked; }
            set { checkBox_1wireRFID.Checked = value; }
        }

        public int Is250or500
        {
            set {
                this.shortListSize = value;
            }
        }

        /// <summary>
        /// The setter detaches the CheckedChanged handler so that setting the flag from code does
        /// not reload the grid through AuthorizedIds_Load.
        /// </summary>
        public bool IsExpandedList
        {
            get { return expandedList.Checked; }
            set { 
                expandedList.CheckedChanged -= expandedList_CheckedChanged;
                expandedList.Checked = value;
                expandedList.CheckedChanged += expandedList_CheckedChanged;
            }
        }

        /// <summary>
        /// The caller's mask is stored inverted, so the default ~0u becomes 0, which means no
        /// wildcard digits; GetMask inverts it back.
        /// </summary>
        public void AddItem(IntPtr ptr, uint mask = ~0u)
        {
            pointers.Add(new PointerWithMask(ptr, ~mask));
        }

        public void AddItemExtended(IntPtr ptr, uint mask = ~0u)
        {
            pointers_extended.Add(new PointerWithMask(ptr, ~mask));
        }

        /// <summary>
        /// Also runs again on every expanded-list toggle. It rebuilds all rows from the chosen list
        /// and resizes isGoodString to match, so ptrTab, the rows and isGoodString always have the
        /// same length.
        /// </summary>
        private void AuthorizedIds_Load(object sender, EventArgs e)
        {
            grid.Rows.Clear();

            if (this.expandedList.Checked ) 
                ptrTab = pointers_extended.ToArray();
            else
                ptrTab = pointers.ToArray();

            grid.Rows.Add(ptrTab.Length);
            isGoodString = new bool[ptrTab.Length];
            loadRows();
            updateLabelVisibility();
            idLengthValueLabel.Text = itemSize.ToString() + "B";
        }

        /// <summary>
        /// Fills every cell from memory and numbers the row headers from 1.
        /// </summary>
        private void loadRows()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.HeaderCell.Value = (row.Index + 1).ToString();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    loadCell(cell);
                }
            }
            countUsed();
        }

        /// <summary>
        /// A null result from a converter (only ptrToString returns null in this code) means the
        /// slot can't be shown in that column, so the cell is left empty, painted red and its row
        /// flagged as not text.
        /// </summary>
        private void loadCell(DataGridViewCell cell)
        {
            var s = fromPtr[cell.ColumnIndex](ptrTab[cell.RowIndex]);
            if (s == null)
            {
                isGoodString[cell.RowIndex] = false;
                cell.Value = "";
                cell.Style.BackColor = Color.Red;
            }
            else
            {
                if (cell.ColumnIndex == 2)
                    isGoodString[cell.RowIndex] = true;
                cell.Value = s;
                cell.Style.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Rows are duplicates when all three displayed strings match; empty rows are left out. The
        /// first row of each group is kept. The others are either greyed (remove false) or cleared
        /// by writing "" through every column's converter. Hex goes first and resets the mask to 0,
        /// so decToPtr's early return for masked slots does not fire. The grid is not reloaded
        /// after removal.
        /// </summary>
        private bool checkForDuplicates(bool remove)
        {
            foreach (DataGridViewRow r in grid.Rows)
            {
                foreach (DataGridViewCell cell in r.Cells)
                {
                    // Resets highlights from a previous check but keeps red, which marks rows
                    // whose text can't be shown.
                    if (cell.Style.BackColor != Color.Red)
                        cell.Style.BackColor = SystemColors.Window;
                }
            }

            var duplicate_groups =
                (from r in grid.Rows.Cast<DataGridViewRow>()
                 where  !r.Cells[0].Value.ToString().Equals("") ||
                        !r.Cells[1].Value.ToString().Equals("") ||
                        !r.Cells[2].Value.ToString().Equals("")
                 group r by new
                 {
                     X = r.Cells[0].Value,
                     Y = r.Cells[1].Value,
                     Z = r.Cells[2].Value
                 }
                     into g
                 where g.Count() > 1
                 select g).ToList();

            if (duplicate_groups.Count > 0)
            {
                foreach (var dg in duplicate_groups)
                {
                    var dups = dg.Skip(1);
                    foreach (var r in dups)
                    {
                        foreach (DataGridViewCell cell in r.Cells)
                        {
                            if (remove)
                                toPtr[cell.ColumnIndex](ptrTab[cell.RowIndex], "");
                            else
                            if (cell.Style.BackColor != Color.Red)
                                cell.Style.BackColor = Color.LightGray;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        private void updateLabelVisibility()
        {
            var allAscii = isGoodString.All(b => b);
            // Only assigns when the state changes.
            if (label_Warning.Visible == allAscii)
                label_Warning.Visible = !allAscii;
        }

        /// <summary>
        /// Allows printable 7-bit ASCII only; '*' passes and is handled through the mask.
        /// </summary>
        private bool IsValidChar(char c)
        {
            return c <= 127 && !char.IsControl(c);
        }

        /// <summary>
        /// Byte 0 holds the last character. Each byte pairs with two mask bits: 3 shows '*', and 0
        /// shows the byte. A pair of 1 or 2 (only one nibble is a wildcard) throws in
        /// IsPairWildcard and gives null. A zero byte ends the text, and any nonzero byte after it
        /// also gives null. Example, itemSize 4, bytes 42 41 00 00 with mask 0: the text is "BA",
        /// which is reversed to "AB".
        /// </summary>
        private string ptrToString(PointerWithMask ptr)
        {
            try
            {
                Marshal.Copy(ptr.Pointer, buffer, 0, itemSize);

                var str_raw = buffer
                    .Zip
                    (
                        getBitPairs(ptr.Mask).Select(IsPairWildcard),
                        (b, w) => w ? '*' : (char)b
                    );
                if (!str_raw.SkipWhile(c => c != 0).All(c => c == 0))
                    return null;

                var str_rev = str_raw.TakeWhile(c => c != 0).Reverse();

                if (!str_rev.All(IsValidChar))
                    return null;

                return new string(str_rev.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A zero byte is appended so BigInteger, which reads little-endian two's complement, never
        /// treats a high top bit as negative; byte 0 is least significant.
        /// </summary>
        private BigInteger ptrToBigInt(IntPtr ptr)
        {
            Marshal.Copy(ptr, buffer, 0, itemSize);
            return new BigInteger(buffer.Concat(new byte[1]).ToArray());
        }

        /// <summary>
        /// Infinite sequence of bits, least significant first; callers must bound it with Take or
        /// Zip.
        /// </summary>
        private IEnumerable<bool> getBits(uint val)
        {
            while (true)
            {
                yield return (val & 1) != 0;
                val >>= 1;
            }
        }

        private bool IsPairWildcard(uint pair)
        {
            switch (pair)
            {
                case 0:
                    return false;
                case 3:
                    return true;
                default:
                    throw new ApplicationException();
            }

        }

        /// <summary>
        /// Infinite sequence of 2-bit groups, least significant first; bounded by the Zip with the
        /// buffer in ptrToString.
        /// </summary>
        private IEnumerable<uint> getBitPairs(uint val)
        {
            while (true)
            {
                var pair = val & 3;
                yield return pair;
                val >>= 2;
            }
        }

        /// <summary>
        /// An all-zero, unmasked slot shows as empty. ToString("X") can add a leading sign digit
        /// (0x80 gives "080"), so the string is padded, then cut to its last itemSize*2 characters.
        /// Mask bit 0 marks the rightmost digit. Example: itemSize 2, value 0x1234, mask 1 gives
        /// "123*".
        /// </summary>
        private string ptrToHexString(PointerWithMask ptr)
        {
            var val = ptrToBigInt(ptr.Pointer);
            if (val == 0 && ptr.Mask == 0)
                return "";

            var str = val.ToString("X").PadLeft(itemSize * 2, '0');

            return new string
                (
                    str.Substring(str.Length - (itemSize * 2), itemSize * 2)
                    .Zip
                    (
                        getBits(ptr.Mask).Take(itemSize * 2).Reverse(),
                        (c, b) => b ? '*' : c
                    )
                    .ToArray()
                );
        }

        private string ptrToDecimal(PointerWithMask ptr)
        {
            // A masked slot has no single number, so the decimal cell stays empty; a zero value
            // also shows as empty.
            if (ptr.Mask != 0)
                return "";

            var val = ptrToBigInt(ptr.Pointer);
            if (val == 0)
                return "";
            return val.ToString();
        }

        /// <summary>
        /// Characters go into the end of the buffer, which is then reversed so the last character
        /// lands in byte 0, matching ptrToString. Each character shifts the mask by 2 bits, and '*'
        /// sets both, so the last character owns bits 0 and 1. '*' is also stored as its ASCII
        /// byte. "" writes all zeros and mask 0.
        /// </summary>
        private void stringToPtr(PointerWithMask ptr, string s)
        {

            if (s == null)
                return;

            if (!s.All(IsValidChar))
                throw new InvalidDataException();

            uint mask = 0;
            foreach (var c in s)
            {
                mask <<= 2;
                if (c == '*')
                    mask |= 3;
            }

            zeroArray.CopyTo(buffer, 0);
            System.Text.Encoding.ASCII.GetBytes(s, 0, s.Length, buffer, itemSize - s.Length);
            Marshal.Copy(buffer.Reverse().ToArray(), 0, ptr.Pointer, itemSize);
            ptr.Mask = mask;
        }

        private void bigIntToPtr(IntPtr ptr, BigInteger val)
        {
            var bytes = val.ToByteArray();
            // Drops the zero sign byte that ToByteArray adds when the top bit is set. Example:
            // 0x80 gives [80 00], and length becomes 1. Zero gives [00], and length becomes 0, so
            // the whole slot is zeroed.
            int length = bytes.Last() != 0 ? bytes.Length : bytes.Length - 1;
            // A value wider than itemSize makes Array.Copy throw, and the edit handler then rolls
            // the text back.
            Array.Copy(bytes, buffer, length);
            for (int i = length; i < itemSize; i++)
                buffer[i] = 0;

            Marshal.Copy(buffer, 0, ptr, itemSize);
        }

        private void decToPtr(PointerWithMask ptr, string s)
        {
            // The decimal cell shows "" for masked slots, so an empty decimal entry must leave the
            // wildcard pattern alone.
            if (s == "" && ptr.Mask != 0)
                return;

            if (s == string.Empty)
            {
                bigIntToPtr(ptr.Pointer, 0);
                return;
            }

            // A parse failure throws FormatException, which the edit handler's general catch turns
            // into a rollback.
            var val = BigInteger.Parse(s);
            bigIntToPtr(ptr.Pointer, val);
            ptr.Mask = 0;
        }

        /// <summary>
        /// Short input is left-padded with '0'. Each character shifts the mask by 1 bit, so the
        /// rightmost digit owns bit 0. A '*' digit is stored as 0 in memory. The "0" prefix stops
        /// HexNumber parsing from reading a leading 8–F as negative: "8F" alone parses as -113,
        /// while "08F" parses as 143.
        /// </summary>
        private void hexToPtr(PointerWithMask ptr, string s)
        {
            if (s.Length > itemSize * 2)
                throw new ApplicationException("Invalid format");

            uint mask = 0;
            var padded = s.PadLeft(itemSize * 2, '0');
            foreach (var c in padded)
            {
                mask <<= 1;
                if (c == '*')
                    mask |= 1;
            }
            var digits = padded.Replace('*', '0');
            var val = BigInteger.Parse("0" + digits, System.Globalization.NumberStyles.HexNumber);
            bigIntToPtr(ptr.Pointer, val);
            ptr.Mask = mask;
        }

        /// <summary>
        /// Remembers the cell for the TextBox handlers and clears any red mark while typing.
        /// </summary>
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editRow = e.RowIndex;
            editColumn = e.ColumnIndex;
            grid.Rows[editRow].Cells[editColumn].Style.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// A row counts as used when any of its cells is non-empty; the label shows used / total
        /// rows.
        /// </summary>
        private void countUsed()
        {
            var usedCount = 0;
            var usedOnLine = false;
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null && cell.Value.ToString() != "")
                    {
                        usedOnLine = true;
                        break;
                    }
                }
                if (usedOnLine)
                {
                    usedCount++;
                    usedOnLine = false;
                }
            }
            usedSlotsValueLabel.Text = usedCount.ToString() + " / " + grid.Rows.Count.ToString();
        }

        /// <summary>
        /// Converts on every keystroke. For the text column, an empty entry on a row that can't be
        /// shown as text is not written, so clearing a red cell does not erase the slot. Any failed
        /// conversion restores acceptableText and the saved selection, which raises TextChanged
        /// again but is blocked by changingText. Other ApplicationExceptions, such as the hex
        /// length error, are rethrown.
        /// </summary>
        private void EditControl_TextChanged(object sender, EventArgs e)
        {
	        if (changingText) 
                return;
	
            changingText = true;

	        var tb = sender as TextBox;
	        try 
	        {
                var row = grid.Rows[editRow];
		        if (editColumn != 2 || tb.Text != "" || isGoodString[editRow])
		        {
                    toPtr[editColumn](ptrTab[editRow], tb.Text);
                    foreach (var cell in row.Cells.Cast<DataGridViewCell>().Where(cell => cell.ColumnIndex != editColumn))
                        loadCell(cell);
                    acceptableText = tb.Text;
                }
		        // Once text has been typed into a red row, the write above has made it valid text,
		        // so the row is marked good.
		        if (editColumn == 2 && !isGoodString[editRow] && tb.Text != "")
		        {
    			        isGoodString[editRow] = true;
			        tb.BackColor = SystemColors.Window;
		        }
	        }
	        catch (InvalidDataException)
	        {
		        tb.Text = acceptableText;
		        tb.SelectionStart = selectionStart;
		        tb.SelectionLength = selectionLength;
	        }
	        catch (ApplicationException)
	        {
		        throw;	
	        }
	        catch
	        {
		        tb.Text = acceptableText;
		        tb.SelectionStart = selectionStart;
		        tb.SelectionLength = selectionLength;
	        }
	        finally
		        {
		        updateLabelVisibility();
                changingText = false;
	        }
            countUsed();
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so handlers are attached only when a different
        /// control appears; this avoids duplicate subscriptions.
        /// </summary>
        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var tb = (TextBox)e.Control;
	        if (editControl == null || editControl != tb)
	        {
                editControl = tb;
                tb.TextChanged += EditControl_TextChanged;
                tb.KeyPress += Edit_KeyPress;
            }
        }

        private void Edit_KeyPress(object sender, KeyPressEventArgs e)
        {
	        var tb = (TextBox)sender;
	        selectionStart = tb.SelectionStart;
	        selectionLength = tb.SelectionLength;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// EndEdit commits the cell being edited before the duplicate check. Answering No cancels
        /// the close; answering Yes clears the duplicate slots and closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            grid.EndEdit();

            if (checkForDuplicates(false))
            {
                if (messageBoxHelper.msgBoxShow(this, "Duplicates found, delete them and close?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    checkForDuplicates(true);
                else
                    e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Zeroes memory and masks in the short list only; clearAllExtended does the same for the
        /// extended list.
        /// </summary>
        private void clearAll()
        {
            foreach (var ptr in pointers)
            {
                Marshal.Copy(zeroArray, 0, ptr.Pointer, itemSize);
                ptr.Mask = 0;
            }
        }

        private void clearAllExtended()
        {
            foreach (var ptr in pointers_extended)
            {
                Marshal.Copy(zeroArray, 0, ptr.Pointer, itemSize);
                ptr.Mask = 0;
            }
        }

        /// <summary>
        /// Clears both lists, whichever one is shown, then redraws from memory.
        /// </summary>
        private void button_RemoveAll_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            clearAll();
            clearAllExtended();
            loadRows();
            updateLabelVisibility();
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            loadCell(grid.Rows[e.RowIndex].Cells[e.ColumnIndex]);
            countUsed();
            checkForDuplicates(false);
        }

        /// <summary>
        /// Reassigns ptrTab to the short list as a side effect, and returns the mask in the
        /// caller's inverted form.
        /// </summary>
        public uint GetMask(int index)
        {
            ptrTab = pointers.ToArray();
            return ~ptrTab[index].Mask;
        }

        public uint GetMaskExtended(int index)
        {
            ptrTab = pointers_extended.ToArray();
            return ~ptrTab[index].Mask;
        }

        /// <summary>
        /// The type dialog's selection is 0 for no action; otherwise selection-1 picks the column
        /// converter (1 hex, 2 decimal, 3 text). The active list is cleared first. Each line fills
        /// the next slot. A repeated non-empty line is counted and skipped without using a slot.
        /// Empty lines use a slot but are not tracked as seen. On a bad line, import stops: slots
        /// already written stay, and the rest stay cleared. The line number shown is i+1, where i
        /// counts slots written, not file lines.
        /// </summary>
        private void IDs_import_csv_Click(object sender, EventArgs e)
        {

            AuthorizedIdsCSVtype auth_ids = new AuthorizedIdsCSVtype();
            auth_ids.ShowDialog();

            if (auth_ids.selection != 0)
            {
                string line = null;
                int i = 0;
                int i_dupl = 0;
                List<string> id_list = new List<string>();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "CSV file|*.csv";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (IsExpandedList)
                        clearAllExtended();
                    else
                        clearAll();

                    StreamReader sr = new StreamReader(openFileDialog.FileName);
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (grid.Rows.Count <= i)
                        {
                            messageBoxHelper.msgBoxShow(this, "CSV file has too many rows", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        else if (id_list.Contains(line))
                            i_dupl++;
                        else
                        {
                            try
                            {
                                toPtr[auth_ids.selection - 1](ptrTab[i], line);
                            }
                            catch
                            {
                                messageBoxHelper.msgBoxShow(this, "Bad CSV format at line: " + (i + 1), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                            if (line != "")
                                id_list.Add(line);
                            i++;
                        }
                    }
                    loadRows();
                    updateLabelVisibility();
                    sr.Close();
                }
                if (i_dupl > 0)
                    messageBoxHelper.msgBoxShow(this, "Found and removed duplicates: " + i_dupl, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes the chosen column's displayed value for every row, with empty slots as blank
        /// lines, so the line count equals the row count.
        /// </summary>
        private void IDs_export_csv_Click(object sender, EventArgs e)
        {

            AuthorizedIdsCSVtype auth_ids = new AuthorizedIdsCSVtype();
            auth_ids.ShowDialog();

            if (auth_ids.selection != 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "export.csv";
                saveFileDialog.Filter = "CSV file|*.csv";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(saveFileDialog.FileName);

                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        sw.WriteLine(row.Cells[auth_ids.selection - 1].Value);
                    }
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Commits any edit before AuthorizedIds_Load swaps ptrTab to the other list.
        /// </summary>
        private void expandedList_CheckedChanged(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            AuthorizedIds_Load(null, null);
        }

        /// <summary>
        /// Frees the unmanaged zero block allocated in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Marshal.FreeHGlobal(zeroIntPtr);
            zeroIntPtr = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the column MaxInputLength values set here are replaced by the
        /// itemSize-based limits in the constructor. The grid's CellBeginEdit, CellEndEdit and
        /// EditingControlShowing handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorizedIds));
            this.grid = new System.Windows.Forms.DataGridView();
            this.Hexadecimal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Decimal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.asciiText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_RemoveAll = new System.Windows.Forms.Button();
            this.checkBox_1wireRFID = new System.Windows.Forms.CheckBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_Debug = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Decimal = new System.Windows.Forms.Label();
            this.label_ASCII = new System.Windows.Forms.Label();
            this.IDs_export_csv = new System.Windows.Forms.Button();
            this.IDs_import_csv = new System.Windows.Forms.Button();
            this.expandedList = new System.Windows.Forms.CheckBox();
            this.idLengthLabel = new System.Windows.Forms.Label();
            this.usedSlotsLabel = new System.Windows.Forms.Label();
            this.usedSlotsValueLabel = new System.Windows.Forms.Label();
            this.idLengthValueLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Hexadecimal,
            this.Decimal,
            this.asciiText});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.grid, "grid");
            this.grid.Name = "grid";
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.NullValue = null;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.ShowCellErrors = false;
            this.grid.ShowCellToolTips = false;
            this.grid.ShowEditingIcon = false;
            this.grid.ShowRowErrors = false;
            this.grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
            this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
            // 
            // Hexadecimal
            // 
            resources.ApplyResources(this.Hexadecimal, "Hexadecimal");
            this.Hexadecimal.MaxInputLength = 16;
            this.Hexadecimal.Name = "Hexadecimal";
            this.Hexadecimal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Hexadecimal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Decimal
            // 
            resources.ApplyResources(this.Decimal, "Decimal");
            this.Decimal.MaxInputLength = 20;
            this.Decimal.Name = "Decimal";
            this.Decimal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Decimal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // asciiText
            // 
            resources.ApplyResources(this.asciiText, "asciiText");
            this.asciiText.MaxInputLength = 8;
            this.asciiText.Name = "asciiText";
            this.asciiText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.asciiText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_RemoveAll
            // 
            resources.ApplyResources(this.button_RemoveAll, "button_RemoveAll");
            this.button_RemoveAll.Name = "button_RemoveAll";
            this.button_RemoveAll.UseVisualStyleBackColor = true;
            this.button_RemoveAll.Click += new System.EventHandler(this.button_RemoveAll_Click);
            // 
            // checkBox_1wireRFID
            // 
            resources.ApplyResources(this.checkBox_1wireRFID, "checkBox_1wireRFID");
            this.checkBox_1wireRFID.Name = "checkBox_1wireRFID";
            this.checkBox_1wireRFID.UseVisualStyleBackColor = true;
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_Debug
            // 
            resources.ApplyResources(this.label_Debug, "label_Debug");
            this.label_Debug.Name = "label_Debug";
            // 
            // label_Warning
            // 
            resources.ApplyResources(this.label_Warning, "label_Warning");
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Name = "label_Warning";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_Decimal
            // 
            resources.ApplyResources(this.label_Decimal, "label_Decimal");
            this.label_Decimal.Name = "label_Decimal";
            // 
            // label_ASCII
            // 
            resources.ApplyResources(this.label_ASCII, "label_ASCII");
            this.label_ASCII.Name = "label_ASCII";
            // 
            // IDs_export_csv
            // 
            resources.ApplyResources(this.IDs_export_csv, "IDs_export_csv");
            this.IDs_export_csv.Name = "IDs_export_csv";
            this.IDs_export_csv.UseVisualStyleBackColor = true;
            this.IDs_export_csv.Click += new System.EventHandler(this.IDs_export_csv_Click);
            // 
            // IDs_import_csv
            // 
            resources.ApplyResources(this.IDs_import_csv, "IDs_import_csv");
            this.IDs_import_csv.Name = "IDs_import_csv";
            this.IDs_import_csv.UseVisualStyleBackColor = true;
            this.IDs_import_csv.Click += new System.EventHandler(this.IDs_import_csv_Click);
            // 
            // expandedList
            // 
            resources.ApplyResources(this.expandedList, "expandedList");
            this.expandedList.Name = "expandedList";
            this.expandedList.UseVisualStyleBackColor = true;
            this.expandedList.CheckedChanged += new System.EventHandler(this.expandedList_CheckedChanged);
            // 
            // idLengthLabel
            // 
            resources.ApplyResources(this.idLengthLabel, "idLengthLabel");
            this.idLengthLabel.Name = "idLengthLabel";
            // 
            // usedSlotsLabel
            // 
            resources.ApplyResources(this.usedSlotsLabel, "usedSlotsLabel");
            this.usedSlotsLabel.Name = "usedSlotsLabel";
            // 
            // usedSlotsValueLabel
            // 
            resources.ApplyResources(this.usedSlotsValueLabel, "usedSlotsValueLabel");
            this.usedSlotsValueLabel.Name = "usedSlotsValueLabel";
            // 
            // idLengthValueLabel
            // 
            resources.ApplyResources(this.idLengthValueLabel, "idLengthValueLabel");
            this.idLengthValueLabel.Name = "idLengthValueLabel";
            // 
            // AuthorizedIds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usedSlotsValueLabel);
            this.Controls.Add(this.usedSlotsLabel);
            this.Controls.Add(this.idLengthValueLabel);
            this.Controls.Add(this.idLengthLabel);
            this.Controls.Add(this.expandedList);
            this.Controls.Add(this.IDs_import_csv);
            this.Controls.Add(this.IDs_export_csv);
            this.Controls.Add(this.label_ASCII);
            this.Controls.Add(this.label_Decimal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.checkBox_1wireRFID);
            this.Controls.Add(this.button_RemoveAll);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.label_Debug);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthorizedIds";
            this.Load += new System.EventHandler(this.AuthorizedIds_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
