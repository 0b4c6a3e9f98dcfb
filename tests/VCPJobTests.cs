using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FMConfiguration;
using VCP;
using VCPLibrary;
using Xunit;
using BindingFlags = System.Reflection.BindingFlags;

/// <summary>
/// VCP's unit jobs, each through Form1's own handlers and workers against the unit's stand-in.
/// Message boxes are closed (and kept as "caption: text"), the password prompt and file dialogs
/// answered, whenever the UI thread is idle inside a handler's modal loop. A file dialog is answered
/// once; one that stays open after Save/Open is cancelled and kept as "title: stayed open".
/// </summary>
[Collection("WorkingFolder")]
public class VCPJobTests : IDisposable
{
    /// <summary>
    /// Public and private, instance and static, so Get and Click can reach any member declared by
    /// the type being searched.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>
    /// A random folder under the temp path becomes the working folder; the previous one is kept so
    /// Dispose can return to it before deleting this one.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), previous = Directory.GetCurrentDirectory();
    readonly SynchronizationContext context = SynchronizationContext.Current;
    readonly Form1 form;
    readonly List<string> boxes = new List<string>();
    /// <summary>
    /// Dialogs already answered and still open: Idle keeps firing while they stay up, and this set
    /// keeps a dialog from being answered twice.
    /// </summary>
    readonly HashSet<Form> answered = new HashSet<Form>();
    /// <summary>
    /// Set by each test before the click that prompts: password fills psw_check, and file is typed
    /// into any file dialog.
    /// </summary>
    string password, file;

    public VCPJobTests()
    {
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        // Workers report back to the UI thread, as under Application.Run.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        FileDialogs.OpenIn(dir);
        form = new Form1();
        form.Show();
        // Idle fires whenever the UI loop has no messages waiting, including inside a handler's
        // modal loop, and that is where answer does its work.
        Application.Idle += answer;
    }

    public void Dispose()
    {
        Application.Idle -= answer;
        form.Dispose();
        SynchronizationContext.SetSynchronizationContext(context);
        Directory.SetCurrentDirectory(previous);
        Directory.Delete(dir, true);
    }

    void answer(object sender, EventArgs e)
    {
        // Copied to a list first, because closing a form removes it from OpenForms while the loop
        // is still running.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            if (f.GetType().Name == "MessageBoxForm")
            {
                // The message box is recognised by its type name, and its text is read from the
                // private msgbox_text field.
                boxes.Add(f.Text + ": " + Get(f, "msgbox_text"));
                f.Close();
            }
            else if (f is psw_check prompt)
            {
                prompt.maskedTextBox1.Text = password;
                // Setting DialogResult on a modal form ends its ShowDialog, so the prompt returns
                // OK with the test's password.
                prompt.DialogResult = DialogResult.OK;
            }
            else if (Get(f, "owner") is FileDialog dialog && answered.Add(f))
            {
                // Answered until it closes, also from the modal loop of a message box that the click opens.
                f.FormClosed += (s, a) => answered.Remove(f);
                // The click ends the dialog at once, unless Mono refuses the name (its message box is closed above).
                f.DialogResult = DialogResult.None;
                ((ComboBox)Get(dialog, "fileNameComboBox")).Text = file;
                ((Button)Get(dialog, "openSaveButton")).PerformClick();
                if (f.DialogResult == DialogResult.None)
                {
                    boxes.Add(f.Text + ": stayed open");
                    ((Button)Get(dialog, "cancelButton")).PerformClick();
                }
            }
    }

    /// <summary>
    /// Walks up the base types, because GetField on a derived type does not return a private field
    /// declared on a base class; returns null when no type in the chain declares the field.
    /// </summary>
    static object Get(object o, string field)
    {
        for (var t = o.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(field, All);
            if (f != null)
                return f.GetValue(o);
        }
        return null;
    }

    T Control<T>(string name) => (T)Get(form, name);
    /// <summary>
    /// Handlers get the form as sender and EventArgs.Empty unless given other args; Press wraps
    /// keys in KeyEventArgs for the KeyDown handlers.
    /// </summary>
    void Click(string handler, EventArgs e = null) => typeof(Form1).GetMethod(handler, All).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
    void Press(string handler, Keys keys) => Click(handler, new KeyEventArgs(keys));
    /// <summary>
    /// Looks the key up in the form's private rm ResourceManager, so the expected texts are the
    /// ones the form itself shows.
    /// </summary>
    string Text(string key) => ((System.Resources.ResourceManager)Get(form, "rm")).GetString(key);
    string Status => Control<ToolStripStatusLabel>("tssl_Text").Text;

    /// <summary>Opens the port list, chooses the stand-in's port and clicks Connect.</summary>
    void Connect(UnitStandIn unit)
    {
        var ports = Control<ComboBox>("cbCOMport");
        Click("cbCOMport_DropDown");
        Assert.Contains(unit.PortName, ports.Items.Cast<string>());
        ports.SelectedItem = unit.PortName;
        Click("bConnect_Click");
    }

    /// <summary>A configuration file in the working folder holding the entries.</summary>
    string RecordFile(params (int id, byte[] value)[] entries)
    {
        var ps = new RawParameterCollection();
        foreach (var (id, value) in entries)
            ps[id] = value;
        // A random name in the test folder, so several files in one test do not collide.
        string path = Path.Combine(dir, Path.GetRandomFileName());
        new ConfigAppLayer { dataLink = new FileIO(path) }.SetConfig(ps);
        return path;
    }

    /// <summary>
    /// Round-trips the entries through a FileIO record file, so ConfigFile parses the same bytes a
    /// saved file would hold.
    /// </summary>
    ConfigFile Config(params (int id, byte[] value)[] entries) => new ConfigFile(File.ReadAllBytes(RecordFile(entries)).ToList());

    static ConfigFile Current => Module1.getCurrentConfig();

    [Fact]
    public void Connect_ShowsTheUnitChecksItsSIMAndLocksFields_ThenDisconnects()
    {
        using (var unit = new UnitStandIn("--plock", "1,0,1", "--imei", "351234567890123"))
        {
            // Checked before connecting, so the connect also runs the SIM check.
            Control<CheckBox>("checkBox_SIMstatusCheck").Checked = true;
            Connect(unit);

            Assert.Empty(boxes);
            Assert.Equal("0x50  0x2c", Control<Label>("label13").Text);
            Assert.Equal("00.03.43.00", Control<Label>("label14").Text);
            Assert.Equal("Pro4", Control<ComboBox>("cbDevType").Text);
            Assert.Equal("351234567890123", Control<TextBox>("textBox8").Text);
            Assert.Equal(Text("SIMReady"), Control<Label>("label_SIMStatus").Text);
            Assert.False(Control<progressForm>("progressF").Visible);
            Assert.False(Control<TextBox>("textBox6").Enabled);
            Assert.True(Control<TextBox>("textBox4").Enabled);
            Assert.False(Control<Button>("bAutoAPN").Enabled);
            Assert.Equal(Text("Disconnect"), Control<Button>("bConnect").Text);
            // The complete request sequence of a connect with the SIM check on, in order.
            Assert.Equal(new[] { "ssl_cancel", "?USB_debug:0", "?version", "?imei", "?sim_lks", "?plockinfo" }, unit.State()["command"]);

            // The same button now disconnects, since its text reads Disconnect.
            Click("bConnect_Click");
            Assert.Equal(Text("Connect"), Control<Button>("bConnect").Text);
            Assert.True(Control<TextBox>("textBox6").Enabled);
        }
    }

    /// <summary>A SIM that is not ready is shown so; a click on its status checks it again.</summary>
    [Fact]
    public void SIMCheck_ShowsAMissingSIM_AndAClickOnTheStatusChecksAgain()
    {
        using (var unit = new UnitStandIn("--sim-state", "absent"))
        {
            Control<CheckBox>("checkBox_SIMstatusCheck").Checked = true;
            Connect(unit);
            var status = Control<Label>("label_SIMStatus");
            Assert.Equal(Text("SIMNotInserted"), status.Text);
            // OnClick is protected, so it is invoked by reflection to raise the status label's
            // Click; a second ?sim_lks then shows the status was checked again.
            typeof(Control).GetMethod("OnClick", All).Invoke(status, new object[] { EventArgs.Empty });
            Assert.Equal(2, unit.State()["command"].Count(c => c == "?sim_lks"));
            Assert.Equal(Text("SIMNotInserted"), status.Text);
            Assert.False(Control<progressForm>("progressF").Visible);
        }
    }

    [Fact]
    public void Connect_ReportsAWrongUnitTypeOnce()
    {
        using (var unit = new UnitStandIn("--type", "X"))
        {
            Connect(unit);
            // Exactly one box appears, and the button still reads Connect, so the connect was
            // abandoned.
            Assert.Equal(new[] { Text("Info") + ": " + Text("WrongDeviceType") }, boxes);
            Assert.Equal(Text("Connect"), Control<Button>("bConnect").Text);
        }
    }

    /// <summary>
    /// A unit that does not answer leaves Send/Get CFG off; no current type has a key firmware
    /// version, so with the compatibility check on a connect leaves them as they were, and with it
    /// turned off (Alt+Ctrl+V) a connect turns them on.
    /// </summary>
    [Fact]
    public void Connect_ToASilentUnitFails_AndOnlyWithTheCheckOffDoesAConnectEnableTheCFGButtons()
    {
        using (var unit = new UnitStandIn())
        {
            string pid = File.ReadAllText("/tmp/unit-standin/" + Path.GetFileName(unit.PortName) + "/unit.pid").Trim();
            Process.Start("kill", "-STOP " + pid).WaitForExit();
            Connect(unit);
            Process.Start("kill", "-CONT " + pid).WaitForExit();
            Assert.Single(boxes, b => b.StartsWith(Text("Error") + ": "));
            Assert.False(Control<Button>("bGetCFG").Enabled);
            Thread.Sleep(300);

            Connect(unit);
            Assert.Equal(Text("Disconnect"), Control<Button>("bConnect").Text);
            Assert.False(Control<Button>("bGetCFG").Enabled);
            Click("bConnect_Click");

            // Alt+Ctrl+V on the port box turns the compatibility check off, which its info box
            // confirms.
            Press("cbCOMport_KeyDown", Keys.Alt | Keys.Control | Keys.V);
            Assert.Equal(Text("Info") + ": FW and CFG compatibility check OFF!!!", boxes.Last());
            Connect(unit);
            Assert.True(Control<Button>("bGetCFG").Enabled && Control<Button>("bSendCFG").Enabled);
        }
    }

    [Fact]
    public void GetCFG_AsksForThePasswordAndLoadsTheValues_AWrongPasswordDisconnects()
    {
        using (var unit = new UnitStandIn("--password", "pw", "--config", RecordFile((1200, new byte[] { 1, 2, 3 }), (150, new byte[] { 1 }))))
        {
            Connect(unit);
            // answer reads this when the password prompt appears inside the handler.
            password = "pw";
            Click("bGetCFG_Click");
            // Both seeded ids arrive, listed in ascending order.
            Assert.Equal(new[] { 150, 1200 }, Current.GetParamIds());
            Assert.Equal(new byte[] { 1, 2, 3 }, Current.GetElement(1200));
            Assert.False(Control<progressForm>("progressF").Visible);
            Assert.Equal(Text("ConfigurationReceivedSuccessfully"), Status);
            Assert.Empty(boxes);

            // A wrong password gives one error box and the error status, and leaves the form
            // disconnected.
            password = "wrong";
            Click("bGetCFG_Click");
            Assert.Single(boxes, b => b.StartsWith(Text("Error") + ": "));
            Assert.Equal(Text("ConfigurationReceivingError"), Status);
            Assert.Equal(Text("Connect"), Control<Button>("bConnect").Text);
        }
    }

    [Fact]
    public void SendCFG_TheUnitHoldsTheSentValues()
    {
        using (var unit = new UnitStandIn())
        {
            Connect(unit);
            // The config to send is loaded straight into Module1, not through the form.
            Module1.PROFILE_setConfig(Config((1200, new byte[] { 4, 5 }), (150, new byte[] { 1 })));
            Click("bSendCFG_Click");
            Assert.Equal(Text("ConfigurationSentSuccessfully"), Status);
            Assert.Equal("0405", unit.State()["config.1200"].Single());
            Assert.Equal("01", unit.State()["config.150"].Single());
        }
    }

    [Fact]
    public void SaveOpenAndDiff_WriteTheRecordFilesThatOpenReadsBack()
    {
        // The profiles are reset, three entries are loaded and stored as the reference, so the
        // change to id 900 below is the only edit against it.
        Module1.PROFILE_default();
        Module1.PROFILE_setConfig(Config((900, new byte[] { 1 }), (20000, new byte[] { 2 }), (150, new byte[] { 3 })));
        Module1.PROFILE_storeReferenceFile();
        Current.SetElement(900, new byte[] { 9 });

        file = Path.Combine(dir, "changes.fe4d");
        Click("saveDiffToolStripMenuItem_Click");
        Assert.Empty(boxes);
        // The saved diff holds 900 and 20000 but not the unchanged 150.
        Assert.Equal(new[] { 900, 20000 }, new ConfigFile(File.ReadAllBytes(file).ToList()).GetParamIds());

        file = Path.Combine(dir, "unit.fe4c");
        Click("saveConfigToolStripMenuItem_Click");
        Assert.Equal("Configurator - " + file, form.Text);
        Module1.PROFILE_default();
        // Open answers its dialog with the same file name; the reloaded config keeps the edit, and
        // nothing differs from the reference.
        Click("openConfigToolStripMenuItem_Click");
        Assert.Equal(new[] { 150, 900, 20000 }, Current.GetParamIds());
        Assert.Equal(new byte[] { 9 }, Current.GetElement(900));
        Assert.Empty(Module1.PROFILE_make_differential().GetParamIds());
    }

    [Fact]
    public void BatteryOff_SendsBAT0AndDisconnects()
    {
        using (var unit = new UnitStandIn())
        {
            Connect(unit);
            Click("bBatteryOFF_Click_1");
            Assert.Equal("0", unit.State()["battery"].Single());
            Assert.Equal(Text("Batterydisabled"), Status);
            Assert.Equal(Text("Connect"), Control<Button>("bConnect").Text);
        }
    }

    /// <summary>
    /// The image goes to the unit with progress; after the unit's reboot the version is read back
    /// (unchanged here, so a warning), or with the check off only completion is reported.
    /// </summary>
    [Fact]
    public void SendFW_WritesTheImageAndChecksTheVersionAfterTheReboot()
    {
        using (var unit = new UnitStandIn("--reboot-seconds", "3"))
        {
            var image = Enumerable.Range(0, 1300).Select(i => (byte)i).ToArray();
            file = Path.Combine(dir, "fw.efwp4");
            File.WriteAllBytes(file, image);
            Connect(unit);
            Click("bSendFW_Click");
            // The open dialog was set up for .efwp4 files, and answer picked file from it.
            Assert.Equal(Text("Firmware") + " (*.efwp4)|*.efwp4", Control<OpenFileDialog>("openFileDialog1").Filter);
            Assert.Equal(UnitStandIn.Hex(image), unit.State()["firmware"].Single());
            Assert.Equal(100, ((ProgressBar)Get(Control<progressForm>("progressF"), "progressBar_progress")).Value);
            Assert.Equal(new[] { Text("FirmwareUpdatedSuccessfully") + ": " + Text("Fwpreviousversionisthesameasnow") + " 00.03.43.00" }, boxes);
            Assert.Equal(Text("FirmwareUpdatedSuccessfully"), Status);

            // With the version check off, a second update reports completion without reading the
            // version back.
            Control<CheckBox>("checkBox_checkVersion").Checked = false;
            Connect(unit);
            Click("bSendFW_Click");
            Assert.Equal(Text("FUCompletedTitle") + ": " + Text("FUCompletedNoCheck"), boxes.Last());
            Assert.Equal(2, boxes.Count);
            Assert.Equal("|FU_WRITE*", unit.State()["command"].Last());
            // After two updates the form's device still has a single FWUProgress handler, so
            // handlers are not added again with each update.
            Assert.Single(((Delegate)Get(Get(form, "fmDevice"), "FWUProgress")).GetInvocationList());
        }
    }

    /// <summary>
    /// Alt+Ctrl+Shift+M and +R show their items; the factory reset sends the unit type's default
    /// configuration from the program's folder (the shipped one is put back afterwards).
    /// </summary>
    [Fact]
    public void FactoryReset_SendsTheDefaultConfigurationOfTheUnitsType()
    {
        // The program folder's Pro4 default is overwritten with a file holding 1200 = {7}, and the
        // shipped bytes are written back in finally.
        string defaults = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default_Pro4.fp4c");
        byte[] shipped = File.ReadAllBytes(defaults);
        File.Copy(RecordFile((1200, new byte[] { 7 })), defaults, true);
        using (var unit = new UnitStandIn("--config", RecordFile((1200, new byte[] { 1, 2 }))))
        try
        {
            Connect(unit);
            // These key combinations on the form show the hidden button and the factory reset
            // item.
            Press("Form1_KeyDown", Keys.Alt | Keys.Control | Keys.Shift | Keys.M);
            Press("Form1_KeyDown", Keys.Alt | Keys.Control | Keys.Shift | Keys.R);
            Assert.True(Control<Button>("button_LTRBF").Visible);
            Assert.True(Control<ToolStripMenuItem>("factoryResetToolStripMenuItem").Available);

            Click("factoryResetToolStripMenuItem_Click");
            Assert.Equal("07", unit.State()["config.1200"].Single());
            Assert.Equal(new byte[] { 7 }, Current.GetElement(1200));
            Assert.Equal(Text("ConfigurationSentSuccessfully"), Status);
        }
        finally
        {
            File.WriteAllBytes(defaults, shipped);
        }
    }

    [Fact]
    public void GenerateSMS_HandsTheDiffToDiffToSMS()
    {
        // The IO element group of profile 1, slot 0; a changed member brings the group along.
        var group = new[] { 1200, 1240, 1280, 1320, 1360 };
        // All five group ids start at {1} and are stored as the reference before 1200 changes.
        Module1.PROFILE_setConfig(Config(group.Select(id => (id, new byte[] { 1 })).ToArray()));
        Module1.PROFILE_storeReferenceFile();
        Current.SetElement(1200, new byte[] { 5 });
        Click("genSMS_toolStripMenuItem_Click");

        // The started program, found by its command line: mono DiffToSMS.exe ARGS.
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DiffToSMS.exe"), proc = null;
        // Polls /proc up to 100 times, 50 ms apart, for a process whose second command-line word
        // is the full path of DiffToSMS.exe.
        for (int i = 0; i < 100 && proc == null; i++, Thread.Sleep(50))
            proc = Directory.GetDirectories("/proc").FirstOrDefault(d => CommandLine(d).ElementAtOrDefault(1) == exe);
        Assert.NotNull(proc);
        var args = CommandLine(proc);
        try
        {
            // args[3] follows -f, so it is the diff file's path.
            string diff = args[3];
            Assert.Equal(new[] { "-f", diff, "-l", "CFGList1.cfglst", "-d" }, args.Skip(2).Take(5));
            // The diff holds the whole group, though only 1200 changed.
            Assert.Equal(group, new ConfigFile(File.ReadAllBytes(diff).ToList()).GetParamIds());
            // DiffToSMS deletes the diff once it has loaded it.
            for (int i = 0; i < 150 && File.Exists(diff); i++)
                Thread.Sleep(200);
            Assert.False(File.Exists(diff));
        }
        finally
        {
            // The process directory's name is its pid, and the process is killed whatever the
            // asserts found.
            Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
        }
    }

    static string[] CommandLine(string proc)
    {
        // cmdline is NUL-separated; a directory that is not a process, or a process that has
        // exited, gives an empty array instead of an exception.
        try { return File.ReadAllText(proc + "/cmdline").Split('\0'); }
        catch (Exception) { return new string[0]; }
    }
}
