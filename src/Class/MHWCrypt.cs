/*
 * Encrypts or decrypts one 8-byte block with a 16-round Feistel cipher in the Blowfish pattern,
 * keyed by one of two table pairs chosen by a type string. Encrypt and Decrypt check the input,
 * then call Crypt with the same tables; only the starting index into the 72-byte table differs,
 * which makes Crypt walk that table forwards or backwards. Crypt alternates two 32-bit halves
 * through BasicAlg, the round function, which reads the 4096-byte table as four 256-entry word
 * boxes.
 */
using System;

namespace QuestEditor.Class
{
    public static class MHWCrypt
    {
        // Placeholder key data; supply the real 4096-byte table.
        private static readonly byte[] key_4096_mib = new byte[4096];
        // Placeholder key data; supply the real 72-byte table.
        private static readonly byte[] key_72_mib = new byte[72];
        // Placeholder key data; supply the real 4096-byte table.
        private static readonly byte[] key_4096_sav = new byte[4096];
        // Placeholder key data; supply the real 72-byte table.
        private static readonly byte[] key_72_sav = new byte[72];

        /// <summary>
        /// Returned by both public methods for any type other than "mib" or "sav", so callers get a
        /// zero-length array instead of an exception.
        /// </summary>
        private static byte[] dummy = new byte[0];

        public static byte[] Encrypt(byte[] data, string type)
        {
            if (data == null)
            {
                throw new Exception("Data was null");
            }
            // Only a single 8-byte block is handled; longer buffers must be split by the caller.
            if (data.Length != 8)
            {
                throw new Exception("Invalid data size " + data.Length);
            }
            // The comparison is case-sensitive, so "MIB" falls through to the empty result.
            if (type == "mib")
            {
                // Both halves are read in the platform's byte order, and Crypt writes them back
                // the same way.
                return Crypt(key_72_mib, key_4096_mib, 0, BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4));
            }
            if (type == "sav")
            {
                return Crypt(key_72_sav, key_4096_sav, 0, BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4));
            }
            return dummy;
        }

        public static byte[] Decrypt(byte[] data, string type)
        {
            if (data == null)
            {
                throw new Exception("Data was null");
            }
            if (data.Length != 8)
            {
                throw new Exception("Invalid data size " + data.Length);
            }
            if (type == "mib")
            {
                // Starting at 17 rather than 0 makes Crypt count down, so the round keys are
                // applied in reverse order and encryption is undone.
                return Crypt(key_72_mib, key_4096_mib, 17, BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4));
            }
            if (type == "sav")
            {
                return Crypt(key_72_sav, key_4096_sav, 17, BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4));
            }
            return dummy;
        }

        /// <summary>
        /// With offset 0 the whitening and round words are entries 0, 1..16 and 17; with 17 they
        /// are 17, 16..1 and 0. The largest byte index is 17*4 = 68, which fits the 72-byte table.
        /// </summary>
        private static byte[] Crypt(byte[] key_72, byte[] key_4096, uint key72Offset, uint data, uint nextData)
        {
            bool opType = true;
            // Any nonzero start counts down; only 0 counts up.
            if (key72Offset != 0) opType = false;
            uint step0 = data ^ BitConverter.ToUInt32(key_72, (int)key72Offset * 4);
            opKey72Offset(opType, ref key72Offset);

            uint step1 = BasicAlg(key_72, key_4096, key72Offset, step0, nextData);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);
            step1 = BasicAlg(key_72, key_4096, key72Offset, step0, step1);
            opKey72Offset(opType, ref key72Offset);
            step0 = BasicAlg(key_72, key_4096, key72Offset, step1, step0);
            opKey72Offset(opType, ref key72Offset);

            step1 ^= BitConverter.ToUInt32(key_72, (int)key72Offset * 4);

            byte[] result = new byte[8];
            // step1 goes first, which cancels the swap left by the last round, so Decrypt can
            // invert Encrypt with the same routine.
            Array.Copy(BitConverter.GetBytes(step0), 0, result, 4, 4);
            Array.Copy(BitConverter.GetBytes(step1), 0, result, 0, 4);
            return result;
        }

        private static void opKey72Offset(bool type, ref uint key72Offset)
        {
            if (type)
            {
                key72Offset++;
            }
            else
            {
                key72Offset--;
            }
        }

        private static uint BasicAlg(byte[] key_72, byte[] key_4096, uint arr72Offset,
            uint prevStep1, uint prevStep2)
        {
            // Each byte of the input half picks an entry from its own 256-word box at 0x000,
            // 0x100, 0x200 or 0x300. For 0x11223344 the entries are 0x011, 0x122, 0x233 and 0x344;
            // the largest possible entry, 0x3FF, is byte 4092, inside the table.
            uint offset = BYTE2(prevStep1) + 0x100;
            uint box1Value = BitConverter.ToUInt32(key_4096, (int)offset * 4);
            uint tmpOffset = BYTE3(prevStep1);
            uint step1 = box1Value + BitConverter.ToUInt32(key_4096,(int) tmpOffset * 4);

            tmpOffset = BYTE1(prevStep1) + 0x200;
            uint step2 = step1 ^ BitConverter.ToUInt32(key_4096, (int)tmpOffset * 4);

            offset = BYTE(prevStep1) + 0x300;



            // Since + binds tighter than ^ in C#, this is (step2 + box value) ^ round key ^
            // prevStep2, the other half folded in.
            return step2 + BitConverter.ToUInt32(key_4096, (int)offset * 4) 
                ^ BitConverter.ToUInt32(key_72,(int) arr72Offset * 4)
                ^ prevStep2;
        }

        private static uint BYTE(uint data) { return (data & 0x000000FF); }
        private static uint BYTE1(uint data) { return (data & 0x0000FF00) >> 8; }
        private static uint BYTE2(uint data) { return (data & 0x00FF0000) >> 16; }
        private static uint BYTE3(uint data) { return (data & 0xFF000000) >> 24; }
    }
}
