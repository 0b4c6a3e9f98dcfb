/*
 * Main window that reads a configuration diff file into parameters, loads a parameter list, and
 * fills a grid with SMS texts built from both plus the typed SMS password. A diff arrives through
 * the browse button, a file dropped on the grid, or the command line. A list arrives through the
 * browse button, the command line, or an embedded resource chosen when a diff is browsed or
 * dropped. The fields paramList and parameters hold the shared state, and no messages appear until
 * both are set. Loads rebuild the grid and warn about ids that could not be converted or are
 * restricted, while password edits rebuild it without warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DiffToSMS
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Command-line switches read in MainForm_Load; a null string or false means the switch was
        /// not given.
        /// </summary>
        class Options
        {
            [CommandLine.Option('f', "file", HelpText = "Input (diff) file.", Default = null)]
            public string InputFile { get; set; }

            [CommandLine.Option('l', "list", HelpText = "Parameter list.", Default = null)]
            public string ParamList { get; set; }

            [CommandLine.Option('d', "delete", HelpText = "Delete input file after read.", Default = false)]
            public bool Delete { get; set; }
        }

        /// <summary>
        /// Matches extensions such as "fi4d" or "fe4c", capturing the character after the leading
        /// f; for "fi4d" the group is "i".
        /// </summary>
        private Regex fmCfgExt = new Regex("^f(.)4[cd]$");
        /// <summary>
        /// Stays null until a list parses; makeSMS does nothing while it is null.
        /// </summary>
        ParamList paramList;
        /// <summary>
        /// Parameters of the current diff, assigned only after their messages were built; null
        /// before any diff loads.
        /// </summary>
        List<Parameter> parameters;

        public MainForm()
        {
            InitializeComponent();
            Icon = AppStyle.Icon;
            Text = Application.ProductName + " v" + Application.ProductVersion;
        }
        private void browsePrmList_Click(object sender, EventArgs e)
        {
            if (openParameterList.ShowDialog(this) == DialogResult.OK)
            {
                var fileName = openParameterList.FileName;
                // The setting is saved inside whenSuccess, which runs only after the ParamList
                // constructor succeeds, so a list that fails to parse is not remembered.
                loadParamList(openParameterList.FileName, () =>
                {
                    Properties.Settings.Default.ParamList = fileName;
                    Properties.Settings.Default.Save();
                });
            }
        }
        private string fileNameExt(string name)
        {
            // Text after the last dot, or the whole name when it has no dot; for "a.b.fi4d" this
            // is "fi4d".
            return name.Split('.').Last();
        }
        /// <summary>
        /// Returns the same embedded resource name whatever diff name is passed.
        /// </summary>
        private string getParamListName(string diffName)
        {
            return "CFGList1.cfglst";
        }
        /// <summary>
        /// With loadList set, the list is loaded once the file is parsed, so the messages built
        /// from this file use that list; the previous file's parameters are dropped first, so the
        /// list load does not warn about them.
        /// </summary>
        private void loadDiff(string name, bool loadList = false)
        {
            // Any failure here ends in an error box, and because parameters and diff.Text are
            // assigned last, the previous diff stays current.
            try
            {
                List<Parameter> prms = null;
                using (var s = File.OpenRead(name))
                {
                    try
                    {
                        // Inside ReadFile a FileNotFoundException keeps its own message; every
                        // other exception becomes the generic unsupported-format error.
                        prms = FMConfiguration.ReadFile(s);
                    }
                    catch (FileNotFoundException)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new ApplicationException("Unsupported file format.");
                    }
                }
                if (loadList)
                    loadParamList(getParamListName(name), () => parameters = null);

                // Messages are built from prms before parameters is assigned; if this throws, the
                // new file is not kept.
                makeSMSWarn(prms);

                parameters = prms;
                diff.Text = name;
            }
            catch (Exception e)
            {
                showError(e.Message);
            }
        }
        private void showError(string message)
        {
            messageBoxHelper.msgBoxShow(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void showWarning(string message)
        {
            messageBoxHelper.msgBoxShow(this, message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// A full path, as the browse dialog gives, is opened from disk; any other name is looked up
        /// as an embedded resource under the DiffToSMS namespace.
        /// </summary>
        private void loadParamList(string filename, Action whenSuccess)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "DiffToSMS." + filename;

            string[] lines;
            // A rooted path that does not exist is also tried as a resource name.
            using (Stream stream = Path.IsPathRooted(filename) && File.Exists(filename) ? File.OpenRead(filename)
                : assembly.GetManifestResourceStream(resourceName))
            {
                // GetManifestResourceStream gives null when no resource has that name, which ends
                // the load before paramList changes.
                if (stream == null)
                {
                    showError("Could not load the parameter list.");
                    return;
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    // Splitting on both CR and LF with empty entries removed turns CRLF endings
                    // and blank lines into no entries.
                    lines = reader.ReadToEnd()
                    .Split(new[] { '\r', '\n' },
                        StringSplitOptions.RemoveEmptyEntries);
                }
            }

            try
            {
                // paramList is replaced only when the constructor succeeds; whenSuccess, the text
                // box and the rebuild follow in that order.
                paramList = new ParamList(lines);
                whenSuccess();
                prmList.Text = filename;
                // This inner catch shows an SMS build error with its own message instead of the
                // generic list error below.
                try
                {
                    makeSMSWarn(parameters);
                }
                catch (Exception e)
                {
                    showError(e.Message);
                }
            }
            catch
            {
                showError("Could not load the parameter list.");
            }
        }
        private void browseDiff_Click(object sender, EventArgs e)
        {
            if (openDiff.ShowDialog(this) == DialogResult.OK)
            {
                loadDiff(openDiff.FileName, true);
            }
        }
        private void makeSMS(List<Parameter> prms, List<int> unsupportedIds, List<int> restrictedIds)
        {
            if (paramList != null && prms != null)
            {
                // The password is read at build time, so edits later reach the grid only through
                // smsPass_TextChanged.
                SMSConfig sms = new SMSConfig(paramList, smsPass.Text);

                int sms_no = 1;
                smsTab.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                smsTab.Rows.Clear();
                // Rows.Clear raises no RowsAdded, so the count label is reset here and then
                // advanced by smsTab_RowsAdded for each row.
                label_SMSCount.Text = "0";

                // MakeSMS receives the two id lists; row headers are numbered from 1 in the order
                // the texts are produced.
                foreach (var s in sms.MakeSMS(prms, unsupportedIds, restrictedIds))
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell.Style = smsTab.RowHeadersDefaultCellStyle;
                    row.HeaderCell.Value = sms_no.ToString();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = s;
                    row.Cells.Add(cell);
                    smsTab.Rows.Add(row);
                    sms_no++;
                }
                // Header width sizing stays fixed while rows are added and is switched to fit all
                // headers once they are in.
                smsTab.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            }
        }
        /// <summary>
        /// Rebuilds from the stored parameters and drops the id lists, so no warning box appears.
        /// </summary>
        private void makeSMSSilent()
        {
            List<int> unsupportedIds = new List<int>();
            List<int> restrictedIds = new List<int>();
            makeSMS(parameters, unsupportedIds, restrictedIds);
        }
        private void makeSMSWarn(List<Parameter> prms)
        {
            List<int> unsupportedIds = new List<int>();
            List<int> restrictedIds = new List<int>();
            List<string> messages = new List<string>();

            // When makeSMS returns early because the list or parameters are missing, both id lists
            // stay empty and no warning is shown.
            makeSMS(prms, unsupportedIds, restrictedIds);

            if (unsupportedIds.Any())
            {
                messages.Add("Some configuration parameters could not be converted.\n"
                           + "Parameter ids: " + string.Join(", ", unsupportedIds.Select(id => id.ToString())));
            }
            if (restrictedIds.Any())
            {
                // The restricted warning is fixed text and does not list the ids collected.
                messages.Add("The following parameters can not be set by SMS:\n"
                           + "1. Timetable;\n"
                           + "2. Configuration password;\n"
                           + "3. SMS password;\n"
                           + "4. Wireless PIN and password;\n"
                           + "5. Enable/disable SMS configuration;\n"
                           + "6. Geozone points;\n"
                           + "7. LCV type.");
            }

            // Both warnings, when present, share one box separated by a blank line.
            if (messages.Any())
                showWarning(string.Join("\n\n", messages));
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            Icon = AppStyle.Icon;

            Options options = new Options();
            var cmdl = Environment.GetCommandLineArgs();

            // Skip(1) drops the executable path; the options are used only when parsing succeeds.
            if (CommandLine.Parser.Default.ParseArguments(() => options, cmdl.Skip(1)).Tag == CommandLine.ParserResultType.Parsed)
            {
                // The list is loaded before the diff, and loadDiff is called without loadList, so
                // a list given on the command line is not replaced by the embedded one.
                if (options.ParamList != null)
                    loadParamList(options.ParamList, () => { });

                if (options.InputFile != null)
                    loadDiff(options.InputFile);

                // Deletion is tried even when loading failed, and any error from it is ignored.
                if (options.Delete)
                {
                    try
                    {
                        File.Delete(options.InputFile);
                    }
                    catch { }
                }
            }
        }
        private void smsPass_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text below raises this handler again, which then finds no bad characters
            // and rebuilds; the caret moves back one place, so "ab!" with caret 3 becomes "ab"
            // with caret 2.
            int caret = smsPass.SelectionStart;
            if (Regex.IsMatch(smsPass.Text, "[^0-9a-zA-Z_@#/%-]"))
            {
                smsPass.Text = Regex.Replace(smsPass.Text, "[^0-9a-zA-Z_@#/%-]", "");
                smsPass.SelectionStart = caret - 1;
            }
            else makeSMSSilent();
        }

        private void smsBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops set an effect; other data keeps the effect at None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void smsBox_DragDrop(object sender, DragEventArgs e)
        {
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is loaded.
            loadDiff(files[0], true);
        }

        private void smsTab_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Shows the total row count, not just the rows added by this event.
            label_SMSCount.Text = smsTab.Rows.Count.ToString();
        }

        private ContextMenu rowMenu;
        private void smsTab_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The previous menu is disposed here, as its Copy click may still be pending when Show returns.
                rowMenu?.Dispose();
                var cm = rowMenu = new ContextMenu();
                var copyButton = new MenuItem("Copy");
                cm.MenuItems.Add(copyButton);

                // HitTest gives a row index of -1 outside the rows, and then no menu is shown.
                var row = smsTab.HitTest(e.X, e.Y).RowIndex;
                if (row >= 0)
                {
                    smsTab[0, row].Selected = true;

                    // The handler reads the cell when Copy is clicked, using the row index
                    // captured here.
                    copyButton.Click += (s, arg) =>
                    {
                        try
                        {
                            // Clipboard errors are ignored.
                            Clipboard.SetText((string)smsTab[0, row].Value);
                        }
                        catch { }
                    };

                    cm.Show(smsTab, new Point(e.X, e.Y));
                }
            }

        }
    }
}
