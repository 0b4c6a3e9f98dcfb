/*
 * Runs a settings dialog for a magnetic card reader. The caller sets DeregistrationTimeout,
 * AlertDuration and SendOverGPRS, registers two lists of unmanaged pointers, shows the form, and
 * reads the properties back after it closes. On load, each pointer's 8 bytes are decoded into a
 * digit string, one grid row per pointer; entries that fail to decode show empty on red. During an
 * edit, CellBeginEdit records the cell, KeyPress records the caret, and TextChanged writes each
 * keystroke straight back to memory, reverting the text if the write is refused. The two grids
 * keep mirrored but separate state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Communication;

namespace VCPLibrary
{
    public partial class ThailandMCR_Setup : Form
    {
        /// <summary>
        /// Edit state for the valid grid. CellBeginEdit sets the row, column and starting text,
        /// KeyPress sets the selection, and the TextChanged handler reads them all to write or
        /// revert.
        /// </summary>
        object editControlValid = null;     // Needed by EditControlValid_TextChanged event handler
        int editRowValid;                   // Needed by EditControlValid_TextChanged event handler
        int editColumnValid;                // Needed by EditControlValid_TextChanged event handler
        int selectionStartValid;            // Needed by EditControlValid_TextChanged event handler
        int selectionLengthValid;           // Needed by EditControlValid_TextChanged event handler
        string acceptableTextValid = "";    // Needed by EditControlValid_TextChanged event handler
        bool[] isGoodStringValid;           // Needed by EditControlValid_TextChanged event handler

        /// <summary>
        /// Mirror of the valid-grid edit state, used only by the auth grid's handlers.
        /// </summary>
        object editControlAuth = null;     // Needed by EditControlAuth_TextChanged event handler
        int editRowAuth;                   // Needed by EditControlAuth_TextChanged event handler
        int editColumnAuth;                // Needed by EditControlAuth_TextChanged event handler
        int selectionStartAuth;            // Needed by EditControlAuth_TextChanged event handler
        int selectionLengthAuth;           // Needed by EditControlAuth_TextChanged event handler
        string acceptableTextAuth = "";    // Needed by EditControlAuth_TextChanged event handler
        bool[] isGoodStringAuth;           // Needed by EditControlAuth_TextChanged event handler

        /// <summary>
        /// Snapshots of the pointer lists taken on load; array index equals grid row index, so
        /// pointers added after load are not shown until the form loads again.
        /// </summary>
        Pointers[] ptrTabValid;                // List of validation lists
        Pointers[] ptrTabAuth;                // List of authorisation lists

        /// <summary>
        /// Shared 8-byte scratch space for one entry; both conversions overwrite it, so they must
        /// not interleave.
        /// </summary>
        byte[] buffer;                      // Used by ptrToString and stringToPtr
        byte[] zeroArray;                   // Used by stringToPtr

        /// <summary>
        /// Each call appends one row to the valid list; call it before the form loads. The nth
        /// pointer added appears under row header n.
        /// </summary>
        public void AddItemToValid(IntPtr ptr)
        {
            pointersValid.Add(new Pointers(ptr));
        }

        public void AddItemToAuth(IntPtr ptr)
        {
            pointersAuth.Add(new Pointers(ptr));
        }

        /// <summary>
        /// These three properties pass values in and out: the load handler copies them into the
        /// controls, and the control handlers write edited values back.
        /// </summary>
        public ushort DeregistrationTimeout { get; set; }
        public uint AlertDuration { get; set; }
        public byte SendOverGPRS { get; set; }

        // A checkbox that solves this mess in a different way:
        // http://stackoverflow.com/questions/5491422/disabling-the-text-changed-event-when-programmatically-updating-the-contents-of
        bool changingTextValid = false;
        /// <summary>
        /// Each flag is true only while its grid's TextChanged handler runs, so resetting the Text
        /// in its catch blocks does not re-enter the handler.
        /// </summary>
        bool changingTextAuth = false;

        /// <summary>
        /// Wraps a pointer whose target must hold at least 8 bytes, since both conversions copy
        /// exactly 8.
        /// </summary>
        private class Pointers
        {
            public IntPtr Pointer { get; private set; }
            public Pointers(IntPtr ptr)
            {
                Pointer = ptr;
            }
        }

        List<Pointers> pointersValid = new List<Pointers>();                // List of validation lists
        List<Pointers> pointersAuth = new List<Pointers>();                 // List of authorisation lists

        public ThailandMCR_Setup()
        {
            buffer = new byte[8];
            zeroArray = new byte[8];

            InitializeComponent();

            // The icon comes from shared application styling.
            Icon = AppStyleS.AppIcon;
        }

        private void ThailandMCR_Setup_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws if a value is outside 0..3600, so callers must keep both
            // properties in that range. Setting Value also raises ValueChanged, which writes the
            // same value back.
            nudDeregistrationTimeout.Value = DeregistrationTimeout;
            nudAlertDuration.Value = AlertDuration;
            // The checkbox is ticked when SendOverGPRS is 0. Its handler only runs on a real
            // change, so an incoming value of 2 stays 2 unless the box is toggled, after which it
            // becomes 0 or 1.
            checkBox_MCRnoGPRS.Checked = (SendOverGPRS == 0) ? true : false;
            // Populate Validation and Autorisation lists
            dgvValidPLTCodes.Rows.Clear();
            ptrTabValid = pointersValid.ToArray();
            // Rows must exist before loadRowsValid runs, because cells are filled by row index
            // into ptrTabValid and isGoodStringValid.
            dgvValidPLTCodes.Rows.Add(ptrTabValid.Length);
            isGoodStringValid = new bool[ptrTabValid.Length];
            loadRowsValid();
            // Authorisation
            dgvAuthPLTCodes.Rows.Clear();
            ptrTabAuth = pointersAuth.ToArray();
            dgvAuthPLTCodes.Rows.Add(ptrTabAuth.Length);
            isGoodStringAuth = new bool[ptrTabAuth.Length];
            loadRowsAuth();

        }

        void loadRowsValid()
        {
            foreach (DataGridViewRow row in dgvValidPLTCodes.Rows)
            {
                // Row headers are numbered from 1.
                row.HeaderCell.Value = (row.Index + 1).ToString();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    loadCellValid(cell);
                }
            }
        }

        void loadRowsAuth()
        {
            foreach (DataGridViewRow row in dgvAuthPLTCodes.Rows)
            {
                row.HeaderCell.Value = (row.Index + 1).ToString();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    loadCellAuth(cell);
                }
            }
        }

        void loadCellValid(DataGridViewCell cell)
        {
            // A null result marks the row as bad. The row then stays unwritten until the user
            // types a non-empty value; see the TextChanged handler.
            string s = ptrToString(ptrTabValid[cell.RowIndex]);
            if (s == null)
            {
                isGoodStringValid[cell.RowIndex] = false;
                cell.Value = "";                                    // bad and empty    
                cell.Style.BackColor = Color.Red;
            }
            else
            {
                // Each grid has one column, so this runs for every successful load.
                if (cell.ColumnIndex == 0) isGoodStringValid[cell.RowIndex] = true;
                cell.Value = s;                                     // good or empty   
                cell.Style.BackColor = SystemColors.Window;
            }
        }

        void loadCellAuth(DataGridViewCell cell)
        {
            string s = ptrToString(ptrTabAuth[cell.RowIndex]);
            if (s == null)
            {
                isGoodStringAuth[cell.RowIndex] = false;
                cell.Value = "";                                    // bad and empty    
                cell.Style.BackColor = Color.Red;
            }
            else
            {
                if (cell.ColumnIndex == 0) isGoodStringAuth[cell.RowIndex] = true;
                cell.Value = s;                                     // good or empty   
                cell.Style.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Bit pairs 1 and 2 throw; ptrToString catches the exception and returns null.
        /// </summary>
        bool IsPairWildcard(uint pair) // returns false on '0', true on '*' or ApplicationException otherwise
        {
            switch (pair)
            {
                case 0x00: return false;
                case 0x03: return true;
                default: throw new ApplicationException();
            }
        }

        /// <summary>
        /// Endless sequence of 2-bit groups, lowest first (0b1101 gives 1, 3, 0, 0, ...). Callers
        /// must bound it; Zip with the 8-byte buffer does.
        /// </summary>
        IEnumerable<uint> getBitPairs(uint val)
        {
            while (true)
            {
                yield return val & 0x3;
                val >>= 2;
            }
        }

        // Returns null on error
        string ptrToString(Pointers ptr)
        {
            try
            {
                Marshal.Copy(ptr.Pointer, buffer, 0, 8);
                // With a starting mask of 0 every pair is 0, so no byte becomes '*'; each byte
                // passes through as its char.
                IEnumerable<char> chars = buffer.Zip(getBitPairs(0).Select(p => IsPairWildcard(p)), (b, w) => w ? '*' : (char)b);
                // Once a zero byte appears, every byte after it must also be zero. For example,
                // '1',0,'2',0,... gives null.
                if (!chars.SkipWhile(c => c != 0).All(c => c == 0x00)) return null;
                // The digits are stored lowest address last. Bytes '4','3','2','1',0,0,0,0 give
                // "1234", and all zeros give "", which counts as a good empty entry.
                IEnumerable<char> text = chars.TakeWhile(c => c != 0).Reverse();
                if (!text.All(IsValidChar)) return null;
                return new string(text.ToArray());
            }
            catch { return null; }
        }

        // Throws InvalidDataException if s contains bad characters or is too long
        void stringToPtr(Pointers ptr, string s)
        {
            // A null string leaves memory untouched.
            if (s == null) return;
            if (!s.All(IsValidChar) || s.Length > 4) throw new InvalidDataException();
            // Clear first, so shorter strings leave zero padding. For example, "12" builds
            // 0,0,0,0,0,0,'1','2' and stores it reversed as '2','1',0,0,0,0,0,0, which ptrToString
            // reads back as "12".
            zeroArray.CopyTo(buffer, 0);
            System.Text.Encoding.ASCII.GetBytes(s, 0, s.Length, buffer, 8 - s.Length);
            Marshal.Copy(buffer.Reverse().ToArray(), 0, ptr.Pointer, 8);
        }

        bool IsValidChar(char c)
        {
            // Only ASCII digits pass, so the 4-character limit equals 4 bytes.
            return c >= '0' && c <= '9' && !char.IsControl(c);
        }

        private void dgvValidPLTCodes_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
                // The grid reuses one editing TextBox across cells. Handlers are attached only
                // when a different control appears, so each keystroke is handled once.
                TextBox t = (TextBox)e.Control;
                if (editControlValid == null || editControlValid != t)
                {
                    editControlValid = t;
                    t.TextChanged += new EventHandler(EditControlValidPLT_TextChanged);
                    t.KeyPress += new KeyPressEventHandler(EditValidPLT_KeyPress);
                }

        }
        private void dgvAuthPLTCodes_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
                TextBox t = (TextBox)e.Control;
                if (editControlAuth == null || editControlAuth != t)
                {
                    editControlAuth = t;
                    t.TextChanged += new EventHandler(EditControlAuthPLT_TextChanged);
                    t.KeyPress += new KeyPressEventHandler(EditAuthPLT_KeyPress);
                }
        }

        void EditControlValidPLT_TextChanged(object sender, EventArgs e)
        {
            if (changingTextValid) return;
            changingTextValid = true;           // don’t let this method interfere itself
            TextBox t = sender as TextBox;
            try
            {
                DataGridViewRow row = dgvValidPLTCodes.Rows[editRowValid];
                // Writing is skipped only when a bad row's cell is empty. Opening and leaving a
                // red row without typing therefore leaves its unreadable memory as it was, instead
                // of zeroing it.
                if (editColumnValid != 0 || t.Text != "" || isGoodStringValid[editRowValid])
                {       // Will throw InvalidDataException if t.Text contains bad chars or too long
                    stringToPtr(ptrTabValid[editRowValid], t.Text);
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Reloads the row's other cells from the freshly written memory; the
                        // edited cell keeps the user's text.
                        if (cell.ColumnIndex != editColumnValid) loadCellValid(cell);
                    }
                    acceptableTextValid = t.Text;
                }
                // The first non-empty text accepted for a bad row makes it good, so later clearing
                // the row writes zeros.
                if (editColumnValid == 0 && !isGoodStringValid[editRowValid] && t.Text != "")
                {
                    isGoodStringValid[editRowValid] = true;
                    t.BackColor = SystemColors.Window;
                }
            }
            catch (InvalidDataException)
            {
                // For example, typing '5' after "1234" exceeds 4 characters: the text reverts to
                // "1234" and the caret returns to where it was before the key, as recorded by
                // KeyPress.
                t.Text = acceptableTextValid;
                t.SelectionStart = selectionStartValid;     // curser disappear sometimes
                t.SelectionLength = selectionLengthValid;
            }
            catch (ApplicationException)
            {
                // Application exceptions propagate out of the handler; any other failure reverts
                // like invalid input.
                throw;
            }
            catch
            {
                t.Text = acceptableTextValid;
                t.SelectionStart = selectionStartValid;     // curser disappear sometimes
                t.SelectionLength = selectionLengthValid;
            }
            finally
            {
                changingTextValid = false;
            }
        }

        void EditControlAuthPLT_TextChanged(object sender, EventArgs e)
        {
            if (changingTextAuth) return;
            changingTextAuth = true;           // don’t let this method interfere itself
            TextBox t = sender as TextBox;
            try
            {
                DataGridViewRow row = dgvAuthPLTCodes.Rows[editRowAuth];
                if (editColumnAuth != 0 || t.Text != "" || isGoodStringAuth[editRowAuth])
                {       // Will throw InvalidDataException if t.Text contains bad chars or too long
                    stringToPtr(ptrTabAuth[editRowAuth], t.Text);
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex != editColumnAuth) loadCellAuth(cell);
                    }
                    acceptableTextAuth = t.Text;
                }
                if (editColumnAuth == 0 && !isGoodStringAuth[editRowAuth] && t.Text != "")
                {
                    isGoodStringAuth[editRowAuth] = true;
                    t.BackColor = SystemColors.Window;
                }
            }
            catch (InvalidDataException)
            {
                t.Text = acceptableTextAuth;
                t.SelectionStart = selectionStartAuth;     // curser disappear sometimes
                t.SelectionLength = selectionLengthAuth;
            }
            catch (ApplicationException)
            {
                throw;
            }
            catch
            {
                t.Text = acceptableTextAuth;
                t.SelectionStart = selectionStartAuth;     // curser disappear sometimes
                t.SelectionLength = selectionLengthAuth;
            }
            finally
            {
                changingTextAuth = false;
            }
        }

        void EditValidPLT_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // KeyPress fires before the text changes, so this saves the selection the revert in
            // TextChanged restores.
            selectionStartValid = t.SelectionStart;
            selectionLengthValid = t.SelectionLength;
        }

        void EditAuthPLT_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            selectionStartAuth = t.SelectionStart;
            selectionLengthAuth = t.SelectionLength;
        }

        private void dgvValidPLTCodes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editRowValid = e.RowIndex;
            editColumnValid = e.ColumnIndex;
            // A rejected first keystroke reverts to this cell's text.
            acceptableTextValid = Convert.ToString(dgvValidPLTCodes[e.ColumnIndex, e.RowIndex].Value);
            // Clears the red error colour as soon as editing starts.
            dgvValidPLTCodes.Rows[editRowValid].Cells[editColumnValid].Style.BackColor = SystemColors.Window;
        }

        private void dgvAuthPLTCodes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editRowAuth = e.RowIndex;
            editColumnAuth = e.ColumnIndex;
            acceptableTextAuth = Convert.ToString(dgvAuthPLTCodes[e.ColumnIndex, e.RowIndex].Value);
            dgvAuthPLTCodes.Rows[editRowAuth].Cells[editColumnAuth].Style.BackColor = SystemColors.Window;
        }

        private void nudDeregistrationTimeout_ValueChanged(object sender, EventArgs e)
        {
            // The 0..3600 range of the control fits ushort.
            DeregistrationTimeout = Convert.ToUInt16(nudDeregistrationTimeout.Value);
        }

        private void nudAlertDuration_ValueChanged(object sender, EventArgs e)
        {
            AlertDuration = Convert.ToUInt32(nudAlertDuration.Value);
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBox_MCRnoGPRS_CheckedChanged(object sender, EventArgs e)
        {
            // Checked maps to 0 and unchecked to 1, the reverse of the mapping used on load.
            SendOverGPRS = Convert.ToByte(checkBox_MCRnoGPRS.Checked ? 0 : 1);
        }
    }
}
