/*
 * A fixed-size dialog that takes typed text and shows a working folder kept between runs. The
 * folder is stored on the first line of user.settings in the process's current directory.
 * Construction reads that file, or creates it with the current directory when reading fails, and
 * the folder button rewrites it. A yellow folder label marks a fallback rather than a saved
 * choice. The dialog ends with DialogResult.OK once the text is long enough.
 */
namespace VCP
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class tester_name : Form
    {
        private Button button1;
        private Button button2;
        private Container components;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label label1;
        private Label label2;
        private string loadedPathFromResourceFile;
        private TextBox textBox1;

        public tester_name(string language)
        {
            bool constructed = false;
            try
            {
                // The UI culture is set before InitializeComponent so that
                // ComponentResourceManager loads that language's control texts and layout. A
                // culture name that CultureInfo rejects throws here.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                this.InitializeComponent();
                this.GetDefaultOrSavedDirectory();
                constructed = true;
            }
            finally
            {
                // If any step throws, the half-built form is disposed before the exception leaves
                // the constructor.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StreamWriter writer = null;
            string selectedPath = null;
            DialogResult result = this.folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                selectedPath = this.folderBrowserDialog1.SelectedPath;
                // This StreamWriter overwrites user.settings, so only the latest chosen folder is
                // kept.
                writer = new StreamWriter(Directory.GetCurrentDirectory() + @"\user.settings");
                writer.WriteLine(selectedPath);
                writer.Close();
                this.loadedPathFromResourceFile = selectedPath;
                this.label2.Text = this.loadedPathFromResourceFile;
                // Clearing the colour removes the yellow fallback marking set by
                // GetDefaultOrSavedDirectory.
                this.label2.BackColor = Color.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes sure the base form is disposed even if disposing components
                // throws.
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// A missing or unreadable file lands in the catch, which writes the current directory as a
        /// new setting. A saved folder that no longer exists falls back to the current directory
        /// without rewriting the file. So does an empty file, whose ReadLine gives null and fails
        /// Directory.Exists. Both fallbacks turn label2 yellow.
        /// </summary>
        private void GetDefaultOrSavedDirectory()
        {
            string currentDirectory = null;
            StreamWriter writer = null;
            StreamReader reader = null;
            currentDirectory = Directory.GetCurrentDirectory();
            try
            {
                reader = new StreamReader(currentDirectory + @"\user.settings");
                this.loadedPathFromResourceFile = reader.ReadLine();
                reader.Close();
                if (!Directory.Exists(this.loadedPathFromResourceFile))
                {
                    this.loadedPathFromResourceFile = currentDirectory;
                    this.label2.BackColor = Color.Yellow;
                }
            }
            catch (Exception)
            {
                writer = new StreamWriter(currentDirectory + @"\user.settings");
                writer.WriteLine(currentDirectory);
                writer.Close();
                this.loadedPathFromResourceFile = currentDirectory;
                this.label2.BackColor = Color.Yellow;
            }
            this.label2.Text = this.loadedPathFromResourceFile;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(tester_name));
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label2 = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.SuspendLayout();
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new EventHandler(this.label1_Click);
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "tester_name";
            this.Load += new EventHandler(this.tester_name_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void tester_name_Load(object sender, EventArgs e)
        {
            this.Icon = AppStyle.getIcon();
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Example: "Bob" has length 3 and enables button1, while "Bo" disables it.
            if (this.textBox1.Text.Length > 2)
            {
                this.button1.Enabled = true;
            }
            else
            {
                this.button1.Enabled = false;
            }
        }

        /// <summary>
        /// Confirms the name (button1 is enabled from three characters on).
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as the confirm button only while button1 is enabled, so text that is too
            // short cannot close the dialog from the keyboard.
            if (e.KeyCode == Keys.Enter && this.button1.Enabled)
            {
                this.button1_Click(sender, e);
            }
        }
    }
}
