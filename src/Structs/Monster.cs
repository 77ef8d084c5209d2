/*
 * Holds one monster entry as a fixed 65-byte record and converts between that record and typed
 * properties. The byte-array constructor reads every field at fixed offsets with BitConverter, and
 * ToBytes writes them back in the same order. A record read and then written unchanged comes back
 * byte for byte, except that a nonzero flag byte is written back as 1. A MonsterID of -1 marks an
 * empty entry: ToBytes then writes zeros for every field except the ID and Size. Multi-byte values
 * use the machine's byte order.
 */
using System.Collections.Generic;

namespace QuestEditor.Structs
{
    public class Monster
    {
        /// <summary>
        /// Stored as one byte at offset 12; any nonzero byte reads as true, and ToBytes writes it
        /// back as 1 or 0.
        /// </summary>
        private bool _isTempered = false;
        private int _attPow;
        private int _health;
        /// <summary>
        /// -1 is the empty-entry marker that ToBytes checks, so a Monster built with the
        /// parameterless constructor starts as an empty entry.
        /// </summary>
        private int _monsterID = -1;
        /// <summary>
        /// Default of 100 for new entries; Size is the only field besides the ID that ToBytes keeps
        /// for an empty entry.
        /// </summary>
        private int _size = 100;
        /// <summary>
        /// The numbered fields hold their ints so they can be written back at the same offsets they
        /// were read from.
        /// </summary>
        private int _unknow1;
        private int _unknow2;
        private int _unknow3;
        private int _unknow4;
        private int _unknow5;
        private int _unknow6;
        private int _unknow7;
        private int _unknow8;
        private int _unknow9;
        private int _unknow10;
        private int _unknow11;
        private int _unknow12;

        public Monster()
        {
        }

        /// <summary>
        /// Reads a 65-byte record from index 0: ints at 0, 4 and 8, the flag byte at 12, then
        /// thirteen ints from 13 to 61, each four bytes after the previous one. The one-byte flag
        /// is why the later offsets are odd; for example, Health sits at 13 rather than 16. An
        /// array shorter than 65 bytes makes BitConverter throw, and bytes past 65 are ignored.
        /// </summary>
        public Monster(byte[] bytes)
        {
            MonsterID = System.BitConverter.ToInt32(bytes, 0);
            Unknow1 = System.BitConverter.ToInt32(bytes, 4);
            Unknow2 = System.BitConverter.ToInt32(bytes, 8);
            IsTempered = System.BitConverter.ToBoolean(bytes, 12);
            Health = System.BitConverter.ToInt32(bytes, 13);
            AttPow = System.BitConverter.ToInt32(bytes, 17);
            Unknow3 = System.BitConverter.ToInt32(bytes, 21);
            Unknow4 = System.BitConverter.ToInt32(bytes, 25);
            Size = System.BitConverter.ToInt32(bytes, 29);
            Unknow5 = System.BitConverter.ToInt32(bytes, 33);
            Unknow6 = System.BitConverter.ToInt32(bytes, 37);
            Unknow7 = System.BitConverter.ToInt32(bytes, 41);
            Unknow8 = System.BitConverter.ToInt32(bytes, 45);
            Unknow9 = System.BitConverter.ToInt32(bytes, 49);
            Unknow10 = System.BitConverter.ToInt32(bytes, 53);
            Unknow11 = System.BitConverter.ToInt32(bytes, 57);
            Unknow12 = System.BitConverter.ToInt32(bytes, 61);
        }

        public int MonsterID { get { return _monsterID; } set { _monsterID = value; } }

        public bool IsTempered { get { return _isTempered; } set { _isTempered = value; } }

        public int Size { get { return _size; } set { _size = value; } }

        public int AttPow { get { return _attPow; } set { _attPow = value; } }

        public int Health { get { return _health; } set { _health = value; } }

        public int Unknow11 { get { return _unknow11; } set { _unknow11 = value; } }

        public int Unknow12 { get { return _unknow12; } set { _unknow12 = value; } }

        // The rest I have no clue what to call
        public int Unknow1 { get { return _unknow1; } set { _unknow1 = value; } }

        public int Unknow2 { get { return _unknow2; } set { _unknow2 = value; } }

        public int Unknow3 { get { return _unknow3; } set { _unknow3 = value; } }

        public int Unknow4 { get { return _unknow4; } set { _unknow4 = value; } }

        public int Unknow5 { get { return _unknow5; } set { _unknow5 = value; } }

        public int Unknow6 { get { return _unknow6; } set { _unknow6 = value; } }

        public int Unknow7 { get { return _unknow7; } set { _unknow7 = value; } }

        public int Unknow8 { get { return _unknow8; } set { _unknow8 = value; } }

        public int Unknow9 { get { return _unknow9; } set { _unknow9 = value; } }

        public int Unknow10 { get { return _unknow10; } set { _unknow10 = value; } }

        /// <summary>
        /// Builds the record in the same field order the byte-array constructor reads, so offsets
        /// stay in step; reordering either side breaks the round trip.
        /// </summary>
        public byte[] ToBytes()
        {
            var result = new List<byte>();

            // An empty entry drops the other stored values: health, attack and the numbered fields
            // are written as zeros even if set, and the flag as false. For example, ID -1 and Size
            // 100 give FF FF FF FF, twenty-five zero bytes, then 64 00 00 00 at offset 29, then
            // thirty-two zero bytes, on a little-endian machine.
            if (MonsterID == -1)
            {
                result.AddRange(System.BitConverter.GetBytes(MonsterID));
                // GetBytes(0) picks the int overload, so each zero takes four bytes and matches
                // the field width.
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                // GetBytes(false) is a single byte, which keeps the flag at one byte as in the
                // read layout.
                result.AddRange(System.BitConverter.GetBytes(false));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(Size));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
                result.AddRange(System.BitConverter.GetBytes(0));
            }
            else //Normal Monster
            {
                result.AddRange(System.BitConverter.GetBytes(MonsterID));
                result.AddRange(System.BitConverter.GetBytes(Unknow1));
                result.AddRange(System.BitConverter.GetBytes(Unknow2));
                result.AddRange(System.BitConverter.GetBytes(IsTempered));
                result.AddRange(System.BitConverter.GetBytes(Health));
                result.AddRange(System.BitConverter.GetBytes(AttPow));
                result.AddRange(System.BitConverter.GetBytes(Unknow3));
                result.AddRange(System.BitConverter.GetBytes(Unknow4));
                result.AddRange(System.BitConverter.GetBytes(Size));
                result.AddRange(System.BitConverter.GetBytes(Unknow5));
                result.AddRange(System.BitConverter.GetBytes(Unknow6));
                result.AddRange(System.BitConverter.GetBytes(Unknow7));
                result.AddRange(System.BitConverter.GetBytes(Unknow8));
                result.AddRange(System.BitConverter.GetBytes(Unknow9));
                result.AddRange(System.BitConverter.GetBytes(Unknow10));
                result.AddRange(System.BitConverter.GetBytes(Unknow11));
                result.AddRange(System.BitConverter.GetBytes(Unknow12));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Declared without override, so this runs only when called through a Monster-typed
        /// reference; calls through an object reference, such as string formatting, use the base
        /// method.
        /// </summary>
        public string ToString()
        {
            return "";
        }
    }
}
