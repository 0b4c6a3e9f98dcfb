using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DiffToSMS;
using Xunit;

public class DiffToSMSTests
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static object Get(object o, string field) => o.GetType().GetField(field, All).GetValue(o);
    static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, All).Invoke(o, args);

    /// <summary>A diff file of one record holding the entries.</summary>
    static string Diff(params (int id, byte[] value)[] entries)
    {
        var bytes = new List<byte> { 0, 0, 1, (byte)entries.Length, 0 };
        foreach (var (id, value) in entries)
            bytes.AddRange(new[] { (byte)id, (byte)(id >> 8), (byte)value.Length }.Concat(value));
        bytes[0] = (byte)bytes.Count;
        bytes[1] = (byte)(bytes.Count >> 8);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, bytes.ToArray());
        return path;
    }

    /// <summary>The IO group of profile 1, slot s, in ParamClusterGen's order.</summary>
    static (int, byte[])[] Group(int s, params byte[] value) =>
        new[] { 360, 200, 240, 280, 320 }.Select(b => (1000 + s + b, value)).ToArray();

    /// <summary>Runs act, closing each message box it opens; returns "caption: text" of each.</summary>
    static List<string> Boxes(Action act)
    {
        var boxes = new List<string>();
        EventHandler close = (s, e) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                boxes.Add(box.Text + ": " + Get(box, "msgbox_text"));
                box.Close();
            }
        };
        Application.Idle += close;
        try { act(); }
        finally { Application.Idle -= close; }
        return boxes;
    }

    static void Drop(MainForm form, string path) => Call(form, "smsBox_DragDrop", null,
        new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

    static DataGridView Grid(MainForm form) => (DataGridView)Get(form, "smsTab");

    [Fact]
    public void DroppedDiff_ShowsOneSMSPerRowAndTheCount()
    {
        using (var form = new MainForm())
        {
            Assert.Empty(Boxes(() => Drop(form, Diff(Group(0, 7)))));
            Assert.Equal(" setparam 1360:7;1200:7;1240:7;1280:7;1320:7", Grid(form)[0, 0].Value);
            Assert.Equal("1", ((Label)Get(form, "label_SMSCount")).Text);

            Assert.Empty(Boxes(() => Drop(form, Diff())));
            Assert.Equal(0, Grid(form).Rows.Count);
            Assert.Equal("0", ((Label)Get(form, "label_SMSCount")).Text);
        }
    }

    [Fact]
    public void DroppedDiff_WarnsOfIdsThatCanNotBeConverted()
    {
        using (var form = new MainForm())
        {
            var boxes = Boxes(() => Drop(form, Diff((1, new byte[] { 5 }), (1200, new byte[] { 7 }))));
            Assert.Equal(new[] { "Warning: Some configuration parameters could not be converted.\nParameter ids: 1, 1200" }, boxes);
            Assert.Equal(0, Grid(form).Rows.Count);
        }
    }

    [Fact]
    public void DroppedDiff_PairsTheLastAuthorizedIdsWithTheMasksAfter21499()
    {
        using (var form = new MainForm())
        {
            Assert.Empty(Boxes(() => Drop(form, Diff((20750, new byte[] { 1 }), (21500, new byte[] { 2 })))));
            Assert.Equal(1, Grid(form).Rows.Count);
        }
    }

    [Fact]
    public void BrowsedList_IsReadFromDisk()
    {
        string list = Path.GetTempFileName();
        File.WriteAllText(list, "1200-1399;num\n");
        bool loaded = false;
        using (var form = new MainForm())
        {
            Assert.Empty(Boxes(() => Call(form, "loadParamList", list, (Action)(() => loaded = true))));
            Assert.True(loaded);
        }
        File.Delete(list);
    }

    [Fact]
    public void MakeSMS_KeepsGroupsWholeAndSetsRestrictedIdsApart()
    {
        var list = new ParamList(new[] { "# IO", "1200-1399;num\r", "", "5;smspassword" });
        var prms = Enumerable.Range(0, 4).SelectMany(s => Group(s, 255, 255, 255, 255))
            .Select(e => new Parameter(e.Item1, e.Item2)).Append(new Parameter(5, new byte[] { 1 })).ToList();
        var unsupported = new List<int>();
        var restricted = new List<int>();

        var texts = new SMSConfig(list, "pw").MakeSMS(prms, unsupported, restricted).ToList();

        Assert.Equal(4, texts.Count);
        Assert.All(texts, t => Assert.StartsWith("pw setparam 13", t));
        Assert.All(texts, t => Assert.Equal(5, t.Split(';').Length));
        Assert.Equal(new[] { 5 }, restricted);
        Assert.Empty(unsupported);
    }

    [Fact]
    public void SMSPassword_DropsForbiddenCharactersAndRebuildsTheSMS()
    {
        using (var form = new MainForm())
        {
            Boxes(() => Drop(form, Diff(Group(0, 7))));
            var pass = (TextBox)Get(form, "smsPass");
            pass.Text = "pw";
            pass.SelectionStart = 2;
            pass.SelectedText = "!";
            Assert.Equal("pw", pass.Text);
            Assert.StartsWith("pw setparam 1360:7;", (string)Grid(form)[0, 0].Value);
        }
    }

    [Fact]
    public void RightClickCopy_PutsTheRowOnTheClipboard()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.True(Grid(form).Height > 100);
            Boxes(() => Drop(form, Diff(Group(0, 7))));
            var cell = Grid(form).GetCellDisplayRectangle(0, 0, false);
            // The menu runs its own loop: click its Copy item once it is up, then close it.
            EventHandler copy = (s, e) =>
            {
                var windows = (Hashtable)typeof(NativeWindow).GetField("window_collection", All).GetValue(null);
                var popup = windows.Values.Cast<object>().Select(w => w.GetType().GetField("owner", All)?.GetValue(w))
                    .FirstOrDefault(c => c?.GetType().Name == "PopUpWindow");
                if (popup == null) return;
                var menu = (ContextMenu)Get(popup, "menu");
                menu.MenuItems[0].PerformClick();
                Call(menu, "Hide");
            };
            Application.Idle += copy;
            try { Call(form, "smsTab_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0)); }
            finally { Application.Idle -= copy; }
            Assert.Equal(Grid(form)[0, 0].Value, Clipboard.GetText());
        }
    }

    [Fact]
    public void Errors_AreShownForAnUnsupportedFileAndAListThatCanNotLoad()
    {
        string notDiff = Path.GetTempFileName();
        File.WriteAllText(notDiff, "not a diff file");
        using (var form = new MainForm())
        {
            Assert.Equal(new[] { "Error: Unsupported file format." }, Boxes(() => Drop(form, notDiff)));
            Assert.Equal(new[] { "Error: Could not load the parameter list." },
                Boxes(() => Call(form, "loadParamList", "missing.cfglst", (Action)(() => { }))));
        }
        Assert.ThrowsAny<Exception>(() => new ParamList(new[] { "1200;text" }));
        Assert.ThrowsAny<Exception>(() => new ParamList(new[] { "1300-1200;num" }));
    }

    [Fact]
    public void CommandLine_LoadsListAndDiffThenDeletesTheDiff()
    {
        // A failing load would stop the start at an error box, before the diff is deleted.
        string path = Diff(Group(0, 7));
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DiffToSMS.exe");
        var start = new ProcessStartInfo("mono", $"\"{exe}\" -f \"{path}\" -l CFGList1.cfglst -d")
            { UseShellExecute = false };
        using (var program = Process.Start(start))
        {
            for (int i = 0; i < 150 && File.Exists(path); i++)
                Thread.Sleep(200);
            if (!program.HasExited)
                program.Kill();
        }
        Assert.False(File.Exists(path));
    }
}
