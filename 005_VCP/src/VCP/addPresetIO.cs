/*
 * Dialog that collects the IO parameter sets of one or more preset groups, lets the user tick
 * which to keep, and writes the ticked ones into the shared configuration profile's IO slots. The
 * constructor merges the groups into paramSetLocal, keeping the first entry for each ioId and
 * taking at most countOfPortCDFS entries from FM_CDFS. The two driver-id groups instead take their
 * ids from IO_id.getLCVOnlyIOList. On Load it finds the writable slots, lists the named IOs
 * pre-checked, and closes if nothing is listed or there are too few slots. Enter or Save writes
 * the slots; Escape closes without writing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using VCPLibrary;
using FMConfiguration;
using System.Runtime.CompilerServices;

namespace VCP
{
    public partial class addPresetIO : Form
    {
        /// <summary>
        /// Holds distinct ioIds in the order collected. Its named entries line up with the list box
        /// rows, and saveAndClose relies on that order.
        /// </summary>
        private List<autoIOfill.autoIOparamSet> paramSetLocal;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Label lFreeSlotsLabel;
        private System.Windows.Forms.Label lFreeSlotsCount;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Label lRequiredSlotsLabel;
        private System.Windows.Forms.Label lRequiredSlotsCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Boxed slot indexes that may be written: unused slots plus slots already holding a
        /// collected id. It is filled in addPresetIO_Load.
        /// </summary>
        private ArrayList freeSlots;

        public addPresetIO(List<autoIOfill.eIOlist> listToAddArray, int countOfPortCDFS)
        {
            paramSetLocal = new List<autoIOfill.autoIOparamSet>();
            freeSlots = new ArrayList();
            autoIOfill preset = new autoIOfill();
            // Counts accepted FM_CDFS entries and is shared across the whole group list.
            int counter = 0;
            foreach (autoIOfill.eIOlist listToAdd in listToAddArray)
            {
                // For these groups each id comes from the LCV-only list and is paired with the
                // group's parameters for that id.
                if (listToAdd == autoIOfill.eIOlist.RYDLYS_DRIVERID || listToAdd == autoIOfill.eIOlist.RYDLYS_DRIVERRFID)
                {
                    ISet<int> ioList = IO_id.getLCVOnlyIOList();
                    autoIOfill.autoIOparamSet lcv_vin = new autoIOfill.autoIOparamSet();
                    if (ioList != null)
                    {
                        foreach (int id_to_fill in ioList)
                        {
                            bool vin_io_present = false;
                            List<autoIOfill.autoIOparamSet> preset_io_vin = autoIOfill.getIOlist(listToAdd);
                            foreach (autoIOfill.autoIOparamSet to_check in preset_io_vin)
                            {
                                if (id_to_fill == to_check.ioId)
                                {
                                    lcv_vin = to_check;
                                    vin_io_present = true;
                                    break;
                                }
                            }
                            // If the group has no entry for this id, the group's last entry is
                            // used with its ioId set to this id. This step needs the group list to
                            // be non-empty.
                            if (vin_io_present == false)
                            {
                                lcv_vin = preset_io_vin[preset_io_vin.Count - 1];
                                lcv_vin.ioId = id_to_fill;
                            }

                            // The entry is added only if its id is not collected yet, so the first
                            // group that brings an id decides its parameters.
                            int distinct = 0;
                            for (int a = 0; a < paramSetLocal.Count; a = a + 1)
                            {
                                autoIOfill.autoIOparamSet set = paramSetLocal[a];
                                if (set.ioId == lcv_vin.ioId)
                                {
                                    distinct = distinct + 1;
                                }
                            }
                            if (distinct == 0)
                            {
                                paramSetLocal.Add(lcv_vin);
                            }
                        }
                    }
                    else
                    {
                        // A null LCV list shows this error, skips the group and still lets the
                        // form open.
                        messageBoxHelperCPP.msgBoxShow(this, "Smart LCV IO selection file error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    foreach (autoIOfill.autoIOparamSet item in autoIOfill.getIOlist(listToAdd))
                    {
                        bool can = false;
                        // FM_CDFS keeps only its first countOfPortCDFS entries; a count of 0 keeps
                        // none.
                        if (listToAdd == autoIOfill.eIOlist.FM_CDFS)
                        {
                            if (counter < countOfPortCDFS)
                            {
                                can = true;
                                counter = counter + 1;
                            }
                            else can = false;
                        }
                        else
                        {
                            can = true;
                        }
                        if (can == true)
                        {
                            int distinct = 0;
                            for (int a = 0; a < paramSetLocal.Count; a = a + 1)
                            {
                                autoIOfill.autoIOparamSet set = paramSetLocal[a];
                                if (set.ioId == item.ioId)
                                {
                                    distinct = distinct + 1;
                                }
                            }
                            if (distinct == 0)
                            {
                                paramSetLocal.Add(item);
                            }
                        }
                    }
                }
            }
            // Controls exist only from here on, and the list box is filled later in
            // addPresetIO_Load.
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(addPresetIO));
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.bSave = new System.Windows.Forms.Button();
            this.lFreeSlotsLabel = new System.Windows.Forms.Label();
            this.lFreeSlotsCount = new System.Windows.Forms.Label();
            this.lRequiredSlotsLabel = new System.Windows.Forms.Label();
            this.lRequiredSlotsCount = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBox1.CheckOnClick = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkedListBox1, 4);
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkedListBox1_KeyPress);
            this.checkedListBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.checkedListBox1_KeyUp);
            this.checkedListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBox1_MouseUp);
            // 
            // bSave
            // 
            resources.ApplyResources(this.bSave, "bSave");
            this.tableLayoutPanel1.SetColumnSpan(this.bSave, 4);
            this.bSave.Name = "bSave";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // lFreeSlotsLabel
            // 
            resources.ApplyResources(this.lFreeSlotsLabel, "lFreeSlotsLabel");
            this.lFreeSlotsLabel.Name = "lFreeSlotsLabel";
            // 
            // lFreeSlotsCount
            // 
            resources.ApplyResources(this.lFreeSlotsCount, "lFreeSlotsCount");
            this.lFreeSlotsCount.Name = "lFreeSlotsCount";
            // 
            // lRequiredSlotsLabel
            // 
            resources.ApplyResources(this.lRequiredSlotsLabel, "lRequiredSlotsLabel");
            this.lRequiredSlotsLabel.Name = "lRequiredSlotsLabel";
            // 
            // lRequiredSlotsCount
            // 
            resources.ApplyResources(this.lRequiredSlotsCount, "lRequiredSlotsCount");
            this.lRequiredSlotsCount.Name = "lRequiredSlotsCount";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.bSave, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lRequiredSlotsCount, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkedListBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lFreeSlotsCount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lRequiredSlotsLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lFreeSlotsLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // addPresetIO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addPresetIO";
            this.Load += new System.EventHandler(this.addPresetIO_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void addPresetIO_Load(object sender, EventArgs e)
        {
            Icon = AppStyleS.AppIcon;
            string sp = null;
            freeSlots = getFreeIOslots();

            // Only ids that IO_id names are shown, all checked. Unnamed ids stay in paramSetLocal
            // but are never written.
            foreach (autoIOfill.autoIOparamSet setik in paramSetLocal)
            {
                sp = IO_id.GetName(setik.ioId);
                if (sp != null)
                {
                    checkedListBox1.Items.Add(IO_id.GetName(setik.ioId), true);
                }
            }
            // For example, 5 listed IOs and 3 free slots shows "Needed additional 2 empty slot(s)"
            // and closes the form.
            int req_free_slots_count = checkedListBox1.Items.Count;// how many free slots are needed
            if (freeSlots.Count >= req_free_slots_count)
            {
                if (checkedListBox1.Items.Count == 0)
                {
                    Close();
                }
            }
            else
            {
                messageBoxHelperCPP.msgBoxShow(this, "Not enough free slots! Needed additional " + (req_free_slots_count - freeSlots.Count) + " empty slot(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
            // Fills both counters, and runs even after Close was requested above.
            freeSlotsUpdate();

        }

        unsafe private ArrayList getFreeIOslots()
        {
            ArrayList arrF = null;
            arrF = new ArrayList();
            // Eco4, FmBaseFM1 and FmFriends scan 40 slots; any other hardware scans
            // Module1.IOSlots.
            int target_product_io_count = (HardwareVersion.Current.IsAnyOf(new HW[]
			{
				HW.Eco4,
				HW.FmBaseFM1,
				HW.FmFriends
			}) ? 40 : Module1.IOSlots);
            for (int a = 0; a < target_product_io_count; a = a + 1)
            {
                // A clear bit 0 means the slot is unused.
                if ((Module1.profile_for_config->io[a].mask & 1) != 1)
                {
                    arrF.Add(a);
                }
                else
                {
                    // A used slot counts as writable when it already holds a collected id. Because
                    // the constructor keeps ids distinct, such a slot is added at most once.
                    foreach (autoIOfill.autoIOparamSet iopar in paramSetLocal)
                    {
                        if (Module1.profile_for_config->io[a].id == iopar.ioId)
                        {
                            arrF.Add(a);
                        }
                    }
                }
            }
            return arrF;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            saveAndClose();
        }
        private void freeSlotsUpdate()
        {
            int sf_count_total = (HardwareVersion.Current.IsAnyOf(new HW[]
			{
				HW.Eco4,
				HW.FmBaseFM1,
				HW.FmFriends
			}) ? 40 : Module1.IOSlots);
            // For example, 10 free slots with 4 checked on 40-slot hardware shows "6/40"; with 5
            // listed the required label shows "4/5".
            int countf_left = freeSlots.Count - checkedListBox1.CheckedItems.Count;
            lFreeSlotsCount.Text = countf_left.ToString() + "/" + sf_count_total;
            int allItemsCount = checkedListBox1.Items.Count;
            int checkedItemsCount = checkedListBox1.CheckedItems.Count;
            lRequiredSlotsCount.Text = (checkedItemsCount).ToString() + "/" + allItemsCount.ToString();
        }
        /// <summary>
        /// Counts are read when the mouse or key is released, after CheckOnClick has toggled the
        /// item.
        /// </summary>
        private void checkedListBox1_MouseUp(object sender, MouseEventArgs e)
        {
            freeSlotsUpdate();
        }

        private void checkedListBox1_KeyUp(object sender, KeyEventArgs e)
        {
            freeSlotsUpdate();
        }

        private void checkedListBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter writes the ticked IOs and closes; Escape closes without writing anything.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                saveAndClose();
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Close();
            }
        }


        /// <summary>
        /// Puts each checked IO into a slot of freeSlots through IOFiller (used, on change, normal
        /// priority, no averaging), then closes. An id already in a slot keeps that slot; the
        /// others take unused slots first.
        /// </summary>
        private unsafe void saveAndClose()
        {
            IOItem* io = Module1.profile_for_config->io;
            IOFiller filler = new IOFiller(Module1.profile_for_config, 0);
            // A working copy, so each slot taken can be removed without changing freeSlots.
            ArrayList slots = (ArrayList)freeSlots.Clone();
            // List-row cursor. Because of the short-circuit below, item++ runs only for named ids.
            int item = 0;
            foreach (autoIOfill.autoIOparamSet set in paramSetLocal)
            {
                // Only named IOs are listed (see addPresetIO_Load), in paramSetLocal's order.
                if (IO_id.GetName(set.ioId) == null || !checkedListBox1.GetItemChecked(item++))
                    continue;
                // A slot holding this id scores 2, an unused slot 1 and a slot holding another
                // collected id 0. Ties keep the first slot found. For example, slots {3 unused, 7
                // holding this id} picks 7.
                int slot = -1, best = -1;
                foreach (int s in slots)
                {
                    int score = (io[s].mask & 1) == 0 ? 1 : io[s].id == set.ioId ? 2 : 0;
                    if (score > best)
                    {
                        slot = s;
                        best = score;
                    }
                }
                // ArrayList.Remove matches the boxed value, so this slot cannot be picked for a
                // later id.
                slots.Remove(slot);
                // The slot overload moves the filler's cursor each time, so the start index of 0
                // given to the constructor is never used.
                filler.AddIO(slot, (ushort)set.ioId, autoIOfill.eTrigger.Change, false, 0);
            }
            Close();
        }
    }
}
