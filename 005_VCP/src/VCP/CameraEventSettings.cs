/*
 * Shows a checked list of IO elements for one port. The constructor flattens the parameter sets of
 * each requested IO group into paramSetLocal. On load each set becomes a row and is marked valid
 * only if a used slot of the configuration profile holds its id. Checking an invalid row shows a
 * warning but leaves the row checked. On closing, the checked rows are packed into io_bitmask by
 * row index, and Save only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCPLibrary;
using Microsoft.Win32;

namespace VCP
{
    public partial class CameraEventSettings : Form
    {
        /// <summary>
        /// Bit i stands for list row i; it is rebuilt from the checked rows when the form closes.
        /// </summary>
        ulong io_bitmask = 0;
        int portNumberLocal;
        /// <summary>
        /// Parameter sets in row order; list row i and entry i describe the same IO, which the
        /// click and load handlers rely on.
        /// </summary>
        List<CameraEvents.IOparamSet> paramSetLocal = new List<CameraEvents.IOparamSet>();
        private Button bSave;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private CustomCheckedListBox checkedListBox1;
        private System.ComponentModel.IContainer components = null; 

        public CameraEventSettings(List<CameraEvents.eIOlist> listToAddArray, int portNo)
        {
            CameraEvents c = null;

            try
            {
                portNumberLocal = portNo;
                c = new CameraEvents();

                // The order of the groups and of each group's sets fixes the row order.
                foreach (CameraEvents.eIOlist listObject in listToAddArray)
                {
                    foreach (CameraEvents.IOparamSet param in CameraEvents.getIOlist(listObject))
                    {
                        paramSetLocal.Add(param);
                    }
                }

                // Rows are not added here; the load handler adds them once the form loads.
                InitializeComponent();
            }
            catch
            {
                // Releases the half-built form before the exception travels on.
                this.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.bSave = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.checkedListBox1 = new VCPLibrary.CustomCheckedListBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bSave
			// 
			this.bSave.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutPanel1.SetColumnSpan(this.bSave, 4);
			this.bSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bSave.Location = new System.Drawing.Point(88, 379);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(107, 23);
			this.bSave.TabIndex = 2;
			this.bSave.Text = "Save";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click_1);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.bSave, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.checkedListBox1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 401);
			this.tableLayoutPanel1.TabIndex = 8;
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.checkedListBox1.CheckOnClick = true;
			this.tableLayoutPanel1.SetColumnSpan(this.checkedListBox1, 4);
			this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Location = new System.Drawing.Point(3, 3);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(278, 370);
			this.checkedListBox1.TabIndex = 1;
			this.checkedListBox1.Click += new System.EventHandler(this.checkedListBox1_Click);
			// 
			// CameraEventSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(284, 401);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CameraEventSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CameraEventSettings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraEventSettings_FormClosing);
			this.Load += new System.EventHandler(this.CameraEventSettings_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        private void checkedListBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) || e.KeyChar == Convert.ToChar(Keys.Escape))
                this.Close();
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkedListBox1_Click(object sender, EventArgs e)
        {
            //the " == false" explicitly tells to proceed only in case if the item is being checked
            if (checkedListBox1.SelectedIndex >= 0 && checkedListBox1.GetItemChecked(checkedListBox1.SelectedIndex) == false)
            {
                // The shared indices let the clicked row's set be read directly.
                CameraEvents.IOparamSet param = paramSetLocal[checkedListBox1.SelectedIndex];

                if (!param.valid)//in case if IO element is being enabled but wasn't properly configured in IO list, a warning is shown
                {
                    messageBoxHelperCPP.msgBoxShow(this, "Please enable and properly configure this IO element in IO list in order to be able to trigger a snapshot.", "Warining!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void bSave_Click_1(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which stores the checked rows in io_bitmask.
            this.Close();
        }

        /// <summary>
        /// One row per IO, checked from io_bitmask; an IO is valid when a used I/O slot of the
        /// profile holds it (invalid rows are drawn red).
        /// </summary>
        private unsafe void CameraEventSettings_Load(object sender, EventArgs e)
        {
            IOItem* io = Module1.profile_for_config->io;
            for (int i = 0; i < paramSetLocal.Count; i++)
            {
                CameraEvents.IOparamSet param = paramSetLocal[i];
                // valid starts false and turns true if any slot has bit 0 of its mask set and
                // holds this IO's id; for example, slot 2 with mask 1 and a matching id.
                param.valid = false;
                for (int slot = 0; slot < Module1.IOSlotCount(); slot++)
                    param.valid |= (io[slot].mask & 1) != 0 && io[slot].id == param.ioId;
                // Stored back so that the list handed to SetParamList carries the valid flags.
                paramSetLocal[i] = param;
                // Row text is the IO name, or the numeric id when GetName returns null; the row
                // starts checked when bit i of io_bitmask is set.
                checkedListBox1.Items.Add(IO_id.GetName(param.ioId) ?? param.ioId.ToString(), (io_bitmask & (1UL << i)) != 0);
            }
            checkedListBox1.SetParamList(paramSetLocal);
        }

        /// <summary>
        /// Bit i of io_bitmask is set for each checked row i.
        /// </summary>
        private void CameraEventSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared first so that unchecked rows drop their bits; for example, checked rows 0
            // and 3 give 9.
            io_bitmask = 0;
            foreach (int i in checkedListBox1.CheckedIndices)
                io_bitmask |= 1UL << i;
        }
    }
}
