/*
 * Loads a comma-separated resource embedded in the assembly into a make → model → year tree,
 * keeping only rows whose group and protocol the LCV library recognizes. A dialog then shows that
 * tree as three chained drop-down lists. The form builds an LCVFile in its constructor and fills
 * the make list on load. Each selection handler refills the next list from the tree and selects
 * its first entry. The year handler then shows the group, the protocol and a test-status warning.
 * Select sets the public label1 to "1" before hiding the form, while Close only hides it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace VCP
{
    /// <summary>
    /// Read-only record of one stored row: group name, protocol name and the test-status code from
    /// the sixth field.
    /// </summary>
    class LCVProtocolId
    {
        public readonly string Group;
        public readonly string Protocol;
        public readonly string TestStatus;

        public LCVProtocolId(string group, string protocol, string testStatus)
        {
            Group = group;
            Protocol = protocol;
            TestStatus = testStatus;
        }
    }

    class LCVFile
    {
        /// <summary>
        /// Keyed by trimmed make, then model, then year strings. A make or model entry is created
        /// only when a row is stored under it, so every make has at least one model and every model
        /// at least one year.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, LCVProtocolId>>> vehicleTree;

        /// <summary>
        /// An unknown make yields a new empty dictionary that is not stored, so callers get empty
        /// key arrays instead of an exception.
        /// </summary>
        private Dictionary<string, Dictionary<string, LCVProtocolId>> GetModelTree(Object make)
        {
            Dictionary<string, Dictionary<string, LCVProtocolId>> result;
            Dictionary<string, Dictionary<string, LCVProtocolId>> modelTree = null;

            if (vehicleTree.TryGetValue(make.ToString(), out modelTree)) {
                result = modelTree;
            } else {
                result = new Dictionary<string, Dictionary<string, LCVProtocolId>>();
            }

            return result;
        }

        /// <summary>
        /// Same fallback one level down: an unknown make or model gives an empty, unstored year
        /// dictionary.
        /// </summary>
        private Dictionary<string, LCVProtocolId> GetYearTree(Object make, Object model)
        {
            Dictionary<string, LCVProtocolId> result;
            Dictionary<string, Dictionary<string, LCVProtocolId>> modelTree = null;
            Dictionary<string, LCVProtocolId> yearTree = null;
            
            modelTree = GetModelTree(make);
            if (modelTree.TryGetValue(model.ToString(), out yearTree)) {
                result = yearTree;
            } else {
                result = new Dictionary<string, LCVProtocolId>();
            }

            return result;
        }

        /// <summary>
        /// A return of 0 from GetGroupByName counts as not found. Any other value means the library
        /// knows this group/protocol pair.
        /// </summary>
        private bool ProtocolExists(VCPLibrary.LCV lcv, String group, String protocol)
        {
            bool result;

            if (lcv.GetGroupByName(group, protocol) == 0) {
                result = false;
            } else {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Each line becomes make, model, year, group, protocol and status. For example "M1, X,
        /// 2005, G, P, U" stores yearTree["2005"] = (G, P, U) under "M1" → "X".
        /// </summary>
        public LCVFile(VCPLibrary.LCV lcv)
        {
            vehicleTree = new Dictionary<string, Dictionary<string, Dictionary<string, LCVProtocolId>>>();

            Assembly asm = Assembly.GetExecutingAssembly();
            
            StreamReader reader = null;
            
            string line;
            string[] words;
            string group;
            string protocol;
            string make;
            string model;
            string year;
            string testStatus;
            Dictionary<string, Dictionary<string, LCVProtocolId>> modelTree = null;
            Dictionary<string, LCVProtocolId> yearTree;
            LCVProtocolId vcpproto;

            try {
                // If reading fails, or a line has too few fields (under five, or under six for a
                // known protocol), loading stops and the error is shown. Rows already read are kept.
                reader = new StreamReader(asm.GetManifestResourceStream("LCV_select.txt"));
                line = reader.ReadLine();
                while (line != null)
                {
                    // With a limit of six, text after the fifth comma stays whole. For example
                    // "a,b,c,d,e,f,g" gives words[5] = "f,g".
                    words = line.Split(new string[] { "," }, 6, StringSplitOptions.None); // Protocol description contains comma
                    group = words[3].Trim();
                    protocol = words[4].Trim();
                    // Rows with an unknown pair are skipped entirely, so a make, model or year
                    // only appears if at least one of its rows passed this check.
                    if (ProtocolExists(lcv, group, protocol))
                    {
                        make = words[0].Trim();
                        model = words[1].Trim();
                        year = words[2].Trim();
                        testStatus = words[5].Trim();

                        if (!vehicleTree.TryGetValue(make, out modelTree))
                        {
                            modelTree = new Dictionary<string, Dictionary<string, LCVProtocolId>>();
                            vehicleTree[make] = modelTree;
                        }

                        if (!modelTree.TryGetValue(model, out yearTree))
                        {
                            yearTree = new Dictionary<string, LCVProtocolId>();
                            modelTree[model] = yearTree;
                        }

                        vcpproto = new LCVProtocolId(group, protocol, testStatus);
                        // A later row with the same make, model and year replaces the earlier one.
                        yearTree[year] = vcpproto;
                    }
                    line = reader.ReadLine();
                }

            } catch (Exception ex) {
                // The exception is not rethrown, so the dialog still opens with whatever tree was
                // built.
                MessageBox.Show(ex.Message, "LCV_select.txt", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                // reader stays null when the StreamReader constructor itself throws, for example
                // when the resource stream is null.
                if (reader != null) {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Copies the keys into a new array in dictionary order. The make combo box is Sorted, so
        /// display order comes from the control.
        /// </summary>
        public Object[] Manufacturers
        {
            get
            {
                string[] keys = null;

                keys = new string[vehicleTree.Count];
                vehicleTree.Keys.CopyTo(keys, 0);

                return keys;
            }
        }

        public Object[] GetModels(Object make)
        {
            string[] keys = null;

            Dictionary<string, Dictionary<string, LCVProtocolId>> modelTree = null;

            modelTree = GetModelTree(make);
            keys = new string[modelTree.Count];
            modelTree.Keys.CopyTo(keys, 0);

            return keys;
        }

        public Object[] GetYears(Object make, Object model)
        {
            string[] keys = null;
            Dictionary<string, LCVProtocolId> yearTree = null;

            yearTree = GetYearTree(make, model);
            keys = new string[yearTree.Count];
            yearTree.Keys.CopyTo(keys, 0);

            return keys;
        }

        /// <summary>
        /// Returns null when the year is not under that make and model, because TryGetValue sets
        /// protoid to null on a miss.
        /// </summary>
        public LCVProtocolId GetProtocolId(Object make, Object model, Object year)
        {
            Dictionary<string, LCVProtocolId> yearTree = null;
            LCVProtocolId protoid;
            LCVProtocolId result = null;

            yearTree = GetYearTree(make, model);
            yearTree.TryGetValue(year.ToString(), out protoid);
            result = protoid;

            return result;
        }
    }

    public class LCV_select : Form
    {
        private System.Windows.Forms.ComboBox comboBox_make;
        private System.Windows.Forms.ComboBox comboBox_model;
        private System.Windows.Forms.ComboBox comboBox_year;
        private System.Windows.Forms.Button button_select;
        private System.Windows.Forms.Button button_close;
        public System.Windows.Forms.MaskedTextBox maskedTextBox_group;
        public System.Windows.Forms.MaskedTextBox maskedTextBox_protocol;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_warning;
        private System.ComponentModel.Container components;

        private LCVFile file; 

        /// <summary>
        /// The UI culture is set before InitializeComponent so that ComponentResourceManager
        /// applies resources for that language. If anything in the try block throws, finally
        /// disposes the half-built form and the exception still reaches the caller.
        /// </summary>
        public LCV_select(string language, VCPLibrary.LCV lcv)
        {
            bool constructed = false;
            try {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
                file = new LCVFile(lcv);
                InitializeComponent();
                constructed = true;
            } finally {
                if (!constructed) {
                    Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LCV_select));
            this.comboBox_make = new System.Windows.Forms.ComboBox();
            this.comboBox_model = new System.Windows.Forms.ComboBox();
            this.comboBox_year = new System.Windows.Forms.ComboBox();
            this.button_select = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.maskedTextBox_group = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox_protocol = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_warning = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_make
            // 
            this.comboBox_make.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_make.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_make, "comboBox_make");
            this.comboBox_make.Name = "comboBox_make";
            this.comboBox_make.Sorted = true;
            this.comboBox_make.SelectedIndexChanged += new System.EventHandler(this.comboBox_make_SelectedIndexChanged);
            // 
            // comboBox_model
            // 
            this.comboBox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_model.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_model, "comboBox_model");
            this.comboBox_model.Name = "comboBox_model";
            this.comboBox_model.Sorted = true;
            this.comboBox_model.SelectedIndexChanged += new System.EventHandler(this.comboBox_model_SelectedIndexChanged);
            // 
            // comboBox_year
            // 
            this.comboBox_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_year.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_year, "comboBox_year");
            this.comboBox_year.Name = "comboBox_year";
            this.comboBox_year.Sorted = true;
            this.comboBox_year.SelectedIndexChanged += new System.EventHandler(this.comboBox_year_SelectedIndexChanged);
            // 
            // button_select
            // 
            resources.ApplyResources(this.button_select, "button_select");
            this.button_select.Name = "button_select";
            this.button_select.UseVisualStyleBackColor = true;
            this.button_select.Click += new System.EventHandler(this.button_select_Click);
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // maskedTextBox_group
            // 
            resources.ApplyResources(this.maskedTextBox_group, "maskedTextBox_group");
            this.maskedTextBox_group.Name = "maskedTextBox_group";
            this.maskedTextBox_group.ReadOnly = true;
            // 
            // maskedTextBox_protocol
            // 
            resources.ApplyResources(this.maskedTextBox_protocol, "maskedTextBox_protocol");
            this.maskedTextBox_protocol.Name = "maskedTextBox_protocol";
            this.maskedTextBox_protocol.ReadOnly = true;
            this.maskedTextBox_protocol.TextChanged += new System.EventHandler(this.maskedTextBox_protocol_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_make);
            this.groupBox1.Controls.Add(this.comboBox_model);
            this.groupBox1.Controls.Add(this.comboBox_year);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_warning);
            this.groupBox2.Controls.Add(this.maskedTextBox_group);
            this.groupBox2.Controls.Add(this.maskedTextBox_protocol);
            this.groupBox2.Controls.Add(this.button_select);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label_warning
            // 
            resources.ApplyResources(this.label_warning, "label_warning");
            this.label_warning.Name = "label_warning";
            // 
            // LCV_select
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LCV_select";
            this.Load += new System.EventHandler(this.LCV_select_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Supplies the form icon and the sorted make list.
        /// </summary>
        private void LCV_select_Load(object sender, EventArgs e)
        {
            this.Icon = AppStyle.getIcon();
            comboBox_make.Items.AddRange(file.Manufacturers);
            // Setting the index starts a cascade. The make handler fills models, the model handler
            // fills years, and the year handler fills the group and protocol. The lists are
            // sorted, so index 0 is the first entry in sort order. An empty list selects nothing.
            if (comboBox_make.Items.Count > 0)
                comboBox_make.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Shows the warning label exactly when the protocol text ends with an asterisk.
        /// </summary>
        private void maskedTextBox2_TextChanged(object sender, EventArgs e)
        {
            label_warning.Visible = maskedTextBox_protocol.Text.EndsWith("*");
        }

        /// <summary>
        /// label1 is public and carries "1" only after Select, which tells this path apart from
        /// Close.
        /// </summary>
        private void button_select_Click(object sender, EventArgs e)
        {
            label1.Text = "1";
            this.Hide();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Hides without touching label1, so its text stays as the resources set it.
            this.Hide();
        }

        private void maskedTextBox_protocol_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 always exists here, because any make in the list has at least one model. Setting
        /// it raises the model handler.
        /// </summary>
        private void comboBox_make_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_model.Items.Clear();
            comboBox_model.Items.AddRange(file.GetModels(comboBox_make.Text));

            comboBox_model.SelectedIndex = 0;

        }

        private void comboBox_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_year.Items.Clear();
            // Uses both current texts, so it depends on the make box still holding the selection
            // that filled this list.
            comboBox_year.Items.AddRange(file.GetYears(comboBox_make.Text, comboBox_model.Text));

            // Every stored model has at least one year, so index 0 exists, and setting it raises
            // the year handler.
            comboBox_year.SelectedIndex = 0;
 
        }

        /// <summary>
        /// The three box texts are exact tree keys, since all lists are filled from the tree's own
        /// keys.
        /// </summary>
        private void comboBox_year_SelectedIndexChanged(object sender, EventArgs e)
        {
            LCVProtocolId modelData = null;

            modelData = file.GetProtocolId(comboBox_make.Text, comboBox_model.Text, comboBox_year.Text);
         
            maskedTextBox_group.Text = modelData.Group;
            maskedTextBox_protocol.Text = modelData.Protocol;

            // "U" and "T" show two different warning texts, and "R" hides the label. Any other
            // code leaves the label's text and visibility as the previous selection left them.
            if (modelData.TestStatus.Equals("U"))
            {
                label_warning.Text = "Warning: This vehicle support is not tested and may not work as expected";
                label_warning.Visible = true;
            }
            else if (modelData.TestStatus.Equals("R"))
            {
                label_warning.Visible = false;
            }

            else if (modelData.TestStatus.Equals("T"))
            {
                label_warning.Text = "Warning: This vehicle support is not tested by Dordabex and may not work as expected";
                label_warning.Visible = true;
            }

        }
    }
}
