/*
 * Starts the configurator form and checks its lists and settings file, then checks how a
 * ConfigFile differential picks changed ids together with their paired ids. The form test and the
 * sending check both touch static state, namely the current hardware type and the current config
 * in Module1, so each test sets what it relies on.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VCPLibrary;
using Xunit;

/// <summary>
/// VCP's start and the configuration model under it. Form1 reads and writes app.settings in the
/// program's folder, not the working folder, and the model is static, so these run one at a time
/// ("WorkingFolder").
/// </summary>
[Collection("WorkingFolder")]
public class VCPStartTests
{
    [Fact]
    public void Start_FillsTheListsAndWritesAppSettings()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), previous = Directory.GetCurrentDirectory();
        string settings = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "app.settings");
        File.Delete(settings);
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        try
        {
            using (var form = new VCP.Form1())
            {
                form.Show();
                // The combo boxes are non-public instance fields of Form1, so this helper reads
                // them by name through reflection.
                ComboBox combo(string name) => (ComboBox)typeof(VCP.Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                Assert.Equal(new[] { "en", "no_sim_check" }, File.ReadAllLines(settings));
                Assert.False(File.Exists(Path.Combine(dir, "app.settings")));
                Assert.Equal(6, combo("cbDevType").Items.Count);
                Assert.Equal("Eco4", combo("cbDevType").Text);
                Assert.Equal(HW.Eco4, HardwareVersion.Current.DeviceType);
                Assert.Equal(new[] { "Always on", "Ignition (DIN4)", "Movement sensor", "Custom ignition" }, combo("comboBox4").Items.Cast<string>());
                Assert.Equal(new[] { "Disabled", "Sleep", "Deep sleep", "Configurable sleep" }, combo("comboBox11").Items.Cast<string>());
                Assert.Equal(new[] { "Auto", "2G", "3G" }, combo("comboBox_GSM_UMTS_4").Items.Cast<string>());
                Assert.Equal("Configurator", form.Text);
            }
        }
        finally
        {
            // The old working folder is restored before the delete, because Windows will not
            // delete a folder that is the process's current directory.
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Differential_HoldsChangedIdsWithTheirGroup_AndSendingDropsUnsupportedIds()
    {
        var reference = new ConfigFile();
        reference.SetElement(900, new byte[] { 1 });
        reference.SetElement(20000, new byte[] { 2 });
        reference.SetElement(150, new byte[] { 3 });
        var current = reference.Copy();
        current.SetElement(900, new byte[] { 9 });

        // An unchanged copy has no differences, so the differential holds no ids.
        Assert.Empty(reference.Copy().Differential(reference).GetParamIds());
        // Only id 900 changed, yet 20000 comes along as its group partner, while the unchanged id
        // 150 stays out.
        Assert.Equal(new[] { 900, 20000 }, current.Differential(reference).GetParamIds());

        // params.txt lists id 150 for Pro4, not Plug4; the filter goes by the names there, not the aliases.
        VCP.Module1.PROFILE_setConfig(current);
        // Each pass sets the device type and runs the filter, then checks whether id 150 survives
        // in the current config.
        foreach (var (hw, kept) in new[] { (HW.PRO_4, true), (HW.PLUG_4, false) })
        {
            HardwareVersion.Current.DeviceType = hw;
            VCP.Module1.VCP_disableUnneeded(null);
            Assert.Equal(kept, VCP.Module1.getCurrentConfig().Raw.Ids.Contains(150));
        }
    }

    /// <summary>Ids 20750-20999 pair with 21500-21749, past the 21000-21499 pairs of the other ranges.</summary>
    [Fact]
    public void Differential_A20750RangeIdBringsOnlyItsOwnPair()
    {
        var reference = new ConfigFile();
        foreach (int id in new[] { 780, 20750, 21000, 21500 })
            reference.SetElement(id, new byte[] { 1 });
        var current = reference.Copy();
        current.SetElement(20750, new byte[] { 2 });
        // Changing 20750 brings only 21500, while the unchanged ids 780 and 21000 stay out.
        Assert.Equal(new[] { 20750, 21500 }, current.Differential(reference).GetParamIds());
    }
}
