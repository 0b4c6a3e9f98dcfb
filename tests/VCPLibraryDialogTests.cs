using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Communication;
using VCPLibrary;
using Xunit;

/// <summary>
/// Tests that show windows run alone: Mono's font code (fontconfig under libgdiplus) crashes when
/// two threads use it at once.
/// </summary>
[CollectionDefinition("Windows", DisableParallelization = true)]
public class WindowsCollection { }

/// <summary>
/// The VCPLibrary dialogs, each created as its caller creates it, driven through its controls;
/// the serial ones against the unit's stand-in.
/// </summary>
[Collection("Windows")]
public class VCPLibraryDialogTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so FileDialogs.OpenIn receives the temp folder
    /// before each one.
    /// </summary>
    public VCPLibraryDialogTests() { FileDialogs.OpenIn(Path.GetTempPath()); }

    /// <summary>
    /// The caller's string table: every key reads as itself.
    /// </summary>
    class Keys : ResourceManager
    {
        public override string GetString(string name) { return name; }
    }

    /// <summary>
    /// Answers, in order, the modal dialogs that the code under test opens on this thread: each
    /// answer names the dialog's class and what to do with it. Captions records what was answered.
    /// </summary>
    sealed class Answers : IDisposable
    {
        /// <summary>
        /// A WinForms timer raises Tick through the message loop of the thread that created it, so
        /// it also fires while a modal dialog opened by this thread is pumping; it retries every 50
        /// ms.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Answers are used strictly in order: a tick only looks for a visible form whose class
        /// name equals the head entry's, so a dialog of another class is left alone until the
        /// earlier entries are used up.
        /// </summary>
        readonly Queue<(string type, Action<Form> answer)> pending;
        /// <summary>
        /// Remembers forms already answered, so a dialog still open on the next tick is not handed
        /// the next entry of the same class, as with the two PinPukRequest prompts in the wrong-PIN
        /// test.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Text of every answered form, in answer order; tests count it to learn how many of the
        /// queued dialogs actually appeared, since leftover entries are dropped silently.
        /// </summary>
        public readonly List<string> Captions = new List<string>();

        public Answers(params (string type, Action<Form> answer)[] answers)
        {
            pending = new Queue<(string, Action<Form>)>(answers);
            timer.Tick += (s, e) =>
            {
                // The Count check sits inside the predicate so Peek is never called on an empty
                // queue; once every answer is used, each tick finds nothing.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => pending.Count > 0 && f.Visible
                    && f.GetType().Name == pending.Peek().type && !answered.Contains(f));
                if (form == null)
                    return;
                // The form is marked and its entry dequeued before the answer runs, so if pressing
                // its button opens another modal dialog, ticks inside that nested loop already see
                // the next entry at the head.
                answered.Add(form);
                Captions.Add(form.Text);
                pending.Dequeue().answer(form);
            };
            // Starts at construction, before the click that will block in ShowDialog.
            timer.Start();
        }

        /// <summary>
        /// Disposing stops the ticks; answers that were never used are discarded without failing
        /// the test.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>
    /// Makes background work post its completion to this thread's message queue, as it does to
    /// the program's UI thread. Mono's WindowsFormsSynchronizationContext posts to the first
    /// thread that made one, and xunit's own context queues behind the busy test threads.
    /// </summary>
    sealed class ThisThread : SynchronizationContext
    {
        /// <summary>
        /// A hidden control whose handle belongs to the thread that constructs this context;
        /// BeginInvoke on it queues work to that thread's message queue.
        /// </summary>
        readonly Control control = new Control();

        public ThisThread()
        {
            // BeginInvoke needs a window handle, so the handle is created here rather than on
            // first display.
            control.CreateControl();
            // Becomes the current thread's context at construction, which is why the tests only
            // write new ThisThread(); they must do so on the test thread before starting any
            // background work.
            SetSynchronizationContext(this);
        }

        /// <summary>
        /// A posted callback runs only when this thread pumps messages, inside Until's DoEvents or
        /// a modal dialog's loop. Send is not overridden, so the base class runs it directly on the
        /// calling thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, new[] { state }); }
    }

    /// <summary>
    /// All controls under c, depth first with each parent before its children, not including c
    /// itself.
    /// </summary>
    static IEnumerable<Control> Descendants(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));
    }

    static Action<Form> Press(string text)
    {
        // Clicks the first button anywhere in the form whose text equals text exactly; First
        // throws when there is none.
        return f => Descendants(f).OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    /// <summary>
    /// Answers Mono's open or save dialog with a full path.
    /// </summary>
    static Action<Form> PickFile(string path)
    {
        return f =>
        {
            // The first drop-down-style combo box is taken as the file name box; it receives the
            // whole path, and the form's accept button confirms it.
            Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        };
    }

    static Action<Form> CsvFormat(string format)
    {
        // Checks the radio button labelled with the format, such as "Decimal" or "Hexadecimal",
        // then presses OK.
        return f => { Descendants(f).OfType<RadioButton>().First(r => r.Text == format).Checked = true; Press("OK")(f); };
    }

    static T Get<T>(object o, string field)
    {
        // Reads an instance field by name from the object's runtime type; GetField returns null
        // when no such field is declared there, and the call then fails with a
        // NullReferenceException.
        return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void Click(object form, string button)
    {
        // Clicks a button held in a private field, raising its Click handler as a real click
        // would.
        Get<Button>(form, button).PerformClick();
    }

    static void Until(Func<bool> done)
    {
        // Pumps messages every 10 ms until done holds, and fails with "timed out" after 30
        // seconds. Because done is tested first, a condition that already holds returns without
        // pumping at all.
        for (var stop = DateTime.Now.AddSeconds(30); !done(); Thread.Sleep(10))
        {
            Assert.True(DateTime.Now < stop, "timed out");
            // Pumping lets callbacks posted through ThisThread run, and with them the code that
            // makes done true.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Native slots as a configuration profile holds them, filled with the given bytes.
    /// </summary>
    static List<IntPtr> Slots(int size, params byte[][] contents)
    {
        // Each slot is size bytes of unmanaged memory holding the given bytes, cut or zero-padded
        // to size: with size 8, {0x12, 0x34} becomes 12 34 00 00 00 00 00 00, and an empty array
        // gives eight zeros.
        return contents.Select(bytes =>
        {
            var p = Marshal.AllocHGlobal(size);
            // Appending size zeros before Take guarantees exactly size bytes, whatever the input
            // length.
            Marshal.Copy(bytes.Concat(new byte[size]).Take(size).ToArray(), 0, p, size);
            return p;
        }).ToList();
    }

    static byte[] Read(IntPtr slot, int size)
    {
        var bytes = new byte[size];
        Marshal.Copy(slot, bytes, 0, size);
        return bytes;
    }

    static void Edit(DataGridView grid, int row, int column, string text)
    {
        // Making the cell current and editing it through its editing control lets the grid's own
        // parse and validation handlers decide what EndEdit commits.
        grid.CurrentCell = grid[column, row];
        grid.BeginEdit(true);
        // EditingControl exists only while an edit is in progress, which BeginEdit starts.
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    [Fact]
    public void SSLSettings_ShowsStatusUploadsCancelsAndRemoves()
    {
        string cert = Path.GetTempFileName(), key = Path.GetTempFileName();
        // The certificate is 1200 bytes counting 0 to 255 over and over; the key is 200000 zero
        // bytes, and its upload is the one this test cancels.
        File.WriteAllBytes(cert, Enumerable.Range(0, 1200).Select(i => (byte)i).ToArray());
        File.WriteAllBytes(key, new byte[200000]);
        using (var unit = new UnitStandIn())
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        using (var ssl = new SSLSettings(false, false) { Communication = line })
        {
            // Installed before the dialog runs, so completions from the serial work are posted to
            // this thread.
            new ThisThread();
            ssl.Show();
            Assert.Equal("Empty", Get<Label>(ssl, "label_StatusC0").Text);

            using (new Answers(("DialogForm", PickFile(cert))))
                Click(ssl, "button_LoadSrv1");
            Assert.Equal(UnitStandIn.Hex(File.ReadAllBytes(cert)), unit.State()["ssl.S1"].Single());
            Assert.Equal("Uploaded", Get<Label>(ssl, "label_StatusC0").Text);

            // Three answers are queued but only two captions are expected: the file dialog and the
            // ActionDialog, whose Cancel stops the key upload. The test expects no message box
            // after that.
            using (var answers = new Answers(("DialogForm", PickFile(key)), ("ActionDialog", Press("Cancel")), ("MessageBoxForm", Press("OK"))))
            {
                Click(ssl, "button_LoadKey");
                Assert.Equal(2, answers.Captions.Count);
            }
            // Cancelling sends ssl_cancel, leaves the key slot empty on the unit and turns the key
            // status to "Unknown".
            Assert.Contains("ssl_cancel", unit.State()["command"]);
            Assert.Equal("", unit.State()["ssl.PK"].Single());
            Assert.Equal("Unknown", Get<Label>(ssl, "label_StatusPK").Text);

            // Remove clears the certificate slot, and its status goes back to "Empty".
            Click(ssl, "button_Remove");
            Assert.Equal("", unit.State()["ssl.S1"].Single());
            Assert.Equal("Empty", Get<Label>(ssl, "label_StatusC0").Text);
        }
        File.Delete(cert);
        File.Delete(key);
    }

    [Fact]
    public void AuthorizedIds_EditsTheSlotsAndExchangesThemAsCsv()
    {
        // Three 8-byte slots, all zero.
        var slots = Slots(8, new byte[0], new byte[0], new byte[0]);
        string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        using (var ids = new AuthorizedIds(8))
        {
            slots.ForEach(p => ids.AddItem(p));
            ids.Show();
            // The typed text is read as hex: "12AB" stores 0x12AB, read back here as one 64-bit
            // value.
            Edit(Get<DataGridView>(ids, "grid"), 0, 0, "12AB");
            Assert.Equal(0x12AB, Marshal.ReadInt64(slots[0]));

            // Exported as decimal, 0x12AB is 1*4096 + 2*256 + 10*16 + 11 = 4779, and each empty
            // slot becomes an empty line.
            using (new Answers(("AuthorizedIdsCSVtype", CsvFormat("Decimal")), ("DialogForm", PickFile(csv))))
                Click(ids, "IDs_export_csv");
            Assert.Equal(new[] { "4779", "", "" }, File.ReadAllLines(csv));

            // Imported as hex, "A*" loads 0xA0 into slot 0 with mask ~1u and "FF" loads 0xFF into
            // slot 1. The test expects the repeated "A*" to leave slot 2 at zero.
            File.WriteAllLines(csv, new[] { "A*", "FF", "A*" });
            using (var answers = new Answers(("AuthorizedIdsCSVtype", CsvFormat("Hexadecimal")), ("DialogForm", PickFile(csv)), ("MessageBoxForm", Press("OK"))))
                Click(ids, "IDs_import_csv");
            Assert.Equal(0xA0, Marshal.ReadInt64(slots[0]));
            Assert.Equal(~1u, ids.GetMask(0));
            Assert.Equal(0xFF, Marshal.ReadInt64(slots[1]));
            Assert.Equal(0, Marshal.ReadInt64(slots[2]));
        }
        File.Delete(csv);
    }

    [Fact]
    public void BluetoothAccessories_AddsAnAccessoryAndRewritesEverySlot()
    {
        // 9-byte slots: slot 0 holds 12 34 with 2 in its last byte, slot 1 holds 56 with 5, and
        // slot 2 is all zero.
        var slots = Slots(9, new byte[] { 0x12, 0x34, 0, 0, 0, 0, 0, 0, 2 }, new byte[] { 0x56, 0, 0, 0, 0, 0, 0, 0, 5 }, new byte[9]);
        using (var bt = new BluetoothAccessories(new Keys(), 9, slots))
        {
            bt.Show();
            // Only one of the two filled slots is listed when the dialog opens.
            Assert.Single(Get<ListView>(bt, "listView_Accessories").Items);
            // The device ID text "99" ends up as the byte 0x99, so it is taken as hex.
            Get<TextBox>(bt, "textBox_DeviceID").Text = "99";
            Get<ComboBox>(bt, "comboBox_Accessories").SelectedItem = "BTTemperatureHumiditySensor 0";
            Click(bt, "button_Add");
            // After Close, slot 0 is unchanged, slot 1 is replaced by the new accessory with 0 in
            // its last byte, and the empty slot 2 gets 255 there.
            bt.Close();
        }
        Assert.Equal(new byte[] { 0x12, 0x34, 0, 0, 0, 0, 0, 0, 2 }, Read(slots[0], 9));
        Assert.Equal(new byte[] { 0x99, 0, 0, 0, 0, 0, 0, 0, 0 }, Read(slots[1], 9));
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 255 }, Read(slots[2], 9));
    }

    [Fact]
    public void CanPanel_OffersTheInterfacesEachPortMayCarry()
    {
        // A Tco4HCV panel with two channel names; its CAN port configs are reached through the
        // panel's private fields.
        var panel = new CanPanel { DeviceType = HW.Tco4HCV, CANChannelNames = new[] { "ch1", "ch2" } };
        using (var form = new Form())
        {
            form.Controls.Add(panel);
            form.Show();
            var can1 = Get<CanConfig>(panel, "canConfig1");
            Get<CheckBox>(can1, "cbEnable").Checked = true;
            // With CAN1 enabled as LCV, CAN2 may only offer TACHO, and the LCV major number reads
            // 1.
            Get<ComboBox>(can1, "cbxType").SelectedItem = "LCV";
            Assert.Equal(CanInterface.LCV, panel.Can1Interface);
            Assert.Equal(new[] { CanInterface.TACHO }, Get<CanConfig>(panel, "canConfig2").AvailableInterfaces.ToArray());
            Assert.Equal(1, panel.Can1LCVMajor);

            // Choosing minor group "A2" gives minor 2, after which CAN2 may also offer LCV and
            // CAN1 shows its channel choice.
            Get<ComboBox>(panel, "cbxLCVMinor").SelectedItem = "A2";
            Assert.Equal(2, panel.Can1LCVMinor);
            Assert.Contains(CanInterface.LCV, Get<CanConfig>(panel, "canConfig2").AvailableInterfaces);
            Assert.True(Get<ComboBox>(can1, "cbxChannel").Visible);

            // A CanConfig used on its own keeps its channel combo hidden with two channels, and
            // still after TACHO is chosen and a third channel appears.
            var port = new CanConfig { AvailableInterfaces = new List<CanInterface> { CanInterface.LCV, CanInterface.TACHO } };
            form.Controls.Add(port);
            port.ChannelsAvailable = new[] { "ch1", "ch2" };
            Assert.False(Get<ComboBox>(port, "cbxChannel").Visible);
            Get<CheckBox>(port, "cbEnable").Checked = true;
            Get<ComboBox>(port, "cbxType").SelectedItem = "TACHO";
            port.ChannelsAvailable = new[] { "ch1", "ch2", "ch3" };
            Assert.False(Get<ComboBox>(port, "cbxChannel").Visible);
        }
    }

    [Fact]
    public void ThailandMCR_Setup_EditsThePLTCodes()
    {
        // Codes are held reversed in the slots: the bytes '4' '3' '2' '1' show as "1234".
        var valid = Slots(8, new byte[] { (byte)'4', (byte)'3', (byte)'2', (byte)'1' }, new byte[0]);
        using (var mcr = new ThailandMCR_Setup())
        {
            valid.ForEach(mcr.AddItemToValid);
            Slots(8, new byte[] { (byte)'7' }).ForEach(mcr.AddItemToAuth);
            mcr.Show();
            var grid = Get<DataGridView>(mcr, "dgvValidPLTCodes");
            Assert.Equal("1234", grid[0, 0].Value);
            // A rejected first keystroke gives back the cell's own text.
            Edit(grid, 0, 0, "x");
            Assert.Equal("1234", grid[0, 0].Value);
            var auth = Get<DataGridView>(mcr, "dgvAuthPLTCodes");
            // The authorization grid keeps its "7" the same way.
            Edit(auth, 0, 0, "x");
            Assert.Equal("7", auth[0, 0].Value);
            // Row 1 accepts "56" and then rejects "5x"; after Close the slot holds "56" reversed,
            // '6' '5', zero-padded to 8 bytes.
            Edit(grid, 1, 0, "56");
            Edit(grid, 1, 0, "5x");
            mcr.Close();
        }
        Assert.Equal(new byte[] { (byte)'6', (byte)'5', 0, 0, 0, 0, 0, 0 }, Read(valid[1], 8));
    }

    [Fact]
    public void CustomSleep_WritesTheChosenModesBack()
    {
        HardwareVersion.Current.DeviceType = HW.Unknown; // other tests leave their unit type behind
        using (var sleep = new CustomSleep(new Keys()) { CanSleepGNSS = true })
        {
            // Config words 0, 1 and 6 are preset to 2, 7 and 2. After PortA is set to "Enabled"
            // and the form closes, the first nine words are expected as 2 0 0 1 1 1 0 0 1.
            sleep.CFGword[0] = 2;
            sleep.CFGword[1] = 7;
            sleep.CFGword[6] = 2;
            sleep.Show();
            // With GNSS sleep allowed and the unit type Unknown, the modem combo offers three
            // choices.
            Assert.Equal(3, Get<ComboBox>(sleep, "cbModem").Items.Count);
            Get<ComboBox>(sleep, "cbPortA").SelectedItem = "Enabled";
            sleep.Close();
            Assert.Equal(new byte[] { 2, 0, 0, 1, 1, 1, 0, 0, 1 }, sleep.CFGword.Take(9));
        }
    }

    [Fact]
    public void LEDdisplayConfig_FallsBackToAutomaticForAnUnconfiguredSource()
    {
        // Speed source 2 with OBD configured is reset to 0 when the form closes, while source 3 is
        // kept.
        using (var led = new LEDdisplayConfig(new Keys()) { speedSource = 2, obdConfigured = true })
        {
            led.Show();
            led.Close();
            Assert.Equal(0, led.speedSource);
        }
        using (var led = new LEDdisplayConfig(new Keys()) { speedSource = 3, obdConfigured = true })
        {
            led.Show();
            led.Close();
            Assert.Equal(3, led.speedSource);
        }
    }

    [Fact]
    public void SmallDialogs_HandBackWhatWasChosen()
    {
        // Clicking Choice2 sets Result to 2.
        using (var choice = new ChoiceDialog(300) { Message = "?", Choice1 = "Yes", Choice2 = "No" })
        {
            choice.Show();
            Click(choice, "button_Choice2");
            Assert.Equal(2, choice.Result);
        }
        // Enabling virtual ignition and raising its upper value to 14000 sets customize and
        // upperMV on close, while lowerMV stays at 12800.
        using (var power = new PowerVoltageCustomize { upperMV = 13200, lowerMV = 12800 })
        {
            power.Show();
            Get<CheckBox>(power, "checkBox_VirtIgn_1").Checked = true;
            Get<NumericUpDown>(power, "numericUpDown_VirtIgnUpper_1").Value = 14000;
            power.Close();
            Assert.True(power.customize);
            Assert.Equal(14000, power.upperMV);
            Assert.Equal(12800, power.lowerMV);
        }
        // Starting from cfgByte 0x15, the AIN threshold box is visible; choosing DIN3 as the door
        // lock channel gives 0x0D on close.
        using (var lockUnlock = new fLCVLockUnlock { cfgByte = 0x15, AINthresholdValue = 5000 })
        {
            lockUnlock.Show();
            Assert.True(Get<NumericUpDown>(lockUnlock, "nudAINthreshold").Visible);
            Get<ComboBox>(lockUnlock, "cbxDoorLockStateValidationChannel").SelectedItem = "DIN3";
            lockUnlock.Close();
            Assert.Equal(0x0D, lockUnlock.cfgByte);
        }
        // Used without showing it: with a speed limit of 300, an activation speed of 300 reads
        // back as 250.
        var dout = new DoutActivation();
        dout.SetOutputChannels(new[] { "DOUT1", "DOUT2" });
        dout.SpeedLimit = 300;
        dout.ActivationSpeed = 300;
        Assert.Equal(250u, dout.ActivationSpeed);
    }

    [Fact]
    public void ProgressForm_StaysOpenUntilItMayBeClosed()
    {
        using (var progress = new progressForm())
        {
            progress.Show();
            // With 200 packets, a value of 50 puts the bar at 25.
            progress.setPacketCount = 200;
            progress.setPercents = 50;
            Assert.Equal(25, Get<ProgressBar>(progress, "progressBar_progress").Value);
            // Close is refused until setCanBeClosed is true; after that the form hides.
            progress.Close();
            Assert.True(progress.Visible);
            progress.setCanBeClosed = true;
            progress.Close();
            Assert.False(progress.Visible);
        }
    }

    [Fact]
    public void fSetVirtualOdometer_SendsTheValueToTheUnit()
    {
        using (var unit = new UnitStandIn())
        using (var odometer = new fSetVirtualOdometer(unit.PortName))
        using (var answers = new Answers(("MessageBoxForm", Press("OK"))))
        {
            odometer.Show();
            // 4000000000 is above Int32.MaxValue, yet the unit receives it unchanged as text; the
            // one message box that follows has the caption "Info".
            Get<NumericUpDown>(odometer, "nudOdoValue").Value = 4000000000;
            Click(odometer, "bSET");
            Assert.Equal("4000000000", unit.State()["odometer"].Single());
            Assert.Equal(new[] { "Info" }, answers.Captions);
        }
    }

    /// <summary>
    /// Runs the SIM check as VCP does at connect, from a folder holding the given simrent.ini (none
    /// if null), answering the dialogs it opens.
    /// </summary>
    static SIMCard.Status CheckSIM(UnitStandIn unit, string simrent, Action<SIMCard, Form> after, params (string, Action<Form>)[] answers)
    {
        // The check reads simrent.ini and writes pinlog.csv in the current folder, which is
        // process-wide, so it runs in a fresh temp folder. The finally block restores the previous
        // folder and deletes this one even when an assert fails.
        string folder = Environment.CurrentDirectory, work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(work);
        Environment.CurrentDirectory = work;
        try
        {
            if (simrent != null)
                File.WriteAllText("simrent.ini", simrent);
            using (var line = PortFactory.ConnectToPort(unit.PortName))
            using (var gui = new Form())
            using (new Answers(answers))
            {
                // Background completions from SIMCard are posted to this thread, where Until runs
                // them.
                new ThisThread();
                gui.Show();
                var sim = new SIMCard(line, new Keys(), "350000000000001", gui);
                var onWindowThread = new List<string>();
                // Collects feedback raised on the window's own thread, the only place where
                // InvokeRequired is false.
                sim.UserFeedback += (s, e) => { if (!gui.InvokeRequired) onWindowThread.Add(e.Message); };
                bool completed = false;
                sim.Completed += (s, e) => completed = true;
                // The service pass and the lock step each end with Completed. The flag is reset
                // between them, and the lock step is waited on only when LockToFMAsync returns
                // true.
                sim.ServiceAsync();
                Until(() => completed);
                completed = false;
                if (sim.LockToFMAsync(gui))
                    Until(() => completed);
                // after runs while the temp folder is still current and the port still open, so it
                // can read pinlog.csv.
                after(sim, gui);
                Assert.Empty(onWindowThread); // no SIM command holds up the window
                return sim.SIMStatus;
            }
        }
        finally
        {
            Environment.CurrentDirectory = folder;
            Directory.Delete(work, true);
        }
    }

    static Action<Form> EnterPIN(string pin)
    {
        // Fills in the PIN on the prompt and presses OK.
        return f => { ((PinPukRequest)f).PIN = pin; Press("OK")(f); };
    }

    [Fact]
    public void SIMCard_ReadySIM_GetsTheNewPINAndIsLockedToTheUnit()
    {
        // A ready SIM with ICCID 8901, and a simrent.ini asking for a PIN change from 1234 to 4321
        // and a lock.
        using (var unit = new UnitStandIn("--sim-state", "ready", "--iccid", "8901"))
        {
            var status = CheckSIM(unit, "OldPIN=1234\r\nNewPIN=4321\r\nLock=1\r\n", (sim, gui) =>
            {
                Assert.True(sim.Locked);
                // pinlog.csv gets one line of ICCID, IMEI and new PIN, separated by semicolons.
                Assert.Equal("8901;350000000000001;4321", File.ReadAllLines("pinlog.csv").Single());
            });
            Assert.Equal(SIMCard.Status.Ready, status);
            Assert.Equal("4321", unit.State()["sim.pin"].Single());
            Assert.Equal("1", unit.State()["sim.lock"].Single());
            // The lock also sets configuration parameter 150 to 01 on the unit.
            Assert.Equal("01", unit.State()["config.150"].Single());
        }
    }

    [Fact]
    public void SIMCard_AsksForThePINAndEntersIt()
    {
        using (var unit = new UnitStandIn("--sim-state", "pin"))
        {
            // There is no simrent.ini. The PIN prompt is answered with 1234, which reaches the
            // unit as ?sim_ep:1234 and leaves it ready.
            Assert.Equal(SIMCard.Status.Ready, CheckSIM(unit, null, (sim, gui) => { }, ("PinPukRequest", EnterPIN("1234"))));
            Assert.Equal("ready", unit.State()["sim.state"].Single());
            Assert.Contains("?sim_ep:1234", unit.State()["command"]);
        }
    }

    [Fact]
    public void SIMCard_WrongPIN_AsksAgainWithOneAttemptLess()
    {
        using (var unit = new UnitStandIn("--sim-state", "pin"))
        {
            string secondPrompt = null;
            // The first prompt gets 0000. The second prompt's control texts are joined with '|' to
            // find the attempt count, and the prompt is then cancelled, which leaves the status at
            // PinRequest.
            var status = CheckSIM(unit, null, (sim, gui) => { }, ("PinPukRequest", EnterPIN("0000")),
                ("PinPukRequest", f => { secondPrompt = string.Join("|", Descendants(f).Select(c => c.Text)); Press("Cancel")(f); }));
            Assert.Equal(SIMCard.Status.PinRequest, status);
            Assert.Contains("Attempts left: 2", secondPrompt);
            Assert.Equal("2", unit.State()["sim.pin_left"].Single());
        }
    }
}
