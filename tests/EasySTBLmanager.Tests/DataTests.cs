/*
 * Checks the data classes on their own. A string table written to a memory stream and read back
 * keeps its key order and text, and a copy stays independent of later edits. A name map survives
 * the same round trip, and both FNV hashes match fixed values and ignore letter case.
 */
using System.IO;
using Xmods.DataLib;
using Xmods.Tools;
using Xunit;

public class DataTests
{
    static STBL RoundTrip(STBL table)
    {
        MemoryStream ms = new MemoryStream();
        table.WriteSTBL(new BinaryWriter(ms));
        // Rewinds the stream so the constructor reads from the start of what was just written.
        ms.Position = 0;
        return new STBL(new BinaryReader(ms));
    }

    [Fact]
    public void StringTable_KeepsOrderThroughWritingAndEditing()
    {
        STBL table = new STBL();
        table.Add(5, "five");
        table.Add(3, "drei ü 字");
        table.Add(9, "nine");
        table = RoundTrip(table);
        Assert.Equal(new ulong[] { 5, 3, 9 }, table.Keys);
        Assert.Equal(new[] { "0000000000000005", "0000000000000003", "0000000000000009" }, table.TextKeys);
        Assert.Equal(new[] { "five", "drei ü 字", "nine" }, table.TextStrings);

        STBL copy = new STBL(table);
        table.Update(3, "three");
        table.Update(1, "one");
        // Adding an existing key replaces its text in place, so 5 stays first; Update of the
        // unknown key 1 appends it at the end.
        table.Add(5, "FIVE");
        Assert.Equal(new[] { "FIVE", "three", "nine", "one" }, table.TextStrings);
        table.Remove(3);
        Assert.Equal(new ulong[] { 5, 9, 1 }, table.Keys);
        Assert.Equal(3, table.NumberStrings);
        Assert.Equal("", table.getText(3));
        Assert.Equal("drei ü 字", copy.getText(3));
    }

    [Fact]
    public void NameMap_ReadsBackWhatItWrites()
    {
        NameMap map = new NameMap();
        map.addName(0x07000000A1B2C3D4, "Strings_FRE_FR_0x07000000A1B2C3D4");
        MemoryStream ms = new MemoryStream();
        map.WriteFile(new BinaryWriter(ms));
        ms.Position = 0;
        map = new NameMap(new BinaryReader(ms));
        Assert.Equal("Strings_FRE_FR_0x07000000A1B2C3D4", map.getName(0x07000000A1B2C3D4));
        // The lower 32 bits alone are a different key, so a lookup needs the full 64-bit instance.
        Assert.Null(map.getName(0xA1B2C3D4));
    }

    [Fact]
    public void FNVhash_GivesFNV1OfTheLowerCaseText()
    {
        Assert.Equal(0x050C5D7Eu, FNVhash.FNV32("a"));
        Assert.Equal(0xAF63BD4C8601B7BEul, FNVhash.FNV64("a"));
        Assert.Equal(0x811C9DC5u, FNVhash.FNV32(""));
        Assert.Equal(FNVhash.FNV32("mykey"), FNVhash.FNV32("MyKey"));
        Assert.Equal(FNVhash.FNV64("mykey"), FNVhash.FNV64("MYKEY"));
    }
}
