/*
 * Extracts a quest's text entries by turning the record's bytes from offset 2607 onward into hex
 * text, splitting it at zero bytes and decoding each piece as UTF-8 into eleven public string
 * fields. Two helpers convert between strings and hex text.
 */
using System;
using System.Globalization;
using System.Text;

namespace QuestEditor.Structs
{
    public class QuestInfo
    {
        public string QUEST_NAME;
        public string TARGET;
        public string MISS;
        public string CLIENT;
        public string REQUEST_TXT;
        public string SUB_TARGET;
        public string INFO1;
        public string INFO2;
        public string INFO3;
        public string INFO4;
        public string INFO5;
        private byte[] _info;

        public QuestInfo()
        {
        }

        /// <summary>
        /// Encodes with the platform default encoding and joins the hex pairs with spaces, so "AB"
        /// gives "41 42".
        /// </summary>
        public string StrToHex(string mStr) //字符串转16进制
        {
            return BitConverter.ToString(Encoding.Default.GetBytes(mStr)).Replace("-", " ");
        }

        /// <summary>
        /// Strips dashes, then parses each two-character pair; a pair that is not valid hex becomes
        /// byte 0 instead of failing. An odd number of characters makes the last Substring throw.
        /// </summary>
        public string HexToStr(string mHex) //16进制转字符串
        {
            mHex = mHex.Replace("-", "");
            if (mHex.Length <= 0) return "";
            var vBytes = new byte[mHex.Length / 2];
            for (var i = 0; i < mHex.Length; i += 2)
                if (!byte.TryParse(mHex.Substring(i, 2), NumberStyles.HexNumber, null, out vBytes[i / 2]))
                    vBytes[i / 2] = 0;
            mHex = Encoding.UTF8.GetString(vBytes);
            return mHex;
        }

        public QuestInfo(byte[] info)
        {
            _info = info;
            // Splitting on "00-" treats each zero byte as the end of a string. Two zeros in a row
            // give an empty entry, and fewer than eleven strings makes the later indexes throw.
            var infos = BitConverter.ToString(info, 2607).Replace("00-", ";").Split(';');
            // For example, bytes 41 42 00 43 00 become "41-42-00-43-00", then "41-42-;43-00". The
            // first entry decodes to "AB", and the second keeps its unsplit final 00, so it
            // decodes to "C" followed by a NUL character.
            QUEST_NAME = HexToStr(infos[0]);
            TARGET = HexToStr(infos[1]);
            MISS = HexToStr(infos[2]);
            CLIENT = HexToStr(infos[3]);
            REQUEST_TXT = HexToStr(infos[4]);
            SUB_TARGET = HexToStr(infos[5]);
            INFO1 = HexToStr(infos[6]);
            INFO2 = HexToStr(infos[7]);
            INFO3 = HexToStr(infos[8]);
            INFO4 = HexToStr(infos[9]);
            INFO5 = HexToStr(infos[10]);
        }
    }
}
