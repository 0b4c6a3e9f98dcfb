using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Test helper: starts the unit's stand-in (stubs/unit.sh and unit.py) on a free /dev/ttyACM&lt;N&gt;
/// with the given unit.py options (e.g. "--password", "pw"), reads back its state and stops it
/// on Dispose. The test host must run with the pty shim preloaded (tests/Tests.csproj sees to it).
/// </summary>
public sealed class UnitStandIn : IDisposable
{
    static readonly string Script = FindScript();
    readonly string stateFile = Path.GetTempFileName();

    public string PortName { get; }

    public UnitStandIn(params string[] options)
    {
        PortName = Run("start --state " + Quote(stateFile) + " " + string.Join(" ", options.Select(Quote))).Trim();
    }

    /// <summary>
    /// The unit's state as it was when it sent its last reply, from the key=value lines of unit.py:
    /// config.&lt;id&gt; and firmware in hex, sim.*, odometer, ssl.*, and command once per request.
    /// </summary>
    public ILookup<string, string> State()
    {
        return File.ReadAllLines(stateFile).Select(l => l.Split(new[] { '=' }, 2)).ToLookup(kv => kv[0], kv => kv[1]);
    }

    public static string Hex(IEnumerable<byte> bytes)
    {
        return string.Concat(bytes.Select(b => b.ToString("x2")));
    }

    public void Dispose()
    {
        Run("stop " + PortName);
        File.Delete(stateFile);
    }

    static string Quote(string s)
    {
        return "\"" + s.Replace("\"", "\\\"") + "\"";
    }

    static string Run(string args)
    {
        var info = new ProcessStartInfo("bash", Quote(Script) + " " + args) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException("stubs/unit.sh " + args + " failed");
            return output;
        }
    }

    static string FindScript()
    {
        for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
        {
            string script = Path.Combine(dir.FullName, "stubs", "unit.sh");
            if (File.Exists(script))
                return script;
        }
        throw new FileNotFoundException("stubs/unit.sh not found above the test assembly");
    }
}
