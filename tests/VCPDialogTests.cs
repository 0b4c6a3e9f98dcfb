/*
 * Opens Form1's dialogs by invoking its private handlers through reflection, and drives each
 * dialog from inside its modal loop with WhenShown, which must be armed before the click that
 * shows it. Private controls and fields are reached by name through Field, and profile bytes are
 * checked through Module1's profile pointers, so a renamed field or a moved offset makes the tests
 * fail at run time. Tests that need a port use UnitStandIn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Communication;
using VCP;
using VCPLibrary;
using Xunit;

/// <summary>
/// The dialogs Form1 opens and no part held, each opened as Form1 opens it. Form1 and Module1
/// are shared state, so these run in the "WorkingFolder" collection with the start test.
/// </summary>
[Collection("WorkingFolder")]
public class VCPDialogTests
{
    /// <summary>
    /// Every descendant control, depth first: each child is followed by its own descendants.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    /// <summary>
    /// Runs act on the first T the modal loop shows, then closes it.
    /// </summary>
    static void WhenShown<T>(Action<T> act) where T : Form
    {
        // A Forms timer ticks on the UI thread, so it keeps running inside the modal loop of the
        // dialog the caller is about to show.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            // The timer is disposed before act runs, so act is called only once; Close in finally
            // ends the modal loop even when act throws.
            timer.Dispose();
            try { act(form); }
            finally { form.Close(); }
        };
        timer.Start();
    }

    static FieldInfo Field(string name)
    {
        return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
    }

    /// <summary>
    /// Handlers get a null sender and empty EventArgs, and the call returns only after any modal
    /// dialog it opened has closed.
    /// </summary>
    static void Click(Form1 form, string handler)
    {
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public unsafe void IOEvents_StoreTheSlotsOfTheChosenProfile()
    {
        int sizeChanging = 0, slots = 0;
        using (var form = new Form1())
        {
            form.Show();
            Module1.PROFILE_default();
            ((TabControl)Field("tabControl1").GetValue(form)).SelectedIndex = 1;
            ((ComboBox)Field("comboBox6").GetValue(form)).SelectedItem = "Custom ignition";
            *(short*)((byte*)Module1.GetProfile(2) + 2012) = 256;
            // Armed before the click below, because that click blocks inside the dialog's modal
            // loop.
            WhenShown<IO_evt>(d =>
            {
                d.IdSizeChanging += (s, e) => sizeChanging++;
                var grid = All(d).OfType<DataGridView>().Single();
                slots = grid.Rows.Count;
                // Row 39 is the last of the forty slots; the asserts below expect id 239, mask & 3
                // equal to 3 and average 10 in profile 2's io[39].
                var cells = grid.Rows[39].Cells;
                cells[1].Value = (ushort)239;
                cells[3].Value = true;
                cells[4].Value = true;
                cells[5].Value = 10;
                d.thailandMCRmode = true;
            });
            Click(form, "button39_Click");
            Assert.True((bool)Field("thailandMCRmode").GetValue(form));
            Assert.True(((Button)Field("button_CustomIgnition2").GetValue(form)).Visible);
        }
        Assert.Equal(4, *((sbyte*)Module1.GetProfile(2) + 1828));
        // The short written at offset 2012 before the dialog opened is unchanged after the dialog
        // stores its values.
        Assert.Equal(256, *(short*)((byte*)Module1.GetProfile(2) + 2012));
        Assert.Equal(40, slots);
        IOItem item = Module1.GetProfile(2)->io[39];
        Assert.Equal(new[] { 239, 3, 10 }, new[] { item.id, item.mask & 3, item.average });
        // Profile 1's slot keeps mask 0, so only the profile chosen on the form is written.
        Assert.Equal(0, Module1.GetProfile(1)->io[39].mask);
        Assert.Equal(1, sizeChanging);
    }

    [Fact]
    public void IOEvents_HandTheClosedPortToTheOdometerDialog()
    {
        using (var unit = new UnitStandIn())
        using (var form = new Form1())
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            form.Show();
            var ports = (ComboBox)Field("cbCOMport").GetValue(form);
            ports.Items.Add(unit.PortName);
            ports.SelectedIndex = 0;
            // Puts the test's open line into Form1's private port field, so the dialogs work over
            // that connection.
            Field("port").SetValue(form, line);
            bool opened = false;
            WhenShown<IO_evt>(d =>
            {
                // Armed inside the first dialog's callback, so it catches the odometer dialog that
                // the button below opens from IO_evt's modal loop.
                WhenShown<fSetVirtualOdometer>(o =>
                {
                    opened = o.OpenPort();
                    o.ClosePort();
                });
                All(d).OfType<Button>().Single(b => b.Text == "Set odometer...").PerformClick();
            });
            Click(form, "button13_Click");
            Assert.True(opened);
            Assert.True(line.isOpen);
        }
    }

    [Fact]
    public unsafe void CustomIgnitionButton_EditsItsProfileAndRebuildsItsSleepList()
    {
        using (var form = new Form1())
        {
            form.Show();
            Module1.PROFILE_default();
            ((TabControl)Field("tabControl1").GetValue(form)).SelectedIndex = 1;
            var engine = (ComboBox)Field("comboBox6").GetValue(form);
            engine.SelectedItem = "Custom ignition";
            // The CustomIgnition dialog gets its GPS-speed box ticked; the asserts then find bit
            // 256 set at offset 2012 in profile 2 only.
            WhenShown<CustomIgnition>(d => All(d).OfType<CheckBox>().Single(c => c.Name == "checkBox_GPSSpeed").Checked = true);
            ((Button)Field("button_CustomIgnition2").GetValue(form)).PerformClick();
            Assert.Equal(256, *(short*)((byte*)Module1.GetProfile(2) + 2012) & 256);
            Assert.Equal(0, *(short*)((byte*)Module1.GetProfile(1) + 2012));
            Assert.DoesNotContain("Deep sleep", ((ComboBox)Field("comboBox9").GetValue(form)).Items.Cast<string>());
        }
    }

    [Fact]
    public void PLock_ShowsTheUnitsLockFlags()
    {
        using (var unit = new UnitStandIn("--plock", "1,0,1"))
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        using (var form = new pLockForm(line, "en", "123456789012345"))
        {
            form.Show();
            Assert.Equal(new[] { true, false, true }, All(form).OfType<CheckBox>().Select(c => c.Checked));
            Assert.Equal("?plockinfo", unit.State()["command"].Last());
        }
    }

    [Fact]
    public void AutomaticUpdate_ResultIsOneOnlyWhenUpdateIsChosen()
    {
        // Each case opens a fresh form, so one button's result cannot carry over into the other.
        foreach (var (button, result) in new[] { ("Not now", 0), ("Update", 1) })
            using (var form = new AutomaticUpdate("00.03.43.00"))
            {
                form.Show();
                All(form).OfType<Button>().Single(b => b.Text == button).PerformClick();
                form.Close();
                Assert.Equal(result, form.Result);
            }
    }
}
