/*
 * Wraps a raw quest record, exposing selected values at fixed offsets as public fields and writing
 * edits back over a copy of the original bytes. The constructor keeps the caller's array and
 * parses from it. ToBytes copies that array and overwrites each editable field in place, so every
 * byte not covered by a written field passes through unchanged. The record must be at least 103
 * bytes long, since IsMore reads four bytes at 99.
 */
using System.Collections.Generic;

namespace QuestEditor.Structs
{
    public class Quest
    {
        private byte[] _quest;
        public int IsMore;

        public short Level;
        public int Map;
        public int Money;
        public int PayMoney;
        public int QuestID;
        public int Time;

        public int Type;
        public int Type2;
        public short icon1;
        public short icon2;
        public short icon3;
        public short icon4;
        public short icon5;
        public short HR;
        public short Target1;
        public short Target2;
        public short Mount1;
        public short Mount2;

        public Quest(byte[] quest)
        {
            _quest = quest;

            QuestID = System.BitConverter.ToInt32(_quest, 6);
            // Only the single byte at 10 is read, but ToBytes writes Level as a two-byte short, so
            // byte 11 becomes its high byte, which is 0 for any level from 0 to 255.
            Level = _quest[10];
            Map = System.BitConverter.ToInt32(_quest, 23);
            Money = System.BitConverter.ToInt32(_quest, 51);
            PayMoney = System.BitConverter.ToInt32(_quest, 55);
            Time = System.BitConverter.ToInt32(_quest, 63);
            // The icon values are read only; ToBytes does not write them, so bytes 68–77 keep
            // their stored values.
            icon1 = System.BitConverter.ToInt16(_quest, 68);
            icon2 = System.BitConverter.ToInt16(_quest, 70);
            icon3 = System.BitConverter.ToInt16(_quest, 72);
            icon4 = System.BitConverter.ToInt16(_quest, 74);
            icon5 = System.BitConverter.ToInt16(_quest, 76);
            
            HR = System.BitConverter.ToInt16(_quest, 78);
            Type = System.BitConverter.ToInt32(_quest, 83);
            IsMore = System.BitConverter.ToInt32(_quest, 99);

            // Target and mount values read one byte each, yet ToBytes writes two, so bytes 88, 90,
            // 96 and 98 become the high byte of each short.
            Target1 = _quest[87];
            Mount1 = _quest[89];
            Type2 = System.BitConverter.ToInt32(_quest, 91);
            Target2 = _quest[95];
            Mount2 = _quest[97];
        }

        public byte[] ToBytes()
        {
            var result = new List<byte>();

            // Working on a list copy leaves the stored array untouched, so every call to ToBytes
            // starts from the original bytes.
            result.AddRange(_quest);
            // Each edit removes exactly as many bytes as it inserts (two for a short, four for an
            // int), so the length never changes and later offsets stay valid, which also lets the
            // edits run in any order. For example, Money = 500 replaces bytes 51–54 with F4 01 00
            // 00 on a little-endian machine.
            result.RemoveRange(10, 2);
            result.InsertRange(10, System.BitConverter.GetBytes(Level));

            result.RemoveRange(23, 4);
            result.InsertRange(23, System.BitConverter.GetBytes(Map));

            result.RemoveRange(51, 4);
            result.InsertRange(51, System.BitConverter.GetBytes(Money));

            result.RemoveRange(55, 4);
            result.InsertRange(55, System.BitConverter.GetBytes(PayMoney));

            result.RemoveRange(63, 4);
            result.InsertRange(63, System.BitConverter.GetBytes(Time));

            result.RemoveRange(78, 2);
            result.InsertRange(78, System.BitConverter.GetBytes(HR));

            result.RemoveRange(83, 4);
            result.InsertRange(83, System.BitConverter.GetBytes(Type));

            result.RemoveRange(91, 4);
            result.InsertRange(91, System.BitConverter.GetBytes(Type2));

            result.RemoveRange(99, 4);
            result.InsertRange(99, System.BitConverter.GetBytes(IsMore));

            result.RemoveRange(87, 2);
            result.InsertRange(87, System.BitConverter.GetBytes(Target1));

            result.RemoveRange(89, 2);
            result.InsertRange(89, System.BitConverter.GetBytes(Mount1));

            result.RemoveRange(95, 2);
            result.InsertRange(95, System.BitConverter.GetBytes(Target2));

            result.RemoveRange(97, 2);
            result.InsertRange(97, System.BitConverter.GetBytes(Mount2));

            return result.ToArray();
        }
    }
}
