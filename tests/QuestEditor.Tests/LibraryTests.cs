/*
 * Round-trips fixed-size byte records through Monster, Quest and QuestInfo. It also checks that
 * MHWCrypt decrypts its own output and rejects bad input, and that Tool reads monsterID.txt from
 * the current folder. Records start as seeded random bytes; the tests then place known values at
 * the offsets each class reads and expect every other byte back unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using QuestEditor;
using QuestEditor.Class;
using QuestEditor.Structs;
using Xunit;

// The library classes read and write their byte records, the cipher and monsterID.txt.
public class LibraryTests
{
    static byte[] Record(int length, int seed)
    {
        var bytes = new byte[length];
        // A fixed seed gives the same bytes on every run, so any failure repeats.
        new Random(seed).NextBytes(bytes);
        return bytes;
    }

    [Fact]
    public void MonsterReadsAndWritesItsEntryByteForByte()
    {
        var bytes = Record(65, 1);
        // Offsets 0, 12, 13 and 29 hold the ID, the tempered flag byte, the health and the size;
        // the rest stays random and must come back unchanged.
        BitConverter.GetBytes(42).CopyTo(bytes, 0);
        bytes[12] = 1;
        BitConverter.GetBytes(5000).CopyTo(bytes, 13);
        BitConverter.GetBytes(120).CopyTo(bytes, 29);
        var monster = new Monster(bytes);
        Assert.Equal(new object[] { 42, true, 5000, 120 }, new object[] { monster.MonsterID, monster.IsTempered, monster.Health, monster.Size });
        Assert.Equal(bytes, monster.ToBytes());

        // An empty slot (-1) writes zeros for all but the ID and Size, still 65 bytes.
        monster.MonsterID = -1;
        var empty = new byte[65];
        BitConverter.GetBytes(-1).CopyTo(empty, 0);
        BitConverter.GetBytes(120).CopyTo(empty, 29);
        Assert.Equal(empty, monster.ToBytes());
    }

    [Fact]
    public void QuestReadsAndWritesItsRecordByteForByte()
    {
        var bytes = Record(110, 2);
        // Level, targets and mounts are read from their low byte alone.
        foreach (var i in new[] { 11, 88, 90, 96, 98 }) bytes[i] = 0;
        var quest = new Quest(bytes);
        // Map and IsMore are four-byte ints at 23 and 99, and Target2 is a single byte at 95.
        Assert.Equal(BitConverter.ToInt32(bytes, 23), quest.Map);
        Assert.Equal(BitConverter.ToInt32(bytes, 99), quest.IsMore);
        Assert.Equal(bytes[95], quest.Target2);
        Assert.Equal(bytes, quest.ToBytes());

        quest.Money = 123456;
        quest.Mount2 = 7;
        var written = quest.ToBytes();
        Assert.Equal(bytes.Length, written.Length);
        // Money is written back at 51 and Mount2 as a two-byte value at 97, while the untouched
        // IsMore keeps its bytes.
        Assert.Equal(123456, BitConverter.ToInt32(written, 51));
        Assert.Equal(7, BitConverter.ToInt16(written, 97));
        Assert.Equal(BitConverter.ToInt32(bytes, 99), BitConverter.ToInt32(written, 99));
    }

    [Fact]
    public void QuestInfoReadsTheStringBlockAtItsOffsetAndWritesItBack()
    {
        var names = new[] { "Hunt", "Target", "Miss", "Client", "Request", "Sub", "I1", "I2", "I3", "I4", "I5" };
        // The string block starts after 2607 random bytes, and the constructor must find it there.
        Func<byte[], QuestInfo> info = block => new QuestInfo(Record(2607, 3).Concat(block).ToArray());
        Func<QuestInfo, string[]> read = i => new[] { i.QUEST_NAME, i.TARGET, i.MISS, i.CLIENT, i.REQUEST_TXT, i.SUB_TARGET,
            i.INFO1, i.INFO2, i.INFO3, i.INFO4, i.INFO5 };
        // Eleven zero-terminated names followed by 0x7F.
        var bytes = Encoding.ASCII.GetBytes(string.Join("\0", names) + "\0\x7f");
        Assert.Equal(names, read(info(bytes)));
        // StrToHex gives a name's bytes as upper-case hex pairs separated by spaces, the same text
        // BitConverter.ToString gives once its dashes become spaces.
        Assert.Equal(BitConverter.ToString(bytes).Replace("-", " "),
            string.Join(" 00 ", read(info(bytes)).Select(new QuestInfo().StrToHex)) + " 00 7F");

        // Two zeros in a row are an empty string, the first byte's zero too.
        names[0] = names[2] = "";
        Assert.Equal(names, read(info(Encoding.ASCII.GetBytes(string.Join("\0", names) + "\0\x7f"))));
    }

    [Fact]
    public void MHWCryptDecryptsWhatItEncryptsAndRefusesOtherBlockSizes()
    {
        var block = Record(8, 4);
        // The test's own bytes stand in the placeholder key tables for this run, then zeros again.
        var tables = typeof(MHWCrypt).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
            .Where(field => field.Name.StartsWith("key_")).Select(field => (byte[])field.GetValue(null)).ToArray();
        try
        {
            for (int i = 0; i < tables.Length; i++) new Random(10 + i).NextBytes(tables[i]);
            foreach (var kind in new[] { "mib", "sav" })
            {
                // For both kinds, encryption must change the 8-byte block and decryption must
                // restore it.
                Assert.NotEqual(block, MHWCrypt.Encrypt(block, kind));
                Assert.Equal(block, MHWCrypt.Decrypt(MHWCrypt.Encrypt(block, kind), kind));
            }
        }
        finally
        {
            foreach (var table in tables) Array.Clear(table, 0, table.Length);
        }
        // An unknown kind gives an empty array, not an exception, while 7 and 9 bytes do throw
        // with the size in the message.
        Assert.Empty(MHWCrypt.Encrypt(block, "other"));
        Assert.Equal("Invalid data size 7", Assert.Throws<Exception>(() => MHWCrypt.Encrypt(new byte[7], "mib")).Message);
        Assert.Equal("Invalid data size 9", Assert.Throws<Exception>(() => MHWCrypt.Decrypt(new byte[9], "sav")).Message);
    }

    [Fact]
    public void ToolReadsMonsterIdsFromTheWorkingFolderAndTheEditorKeepsAnUnlistedOne()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "monsterID.txt"), "0:Alpha\n12:Beta\n", Encoding.UTF8);
        var previous = Directory.GetCurrentDirectory();
        try
        {
            // Tool.MonsterDic reads monsterID.txt relative to the current folder, so the test
            // moves there and moves back afterwards.
            Directory.SetCurrentDirectory(folder);
            Assert.Equal(new[] { "0:Alpha", "12:Beta" }, Tool.MonsterDic.Select(p => p.Key + ":" + p.Value));

            var bytes = Record(65, 5);
            BitConverter.GetBytes(57).CopyTo(bytes, 0);
            // ID 57 is not listed in the file, yet GetByte writes it back unchanged.
            Assert.Equal(57, BitConverter.ToInt32(new MonsterEditor(new Monster(bytes)).GetByte(), 0));
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(folder, true);
        }
    }
}
