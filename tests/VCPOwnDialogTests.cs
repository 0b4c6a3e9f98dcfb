/*
 * Tests VCP's own forms against the static Module1 model. Each test selects a profile through
 * profile_to_configure and writes or reads raw bytes at fixed offsets of profile_for_config
 * through unsafe pointers. It then opens the form, changes controls found by field name, and
 * checks the bytes, Module1 fields or the form's own fields. The constructor resets the resource
 * manager and the unit type before each test, because one test swaps IO_id.RM. Membership in the
 * "WorkingFolder" collection keeps these tests from running in parallel with the others in that
 * collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using VCP;
using VCPLibrary;
using Xunit;

/// <summary>
/// VCP's own dialogs: each opens as its caller would, a value is changed, and what it stores in
/// the static model (Module1) or hands back is checked. Shares Module1 and the working folder
/// with VCPStartTests.
/// </summary>
[Collection("WorkingFolder")]
public unsafe class VCPOwnDialogTests
{
    /// <summary>
    /// Loaded once from the VCP assembly's "VCP.Messages" resources and shared by all tests.
    /// </summary>
    static readonly ResourceManager rm = new ResourceManager("VCP.Messages", typeof(Module1).Assembly);

    public VCPOwnDialogTests()
    {
        AppStyle.setResourceManager(rm);
        IO_id.RM = rm;
        HardwareVersion.Current.DeviceType = HW.Pro4;
    }

    static T get<T>(Form form, string name)
    {
        // Finds public as well as non-public instance fields declared on the form's own type.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    static byte* profile(int nr)
    {
        // The profile number must be set first, because it selects which profile
        // profile_for_config points at.
        Module1.profile_to_configure = nr;
        return (byte*)Module1.profile_for_config;
    }

    /// <summary>IO names for the preset dialog, which lists only named IOs.</summary>
    class IONames : ResourceManager
    {
        /// <summary>
        /// Returns null for every other key; "IO155", for example, reads as "IO element 155".
        /// </summary>
        public override string GetString(string name) { return name.StartsWith("IO") ? "IO element " + name.Substring(2) : null; }
    }

    [Fact]
    public void Acc_StoresEnableAndFourByteValues()
    {
        byte* p = profile(2);
        using (var form = new Acc())
        {
            form.Show();
            get<CheckBox>(form, "checkBox1").Checked = true;
            get<NumericUpDown>(form, "numericUpDown1").Value = 1000;
            get<NumericUpDown>(form, "numericUpDown5").Value = 4000000000;
        }
        // Profile 2 holds the enable flag at byte 224 and the values as 4-byte integers from 228;
        // the 4000000000 at 244 is above Int32.MaxValue.
        Assert.Equal(1, *(sbyte*)(p + 224));
        Assert.Equal(1000u, *(uint*)(p + 228));
        Assert.Equal(4000000000u, *(uint*)(p + 244));
        using (var form = new Acc())
        {
            form.Show();
            // A new form reads the stored 1000 back.
            Assert.Equal(1000, get<NumericUpDown>(form, "numericUpDown1").Value);
        }
    }

    [Fact]
    public void CustomIgnition_ShowsAndStoresSourcesAndThresholds()
    {
        byte* p = profile(3);
        *(short*)(p + 2012) = 2 | 64 | 1024;
        *(ushort*)(p + 2016) = 2000 * 8;
        // The sources word at 2012 is preset with bits 2, 64 and 1024, bit 2 showing as DIN2
        // checked. The RPM threshold at 2016 is kept times 8, so 16000 shows as 2000.
        using (var form = new CustomIgnition(0))
        {
            form.Show();
            Assert.True(get<CheckBox>(form, "checkBox_DIN2").Checked);
            Assert.Equal(2000, get<NumericUpDown>(form, "numericUpDown_RPM").Value);
            get<CheckBox>(form, "checkBox_GPSSpeed").Checked = true;
            get<NumericUpDown>(form, "numericUpDown_GPSSpeed").Value = 50;
            form.Close();
        }
        // Checking GPS speed adds bit 256 and stores 50 at byte 2022; the RPM value is left as it
        // was.
        Assert.Equal(2 | 64 | 256 | 1024, *(short*)(p + 2012));
        Assert.Equal(50, p[2022]);
        Assert.Equal(2000 * 8, *(ushort*)(p + 2016));
    }

    [Fact]
    public void GPSNoFix_ShowsAndKeepsGSMTracking()
    {
        Module1.gsmTrackingEnabled = true;
        using (var form = new GPSNoFix(rm))
        {
            form.Show();
            var tracking = get<CheckBox>(form, "checkBox_EnableGSMTracking");
            // The checkbox starts from Module1.gsmTrackingEnabled and writes its state back on
            // close.
            Assert.True(tracking.Checked);
            tracking.Checked = false;
            form.Close();
        }
        Assert.False(Module1.gsmTrackingEnabled);
    }

    [Fact]
    public void LCVSelect_HandsBackGroupAndProtocolOfTheChosenVehicle()
    {
        using (var form = new LCV_select("en", new LCV()))
        {
            form.Show();
            var make = get<ComboBox>(form, "comboBox_make");
            Assert.Equal(new[] { "Make 1", "Make 2" }, make.Items.Cast<string>());
            get<ComboBox>(form, "comboBox_model").SelectedItem = "Model 2";
            // Model 2 shows a warning; Select hides the form and fills in the make number, group
            // and protocol.
            Assert.True(get<Label>(form, "label_warning").Visible);
            get<Button>(form, "button_select").PerformClick();
            Assert.Equal(new[] { "1", "A", "A1*" }, new[] { form.label1.Text, form.maskedTextBox_group.Text, form.maskedTextBox_protocol.Text });
            Assert.False(form.Visible);
        }
    }

    [Fact]
    public void TransparentChannel_KeepsTheEditAfterAPresetAndShowsItAgain()
    {
        using (var form = new TransparentChannelSettings(rm, 2, new TCProperties("Buffering", "RS232")))
        {
            form.Show();
            // The device choice applies a preset first. tunnelChannels[2] then keeps the edits
            // made after it: baud rate index 3, begin length 2, and begin bytes parsed from hex.
            get<ComboBox>(form, "comboBox_device").SelectedIndex = 0;
            get<ComboBox>(form, "comboBox_baudrate").SelectedIndex = 3;
            get<NumericUpDown>(form, "numericUpDown_beginLength").Value = 2;
            get<TextBox>(form, "textBox_b01").Text = "AB";
            get<TextBox>(form, "textBox_b02").Text = "0F";
            form.Close();
        }
        tunnelChannel tc = Module1.tunnelChannels[2];
        Assert.Equal(new[] { 3, 2 }, new[] { tc.baudrate, tc.beginLength });
        Assert.Equal(new sbyte[] { unchecked((sbyte)0xAB), 0x0F }, new[] { tc.begin[0], tc.begin[1] });
        using (var form = new TransparentChannelSettings(rm, 2, new TCProperties("Buffering", "RS232")))
        {
            form.Show();
            // Reopened, index 3 shows as 9600, and the first byte shows as ab in either case. The
            // second byte box is enabled because the begin length is 2.
            Assert.Equal("9600", get<ComboBox>(form, "comboBox_baudrate").Text);
            Assert.Equal("ab", get<TextBox>(form, "textBox_b01").Text.ToLower());
            Assert.True(get<TextBox>(form, "textBox_b02").Enabled);
        }
    }

    [Fact]
    public void AddPresetIO_PutsCheckedIOsIntoFreeSlots_KeepingAPresentIdsSlot()
    {
        profile(4);
        IOItem* io = Module1.profile_for_config->io;
        // Slot 0 holds id 1 and slot 5 holds id 155, both with mask 1; every other slot is empty.
        for (int i = 0; i < Module1.IOSlots; i++)
            io[i] = new IOItem { id = (ushort)(i == 0 ? 1 : i == 5 ? 155 : 0), mask = (ushort)(i == 0 || i == 5 ? 1 : 0) };
        var preset = autoIOfill.getIOlist(autoIOfill.eIOlist.GEO_ZONE);
        // The GEO_ZONE preset is extended with 155 and 156, and IONames gives them names so the
        // dialog lists them.
        preset.AddRange(new[] { new autoIOfill.autoIOparamSet(155), new autoIOfill.autoIOparamSet(156) });
        IO_id.RM = new IONames();
        try
        {
            using (var form = new addPresetIO(new List<autoIOfill.eIOlist> { autoIOfill.eIOlist.GEO_ZONE }, 0))
            {
                form.Show();
                Assert.Equal(2, get<CheckedListBox>(form, "checkedListBox1").CheckedItems.Count);
                // Saving keeps 155 in slot 5 and puts 156 into the first free slot, 1, with mask
                // 1.
                get<Button>(form, "bSave").PerformClick();
            }
            Assert.Equal(new[] { 1, 156, 155 }, new[] { io[0].id, io[1].id, io[5].id }.Select(id => (int)id));
            Assert.Equal(1, io[1].mask);
        }
        finally
        {
            // The preset list is cleared even when an assert fails.
            preset.Clear();
        }
    }

    [Fact]
    public void TesterName_KeepsTheFolderInUserSettings_AndConfirmsANameOfThreeCharacters()
    {
        // Runs in a fresh temp folder, which is restored and deleted afterwards.
        string previous = Directory.GetCurrentDirectory();
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        Directory.SetCurrentDirectory(dir);
        try
        {
            using (var form = new tester_name("en"))
            {
                form.Show();
                // Showing the form writes user.settings holding the folder's path, and shows that
                // path in label2.
                Assert.Equal(dir, File.ReadAllLines(Path.Combine(dir, "user.settings")).Single());
                Assert.Equal(dir, get<Label>(form, "label2").Text);
                var name = get<TextBox>(form, "textBox1");
                // A two-letter name leaves DialogResult at None; a three-letter name gives OK.
                name.Text = "An";
                get<Button>(form, "button1").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                name.Text = "Ann";
                get<Button>(form, "button1").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(dir, recursive: true);
        }
    }
}
