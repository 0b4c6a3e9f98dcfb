/*
 * Tests the configuration layer with no unit attached. ConfigAppLayer is driven over a FileIO
 * record file or an in-memory link, RawParamFilter is checked per unit type, packets are counted,
 * and the version parser is checked across a reset. Each test builds its own collection or file,
 * so no test depends on another's state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FMConfiguration;
using Xunit;

public class FMConfigurationTests
{
    /// <summary>
    /// Four entries with ids from 1 to 9999 and values of one to three bytes, so a round trip
    /// covers both small and large ids.
    /// </summary>
    static RawParameterCollection Sample()
    {
        var ps = new RawParameterCollection();
        ps[1] = new byte[] { 5 };
        ps[2] = new byte[] { 0x10, 0x27 };
        ps[1200] = new byte[] { 1, 2, 3 };
        ps[9999] = System.Text.Encoding.ASCII.GetBytes("abc");
        return ps;
    }

    [Fact]
    public void FileIO_SavesAndLoadsConfiguration()
    {
        string path = Path.GetTempFileName();
        // The writer and the reader are separate layers on separate FileIO objects, so the values
        // can reach the second one only through the file.
        new ConfigAppLayer { dataLink = new FileIO(path) }.SetConfig(Sample());
        var back = new ConfigAppLayer { dataLink = new FileIO(path) }.GetConfig();
        Assert.Equal(new[] { 1, 2, 1200, 9999 }, back.Ids.OrderBy(i => i));
        Assert.Equal(new byte[] { 0x10, 0x27 }, back[2]);
        Assert.Equal(new byte[] { 26, 0, 1 }, File.ReadAllBytes(path).Take(3));
        // An id that is not in the collection makes the indexer throw instead of yielding null.
        Assert.Throws<ParameterNotFoundException>(() => back[3]);
        File.Delete(path);
    }

    [Fact]
    public void FileIO_RejectsRecordOutOfSequence()
    {
        string path = Path.GetTempFileName();
        // A hand-built file whose records break the expected sequence; reading it must fail with
        // ApplicationException instead of returning partial data.
        File.WriteAllBytes(path, new byte[] { 8, 0, 2, 1, 0, 1, 0, 1, 5 });
        Assert.Throws<System.ApplicationException>(() => new FileIO(path).ReadConfig());
        File.Delete(path);
    }

    [Fact]
    public void RawParamFilter_DropsIdsTheHardwareLacks()
    {
        var ps = Sample();
        ps[150] = new byte[] { 1 };
        Assert.Contains(150, new RawParamFilter("Pro4").Filter(ps).Ids);
        var plug = new RawParamFilter("Plug4").Filter(ps).Ids.ToList();
        Assert.DoesNotContain(150, plug);
        Assert.Contains(1200, plug);
    }

    [Fact]
    public void ConfigAppLayer_SplitsIntoPacketsOfAtMost509Bytes()
    {
        var ps = new RawParameterCollection();
        for (int i = 0; i < 40; i++) ps[i] = new byte[10];
        // The forty ten-byte values already total 400 bytes, and with what each entry adds around
        // its value they no longer fit one 509-byte packet, so two packets are counted; an empty
        // collection still counts as one.
        Assert.Equal(2, new ConfigAppLayer().CountPackets(ps));
        Assert.Equal(1, new ConfigAppLayer().CountPackets(new RawParameterCollection()));
    }

    [Fact]
    public void ParserVersions_StartsAfreshOnReset()
    {
        var parser = (Communication.Parser)System.Activator.CreateInstance(typeof(FMVersion).Assembly.GetType("FMConfiguration.ParserVersions"));
        foreach (var b in System.Text.Encoding.ASCII.GetBytes("Bootloader: 50 2C\r\nFirmware: 1\r\nHardware: 2\r\n"))
            parser.addByte(b);
        Assert.Equal(Communication.Parser.ParserResult.Completed, parser.result);
        parser.reset();
        foreach (var b in System.Text.Encoding.ASCII.GetBytes("Firmware: 3\r\n"))
            parser.addByte(b);
        // After reset, a lone Firmware line leaves the parser Parsing, so lines fed before the
        // reset no longer count toward completion.
        Assert.Equal(Communication.Parser.ParserResult.Parsing, parser.result);
    }

    /// <summary>
    /// In-memory IDataLink that returns whatever Packets holds; WriteConfig copies each packet to
    /// an array, so a lazily built sequence is captured as it was written.
    /// </summary>
    class PacketsLink : IDataLink
    {
        public IEnumerable<IEnumerable<byte>> Packets;
        public IEnumerable<IEnumerable<byte>> ReadConfig() { return Packets; }
        public void WriteConfig(IEnumerable<IEnumerable<byte>> packets) { Packets = packets.Select(p => p.ToArray()).ToList(); }
        public int MaxPayloadSize => 509;
        public System.Func<string> GetPassword { get; set; }
        public void Dispose() { }
    }

    [Fact]
    public void ConfigAppLayer_TruncatedEntryEndsThePacket()
    {
        // One packet whose second entry is cut short: the read keeps the first entry and stops at
        // the break instead of throwing.
        var link = new PacketsLink { Packets = new[] { new byte[] { 2, 0, 1, 0, 1, 7, 2, 0, 5, 1 } } };
        var ps = new ConfigAppLayer { dataLink = link }.GetConfig();
        Assert.Equal(new[] { 1 }, ps.Ids);
    }
}
