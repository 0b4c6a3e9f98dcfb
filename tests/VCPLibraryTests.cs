/*
 * Unit tests for VCPLibrary helpers that need no window or serial port. FakeUnit stands in for
 * ICommunication: for each command it builds the whole reply, answering ?version and a #cfg
 * session with an optional password. It feeds that reply to the caller's Parser one byte at a time
 * until the parser reports Completed, so replies are framed by the same parsers as on a real line.
 * The configuration test writes through ConfigHelper, reads the records back and parses them again
 * from a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Communication;
using FMConfiguration;
using VCPLibrary;
using Xunit;

public class VCPLibraryTests
{
    /// <summary>
    /// In-process unit for the tests: answers ?version and a #cfg session (with a password) from
    /// what it is sent, and feeds each reply to the caller's parser as Communication does.
    /// </summary>
    class FakeUnit : ICommunication
    {
        /// <summary>
        /// When null, #cfg_start replies that no password is needed; otherwise #cfg_psw must match
        /// it exactly.
        /// </summary>
        public string Password;
        /// <summary>
        /// stored holds the committed records read by #cfg_get; pending collects those sent since
        /// the last #cfg_write, which replaces stored with them.
        /// </summary>
        List<byte[]> stored = new List<byte[]>(), pending = new List<byte[]>();

        static byte[] sts(char ok, char b) { return Encoding.ASCII.GetBytes("@cfg_sts#" + ok + b + "\r\n"); }

        byte[] reply(byte[] cmd)
        {
            string s = Encoding.ASCII.GetString(cmd);
            if (s == "?version\r\n") return Encoding.ASCII.GetBytes("Bootloader: 50 2C\r\nFirmware: 00.03.43.00\r\nHardware: 1\r\n");
            if (s.StartsWith("#cfg_start@")) return sts('1', Password == null ? '0' : '1');
            if (s.StartsWith("#cfg_psw@")) return s == "#cfg_psw@" + Password + "\r\n" ? sts('1', '0') : sts('0', '1');
            if (s.StartsWith("#cfg_get@"))
            {
                // "#cfg_get@" is nine characters, so byte 9 is the 1-based record number; a number
                // past the stored records gets an empty record.
                int i = cmd[9];
                var p = i <= stored.Count ? stored[i - 1] : new byte[0];
                // The length field counts the payload plus three and is written low byte first
                // before the record number: a 3-byte record gives 06 00 and then the number, while
                // an empty record gives length 0.
                var len = p.Length == 0 ? 0 : p.Length + 3;
                return Encoding.ASCII.GetBytes("@cfg#").Concat(new[] { (byte)len, (byte)(len >> 8), (byte)i }).Concat(p).ToArray();
            }
            // Bytes 10 and 11 are skipped and byte 12 is echoed in the status; the payload runs
            // from byte 13 up to, but not including, the final two bytes.
            if (s.StartsWith("#cfg_send@")) { pending.Add(cmd.Skip(13).Take(cmd.Length - 15).ToArray()); return sts('1', (char)cmd[12]); }
            if (s.StartsWith("#cfg_write@")) { stored = pending; pending = new List<byte[]>(); }
            return sts('1', '0');
        }

        public byte[] executeCommand(byte[] command, Parser responseParser, int timeout)
        {
            foreach (var b in reply(command))
                if (responseParser.addByte(b) == Parser.ParserResult.Completed) return responseParser.getInput();
            throw new CommunicationTimeoutException();
        }
        public byte[] executeCommand(string command, Parser responseParser, int timeout) { return executeCommand(Encoding.ASCII.GetBytes(command), responseParser, timeout); }
        public byte[] waitResponse(Parser responseParser, int timeout) { throw new NotSupportedException(); }
        public void sendCommand(byte[] command) { }
        public AsyncReceiveHandler receiveAsync(Parser packetParser, Action<byte[]> onPacketReceived) { throw new NotSupportedException(); }
        public void cancelAsyncReceive(AsyncReceiveHandler handler) { }
        public string portName { get { return "fake"; } }
        public void discardInBuffer() { }
        public bool isOpen { get { return true; } }
        public void open() { }
        public void close() { }
        public void Dispose() { }
    }

    class PasswordForm : Form, IPasswordPrompt
    {
        /// <summary>
        /// Always returns "pw", the password the configuration test gives FakeUnit.
        /// </summary>
        public string askPassword() { return "pw"; }
    }

    [Fact]
    public void HardwareVersion_DetectsTheUnitFromItsVersionReply()
    {
        // The version reply is parsed, and its type and bootloader version drive Detect, which
        // gives Pro4; another type byte and version give Unknown.
        var ver = new FMDevice { communication = new FakeUnit() }.GetVersion();
        var hw = new HardwareVersion();
        hw.Detect(ver.DeviceType, ver.BootloaderVersion);
        Assert.Equal(HW.Pro4, hw.DeviceType);
        hw.Detect((byte)'O', 45);
        Assert.Equal(HW.Unknown, hw.DeviceType);
    }

    [Fact]
    public void Punycode_EncodesAndDecodesALabel()
    {
        // The encoded label comes out lowercase, so decoding gives "bücher"; '!' is not a valid
        // digit, so decoding it throws.
        Assert.Equal("bcher-kva", Punycode.ToASCII("Bücher"));
        Assert.Equal("bücher", Punycode.ToUnicode("bcher-kva"));
        Assert.Throws<InvalidInputException>(() => Punycode.ToUnicode("bcher-kv!"));
    }

    [Fact]
    public void CANSymbols_ReadsTheEmbeddedTable()
    {
        // With these arguments, parameter 100 reads as one byte and 101 as two, 102 is absent, and
        // changing the second argument finds nothing.
        var symbols = new CANSymbols(1, 1, 100, 5);
        Assert.Equal(new byte[] { 1 }, symbols.GetParameter(100));
        Assert.Equal(new byte[] { 2, 3 }, symbols.GetParameter(101));
        Assert.Null(symbols.GetParameter(102));
        Assert.Null(new CANSymbols(1, 2, 100, 5).GetParameter(100));
    }

    [Fact]
    public void BiDictionary_FindsKeysByValue()
    {
        // Keys are 0 to 3, taken from Count as each name is added.
        var engineOnOptions = new BiDictionary<int, string>();
        foreach (var name in new[] { "Always on", "Ignition (DIN4)", "Movement sensor", "Power voltage" })
            engineOnOptions.Add(engineOnOptions.Count, name);
        Assert.Equal(3, engineOnOptions.getKeyByValue("Power voltage"));
        Assert.Equal("Movement sensor", engineOnOptions.Values.ElementAt(2));
        // Replacing a value through the indexer updates the reverse lookup: the new value is found
        // and the old one throws.
        engineOnOptions[1] = "DIN4";
        Assert.Equal(1, engineOnOptions.getKeyByValue("DIN4"));
        Assert.Throws<KeyNotFoundException>(() => engineOnOptions.getKeyByValue("Ignition (DIN4)"));
        Assert.Throws<KeyNotFoundException>(() => engineOnOptions.getKeyByValue("none"));
    }

    [Fact]
    public void ConfigHelper_WritesAndReadsTheConfigurationWithThePassword()
    {
        var unit = new FakeUnit { Password = "pw" };
        var ps = new RawParameterCollection();
        ps[150] = new byte[] { 1 };
        ps[1200] = new byte[] { 1, 2, 3 };
        // PasswordForm supplies "pw", which FakeUnit requires.
        var helper = new ConfigHelper(unit, new PasswordForm());
        var steps = new List<int>();
        helper.ProgressChanged += (s, e) => steps.Add(e.progress);
        helper.WriteConfig(ps);
        var records = helper.ReadConfig();

        // Two progress events, both with progress 2.
        Assert.Equal(new[] { 2, 2 }, steps);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, records.ToArray());
        // The records read back are parsed again from a file by ConfigAppLayer and hold both
        // parameters.
        var back = new ConfigAppLayer { dataLink = new FileIO(path) }.GetConfig();
        File.Delete(path);
        Assert.Equal(new[] { 150, 1200 }, back.Ids.OrderBy(i => i));
        Assert.Equal(new byte[] { 1, 2, 3 }, back[1200]);

        // With a plain Form, which does not implement IPasswordPrompt, ReadConfig is expected to
        // throw.
        Assert.Throws<ConnectionRejectedException>(() => new ConfigHelper(unit, new Form()).ReadConfig());
    }

    [Fact]
    public void PINConfigFile_ReadsSimrentIni()
    {
        string path = Path.GetTempFileName();
        // Key names match without regard to case, and spaces around '=' are dropped; once the file
        // is gone, Load returns null.
        File.WriteAllText(path, "[SIM]\r\nOldPIN = 0000\r\nnewpin=1234\r\nLock=1\r\n");
        var config = PINConfigFile.Load(path);
        File.Delete(path);
        Assert.Equal("0000", config.OldPIN);
        Assert.Equal("1234", config.NewPIN);
        Assert.True(config.Lock);
        Assert.Null(PINConfigFile.Load(path));
    }

    [Fact]
    public void LCV_FindsGroupsAndTheirChannels()
    {
        var lcv = new LCV();
        // Names match without regard to case. A group asked for under the wrong manufacturer gives
        // 0, and "A2" maps to channels 1 and 2 while "B1" has none.
        Assert.Equal(1, LCV.GetManufByName("a"));
        Assert.Equal(2, lcv.GetGroupByName("A", "a2*"));
        Assert.Equal(0, lcv.GetGroupByName("B", "A2"));
        lcv.SetCANManufacturer("A");
        Assert.Equal(new[] { "A1", "A2" }, lcv.Groups);
        var map = LCVIOMap.Load();
        Assert.Equal(new[] { 1, 2 }, map.GetChannelsAvailable("A" + lcv.GetGroupByName("A2")));
        Assert.Empty(map.GetChannelsAvailable("B1"));
    }
}
