/*
 * Static conversions between strings, Base64 text, hexadecimal text, byte arrays and bit arrays,
 * plus grid position labels and token picking. The hex and bit helpers build on each other:
 * SwitchToAssmCode packs bit groups with BoolToByte and prints them with ByteToHexa. GlobalCrypt
 * uses HexaToByte and ByteToHexa to move ciphertext to and from text. No state is kept between
 * calls.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Security.Cryptography;


namespace GlobalClass
{
    public class GlobalConvert
    {
        /// <summary>
        /// Encodes the UTF-16 little-endian bytes of cSource as Base64. The buffer is about 4/3 of
        /// the byte count, rounded up to a multiple of 4: "Ab" gives 4 bytes, then 5, then 8
        /// characters.
        /// </summary>
        public static string StringToBase64UUEncoded(string cSource)
        {
            if (cSource.Length == 0) return string.Empty;

            byte[] bytes = new UnicodeEncoding().GetBytes(cSource);
            long pad = (long)(1.33333333333333333 * bytes.Length);

            if (pad % 4 != 0) pad += (4 - (pad % 4));

            char[] chars = new char[pad];

            Convert.ToBase64CharArray(bytes, 0, bytes.Length, chars, 0);

            return new string(chars);
        }

        /// <summary>
        /// Reverses StringToBase64UUEncoded, so cSource must be Base64 of UTF-16 bytes; an empty
        /// string returns empty.
        /// </summary>
        public static string Base64UUEncodedToString(string cSource)
        {
            if (cSource.Length == 0) return string.Empty;

            char[] chars = cSource.ToCharArray();

            byte[] bytes = Convert.FromBase64CharArray(chars, 0, chars.Length);

            return new UnicodeEncoding().GetString(bytes);
        }

        /// <summary>
        /// Emits one hex digit per byte, taken from its low nibble only, and returns "" if the
        /// range runs past the array. The check digit is the low nibble of a position-weighted sum:
        /// {0x12, 0x0A} gives "2A", sum 1*2+2*10=22, check '6', so "2A6". Wrapping of nSum leaves
        /// that nibble unchanged.
        /// </summary>
        public static string ByteToHexa2(byte[] vByte, int nStart, int nCount, bool bCheck)
        {
            if (vByte.Length < nStart + nCount) return "";

            byte nValue;
            byte nSum = 0;

            StringBuilder s = new StringBuilder();

            for (int i = nStart; i < nStart + nCount; i++)
            {
                nValue = (byte)(vByte[i] & 0x0f);

                // 0x30 is '0' and 0x37+10 is 'A', so values 0–15 map to 0–9 and A–F.
                s.Append((char)((nValue < 10) ? (0x30 + nValue) : (0x37 + nValue)));

                nSum += (byte)((i - nStart + 1) * nValue);
            }
            if (bCheck)
            {
                nValue = (byte)(nSum & 0x0f);

                s.Append((char)((nValue < 10) ? (0x30 + nValue) : (0x37 + nValue)));
            }
            return s.ToString();
        }

        /// <summary>
        /// Parses two hex digits per byte, so "ABC" becomes "0ABC" and then {0x0A, 0xBC}. Any pair
        /// that fails to parse makes the whole result an empty array.
        /// </summary>
        public static byte[] HexaToByte(string sHexa)
        {
            // fügt ggf. führende Null ein
            if (sHexa.Length % 2 > 0) sHexa = "0" + sHexa;

            int nLength = sHexa.Length;
            byte[] vByte = new byte[nLength / 2];

            for (int i = 0; i < nLength / 2; i++)
                if (!byte.TryParse(sHexa.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out vByte[i]))
                    return new byte[0];
            return vByte;
        }

        public static string ByteToHexa(byte[] vByte)
        {
            StringBuilder s = new StringBuilder();

            int nLength = vByte.Length;

            for (int i = 0; i < nLength; i++)
                s.Append(string.Format("{0:X2}",vByte[i]));
            return s.ToString();
        }

        /// <summary>
        /// Bit j of byte i goes to index i*8+j, least significant bit first. BoolToByte reverses
        /// this and pads a partial last byte with zero bits, so 10 flags give 2 bytes.
        /// </summary>
        public static bool[] ByteToBool(byte[] vByte)
        {
            int nLength = vByte.Length;
            bool[] vBool = new bool[nLength * 8];

            for (int i = 0; i < nLength; i++)
                for (int j = 0; j < 8; j++)
                    vBool[i * 8 + j] = (vByte[i] & (1 << j)) > 0;

            return vBool;
        }

        public static byte[] BoolToByte(bool[] vBool)
        {
            int nLength = vBool.Length;
            byte[] vByte = new byte[(nLength + 7) / 8];

            for (int i = 0; i < nLength; i++)
                if(vBool[i]) vByte[i / 8] |= (byte)(1 << (i % 8));

            return vByte;
        }

        /// <summary>
        /// Packs like BoolToByte, with switch i*8+j becoming bit j of byte i, but only when the
        /// count is a non-zero multiple of 8; otherwise vData is empty. The loop starts at j=7 and
        /// shifts after every bit but the last, so switch i*8+7 ends as the top bit.
        /// </summary>
        public static void SwitchToAssmData(bool[] vSwitch, out byte[] vData)
        {
            if (vSwitch.Length == 0 || vSwitch.Length % 8 > 0)
            {
                vData = new byte[0];
                return;
            }

            int nLength = vSwitch.Length / 8;

            vData = new byte[nLength];

            int nByte;

            for (int i = 0; i < nLength; i++)
            {
                nByte = 0;
                for (int j = 7; j >= 0; j--)
                {
                    if (vSwitch[i * 8 + j]) nByte++;
                    if (j > 0) nByte <<= 1;
                }
                vData[i] = (byte)nByte;
            }
        }

        /// <summary>
        /// Prints each group of 16 switches as four hex digits, the byte from switches 8–15 first
        /// and then switches 0–7, each group followed by a space. "- " goes before groups 6, 12 and
        /// so on. Sixteen switches with only switch 0 set give "0001 ". A count that is zero or not
        /// a multiple of 16 leaves cCode empty.
        /// </summary>
        public static void SwitchToAssmCode(bool[] vSwitch, out string cCode)
        {
            cCode = string.Empty;

            if (vSwitch.Length == 0 || vSwitch.Length % 16 > 0) return;

            int nLength = vSwitch.Length / 16;
            bool[] vHead = new bool[8];

            for (int i = 0; i < nLength; i++)
            {
                if (i > 0)
                    if (i % 6 == 0) cCode += "- ";
                Array.Copy(vSwitch, i * 16 + 8, vHead, 0, 8);
                cCode += ByteToHexa(BoolToByte(vHead));
                Array.Copy(vSwitch, i * 16 + 0, vHead, 0, 8);
                cCode += ByteToHexa(BoolToByte(vHead));
                cCode += " ";
            }
        }

        /// <summary>
        /// y picks the row letters: 0–25 give A–Z, 26 and above give a doubled letter, so 27 is
        /// "BB". x is shown 1-based, so x=4, y=2 with bLeadZero gives "C05".
        /// </summary>
        public static string PosToText(int x, int y, bool bLeadZero)
        {
            string cRowFmt = bLeadZero ? "{0}{1:D2}" : "{0}{1:D}";
            string cRow = (y >= 26) ? new string((char)('A' + y - 26), 2) : new string((char)('A' + y), 1);

            return string.Format(cRowFmt, cRow, 1 + x);
        }

        /// <summary>
        /// Reverses PosToText. It accepts one letter, or a doubled letter A–F for rows 26–31, then
        /// one or two digits read as a 1-based column; anything after that is ignored. "bb12" gives
        /// y=27, x=11. x is -1 whenever it returns false.
        /// </summary>
        public static bool TextToPos(string sText, out int x, out int y)
        {
            x = y = -1;

            sText = sText.Trim();
            sText = sText.ToUpper();

            int nCount = sText.Length;

            if (nCount < 2) return false;

            string sCols = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string sRows = "0123456789";

            int nPos = 0;

            int nCol1 = sCols.IndexOf(sText[nPos++]);
            if (nCol1 < 0) return false;

            int nCol2 = sCols.IndexOf(sText[nPos++]);
            // A second letter must repeat the first and lie in A–F. If the character is not a
            // letter, nPos steps back so it is read as a digit.
            if (nCol2 >= 0)
                if ((nCol2 > 5) || (nCol2 != nCol1)) return false;

            y = nCol1;
            if (nCol2 >= 0) y += 26;
            else nPos--;

            int nRow1 = (nPos < nCount) ? sRows.IndexOf(sText[nPos++]) : -1;

            if (nRow1 < 0) return false;

            int nRow2 = (nPos < nCount) ? sRows.IndexOf(sText[nPos++]) : -1;

            x = nRow1;
            if (nRow2 >= 0) x = x * 10 + nRow2;
            x--;

            return true;
        }

        /// <summary>
        /// nIndex is 1-based, so ("a;b;c", 2, ';') gives "b". A zero, negative or past-the-end
        /// index returns an empty string.
        /// </summary>
        public static string TextToToken(string sText, int nIndex, char nSeparator)
        {
            // Aufsplitten
            string[] vText = sText.Split(nSeparator);

            if (nIndex <= 0 || nIndex > vText.Length) return string.Empty;

            return vText[nIndex - 1];
        }
    }
}
