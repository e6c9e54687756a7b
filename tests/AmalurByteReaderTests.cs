/*
 * Builds readers over byte arrays joined end to end and checks three behaviours: reading a name
 * past a minimum length, the weapon test on the bytes after a name, and finding a weapon's
 * attribute records from its name offset.
 */
using System.Linq;
using System.Text;
using KingdomsofAmalurReckoningSaveEditer;
using Xunit;

public class AmalurByteReaderTests
{
    private static AmalurByteReader ReaderOf(params byte[][] parts)
    {
        return new AmalurByteReader { BtList = parts.SelectMany(p => p).ToArray() };
    }

    [Fact]
    public void NameRunsPastMinimumLengthAndStopsAtFirstOtherByte()
    {
        AmalurByteReader reader = ReaderOf(new byte[] { 0 }, Encoding.ASCII.GetBytes("Sword_of Az9-x"));
        Assert.Equal("Sword_of Az9", reader.GetStringByIndexAndMinLength(1, 2));
    }

    [Theory]
    [InlineData(5, true)] // ends on the 10th byte after the gap
    [InlineData(6, false)] // runs past those 10 bytes
    [InlineData(-1, false)] // no pattern
    public void WeaponPatternMustStandInTheTenBytesAfterTheName(int offset, bool expected)
    {
        // The filler of 7 keeps the pattern from appearing by chance, and after[0] is the gap
        // byte.
        byte[] after = Enumerable.Repeat((byte)7, 20).ToArray();
        if (offset >= 0)
        {
            new byte[] { 0, 0, 0, 0x68, 0xD5 }.CopyTo(after, 1 + offset);
        }
        AmalurByteReader reader = ReaderOf(Encoding.ASCII.GetBytes("Axe"), after);
        Assert.Equal(expected, reader.IsIndexAndLengthIsWeapon(0, 3));
    }

    [Fact]
    public void WeaponAttributesAreFoundFromItsName()
    {
        // Layout: byte 2 at offset 3 is the head, two 8-byte records sit at 7 and 15, then 23
        // zeros, then the name at 46.
        AmalurByteReader reader = ReaderOf(
            new byte[] { 9, 9, 9, 2, 0, 0, 0 },
            new byte[] { 0x0A, 0x3C, 0x01, 0, 0xFF, 0xFF, 0xFF, 0xFF },
            new byte[] { 0x05, 0x00, 0x10, 0, 0xFF, 0xFF, 0xFF, 0xFF },
            new byte[23],
            Encoding.ASCII.GetBytes("Axe"));
        int head = reader.getAttHeadByWeaponNameIndex(46);
        Assert.Equal(3, head);
        var attributes = reader.getAttDictionaryByAttHeadIndex(head);
        Assert.Equal(new[] { 7, 15 }, attributes.Select(a => a.Index));
        // Each expected name is the record's first three bytes in reverse order, written as hex.
        Assert.Equal(new[] { "013C0A", "100005" }, attributes.Select(a => a.Name));
    }
}
