// Opens one dialog of VCPLibrary, created as VCP creates it, with a small string table in place
// of VCP's Messages.resx:  mono Example.exe <dialog> [port]
// The port (e.g. /dev/ttyACM0) is the unit's: fSetVirtualOdometer opens it by name, SSLSettings talks
// over it when it is given, SIMCard runs the SIM check on it. CanPanel and CustomCheckedListBox are
// controls and get a plain window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Communication;
using VCPLibrary;

static class Program
{
    /// <summary>
    /// Zeroed slots standing for the ID lists of a configuration profile.
    /// </summary>
    static List<IntPtr> slots(int count, int size)
    {
        return Enumerable.Range(0, count).Select(i => Marshal.AllocHGlobal(size)).Select(p => { Marshal.Copy(new byte[size], 0, p, size); return p; }).ToList();
    }

    static Form host(Control control)
    {
        var form = new Form { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Text = control.GetType().Name };
        form.Controls.Add(control);
        return form;
    }

    /// <summary>
    /// The inputs camera events can watch, every other one marked invalid (red).
    /// </summary>
    static CustomCheckedListBox checkList()
    {
        var ios = CameraEvents.getIOlist(CameraEvents.eIOlist.PS_STATUS)
            .Select((io, i) => new CameraEvents.IOparamSet(io.ioId, io.ioEventOn, i % 2 == 0)).ToList();
        var list = new CustomCheckedListBox { Size = new System.Drawing.Size(200, 300) };
        list.Items.AddRange(ios.Select(io => (object)("IO " + io.ioId)).ToArray());
        list.SetParamList(ios);
        return list;
    }

    /// <summary>
    /// Runs the SIM check on the unit at port, as VCP does at connect; simrent.ini is read from
    /// the working folder.
    /// </summary>
    static Form simCard(ResourceManager rm, string port)
    {
        var status = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        var form = new Form { Text = "SIM card", ClientSize = new System.Drawing.Size(300, 80) };
        form.Controls.Add(status);
        form.Shown += (s, e) =>
        {
            var sim = new SIMCard(PortFactory.ConnectToPort(port), rm, "350000000000001", form);
            sim.UserFeedback += (o, f) => form.BeginInvoke((Action)(() => status.Text = f.Message));
            sim.Completed += (o, f) => status.Text = "SIM: " + sim.SIMStatus;
            sim.ServiceAsync();
        };
        return form;
    }

    [STAThread]
    static void Main(string[] args)
    {
        var rm = new ResourceManager("Example.Strings", typeof(Program).Assembly);
        string port = args.Length > 1 ? args[1] : null;
        Form dialog;
        switch (args.Length > 0 ? args[0] : "")
        {
            case "progressForm": var progress = new progressForm(); progress.setCaptionText = "Progress"; progress.setCanBeClosed = true; dialog = progress; break;
            case "SSLSettings": dialog = new SSLSettings(false, false) { Communication = port == null ? null : PortFactory.ConnectToPort(port) }; break;
            case "AuthorizedIds": var ids = new AuthorizedIds(8); slots(10, 8).ForEach(p => ids.AddItem(p)); dialog = ids; break;
            case "BluetoothAccessories": dialog = new BluetoothAccessories(rm, 9, slots(8, 9)); break;
            case "ChoiceDialog": dialog = new ChoiceDialog(300) { Message = "Keep the changes?", Choice1 = "Yes", Choice2 = "No" }; break;
            case "CustomSleep": dialog = new CustomSleep(rm); break;
            case "LEDdisplayConfig": dialog = new LEDdisplayConfig(rm); break;
            case "PowerVoltageCustomize": dialog = new PowerVoltageCustomize(); break;
            case "fLCVLockUnlock": dialog = new fLCVLockUnlock(); break;
            case "fSetVirtualOdometer": dialog = new fSetVirtualOdometer(port); break;
            case "DoutActivation": var dout = new DoutActivation(); dout.SetOutputChannels(new[] { "DOUT1", "DOUT2" }); dialog = dout; break;
            case "ThailandMCR_Setup": var mcr = new ThailandMCR_Setup(); slots(4, 8).ForEach(mcr.AddItemToValid); slots(4, 8).ForEach(mcr.AddItemToAuth); dialog = mcr; break;
            case "PinPukRequest": dialog = new PinPukRequest(rm, PinPukRequest.Mode.PukRequest, 10) { Text = rm.GetString("EnterPUK") }; break;
            case "CanPanel": dialog = host(new CanPanel { DeviceType = HW.Tco4HCV, CANChannelNames = new[] { "CAN1", "CAN2" } }); break;
            case "CustomCheckedListBox": dialog = host(checkList()); break;
            case "SIMCard": dialog = simCard(rm, port); break;
            default:
                Console.Error.WriteLine("usage: Example.exe <progressForm|SSLSettings|AuthorizedIds|BluetoothAccessories|ChoiceDialog|CustomSleep|"
                    + "LEDdisplayConfig|PowerVoltageCustomize|fLCVLockUnlock|fSetVirtualOdometer|DoutActivation|ThailandMCR_Setup|PinPukRequest|"
                    + "CanPanel|CustomCheckedListBox|SIMCard> [port]");
                return;
        }
        Application.Run(dialog);
    }
}
