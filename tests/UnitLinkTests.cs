using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Communication;
using FMConfiguration;
using Xunit;

/// <summary>The serial jobs, each through PortFactory.ConnectToPort to the unit's stand-in.</summary>
public class UnitLinkTests
{
    /// <summary>
    /// Ids start at 1000, so Sample(60) spans 1000 to 1059, and each value is the ASCII text "value
    /// " followed by its index.
    /// </summary>
    static RawParameterCollection Sample(int count)
    {
        var ps = new RawParameterCollection();
        for (int i = 0; i < count; i++)
            ps[1000 + i] = Encoding.ASCII.GetBytes("value " + i);
        return ps;
    }

    static RawParameterCollection ReadConfig(ICommunication line, string password)
    {
        // Each read builds a fresh DataLink and layer over the same open line, and the password is
        // supplied through the GetPassword getter.
        var link = new DataLink { communication = line, GetPassword = () => password };
        return new ConfigAppLayer { dataLink = link }.GetConfig();
    }

    [Fact]
    public void GetVersion_ParsesTheUnitsReply()
    {
        using (var unit = new UnitStandIn("--type", "T", "--bootloader", "43", "--firmware", "01.02.03.04", "--hardware", "rev B"))
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            var version = new FMDevice { communication = line }.GetVersion();
            Assert.Equal((byte)'T', version.DeviceType);
            Assert.Equal(43, version.BootloaderVersion);
            Assert.Equal("01.02.03.04", version.FWVersion);
            Assert.Equal("rev B", version.HWVersion);
        }
    }

    [Fact]
    public void ReadConfig_NeedsTheRightPassword()
    {
        string file = Path.GetTempFileName();
        new ConfigAppLayer { dataLink = new FileIO(file) }.SetConfig(Sample(3));
        using (var unit = new UnitStandIn("--password", "secret", "--config", file))
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            Assert.Equal(Encoding.ASCII.GetBytes("value 2"), ReadConfig(line, "secret")[1002]);
            Assert.Throws<PasswordRejectedException>(() => ReadConfig(line, "wrong"));
            Assert.Equal("#cfg_end@", unit.State()["command"].Last());
        }
        File.Delete(file);
    }

    [Fact]
    public void WriteConfig_ReadsBackTheSameValues()
    {
        var sent = Sample(60);
        using (var unit = new UnitStandIn())
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            // The write uses a link with no password getter, and the read-back passes a null
            // password.
            new ConfigAppLayer { dataLink = new DataLink { communication = line } }.SetConfig(sent);
            var back = ReadConfig(line, null);
            Assert.Equal(sent.Ids.OrderBy(i => i), back.Ids.OrderBy(i => i));
            Assert.All(sent.Ids, id => Assert.Equal(sent[id], back[id]));
            Assert.Equal(UnitStandIn.Hex(sent[1059]), unit.State()["config.1059"].Single());
            Assert.Contains("#cfg_send@ 2", unit.State()["command"]);
        }
    }

    [Fact]
    public void UpdateFirmware_SendsEveryPacketAndReportsProgress()
    {
        var image = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7)).ToArray();
        var progress = new List<Tuple<FWUStatus, double>>();
        using (var unit = new UnitStandIn())
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            var device = new FMDevice { communication = line };
            device.FWUProgress += (s, e) => progress.Add(Tuple.Create(e.Status, e.Progress));
            device.UpdateFirmware(new MemoryStream(image));
            Assert.Equal(UnitStandIn.Hex(image), unit.State()["firmware"].Single());
        }
        // The expected progress divides by 1300/512 + 1 = 3.5390625; after each of the three data
        // packets it is 100·n/3.5390625, about 28.26, 56.51 and 84.77, before Writing reports 100.
        double total = 1300 / 512d + 1;
        Assert.Equal(new[] { FWUStatus.FWUConnecting, FWUStatus.FWUSending, FWUStatus.FWUSending, FWUStatus.FWUSending,
            FWUStatus.FWUSending, FWUStatus.FWUWriting }, progress.Select(p => p.Item1).ToArray());
        Assert.Equal(new[] { 0, 0, 100 / total, 200 / total, 300 / total, 100 }, progress.Select(p => p.Item2).ToArray());
    }

    [Fact]
    public void UpdateFirmware_StopsWhenTheUnitRefusesACorruptedPacket()
    {
        using (var unit = new UnitStandIn())
        using (var line = PortFactory.ConnectToPort(unit.PortName))
        {
            var device = new FMDevice { communication = new NoisyLine(line) };
            Assert.Throws<CommunicationTimeoutException>(() => device.UpdateFirmware(new MemoryStream(new byte[1300])));
            Assert.Equal("1", unit.State()["upload"].Single());
            Assert.Equal("", unit.State()["firmware"].Single());
        }
    }

    /// <summary>Flips a data byte of firmware packet 2 on its way to the unit, as line noise would.</summary>
    class NoisyLine : ICommunication
    {
        readonly ICommunication line;
        public NoisyLine(ICommunication line) { this.line = line; }

        public byte[] executeCommand(byte[] command, Parser parser, int timeout)
        {
            // Picks out a firmware packet by its first eight ASCII bytes and by the byte at index
            // 10 equal to 2. It then inverts byte 12 on a clone, so the caller's buffer stays as
            // it was. Every other call passes straight to the wrapped line.
            if (Encoding.ASCII.GetString(command, 0, 8) == "|FU_PCK*" && command[10] == 2)
            {
                command = (byte[])command.Clone();
                command[12] ^= 0xFF;
            }
            return line.executeCommand(command, parser, timeout);
        }
        public byte[] executeCommand(string command, Parser parser, int timeout) => line.executeCommand(command, parser, timeout);
        public byte[] waitResponse(Parser parser, int timeout) => line.waitResponse(parser, timeout);
        public void sendCommand(byte[] command) => line.sendCommand(command);
        public AsyncReceiveHandler receiveAsync(Parser parser, Action<byte[]> onPacket) => line.receiveAsync(parser, onPacket);
        public void cancelAsyncReceive(AsyncReceiveHandler handler) => line.cancelAsyncReceive(handler);
        public string portName => line.portName;
        public void discardInBuffer() => line.discardInBuffer();
        public bool isOpen => line.isOpen;
        public void open() => line.open();
        public void close() => line.close();
        public void Dispose() => line.Dispose();
    }
}
