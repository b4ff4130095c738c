/*
 * Encrypts and decrypts data with a 32-round block cipher on 64-bit blocks and a four-word key.
 * Text is wrapped for the cipher by padding, UTF-16 bytes and hex via GlobalConvert. Two forms of
 * user credential strings are unpacked with it. A null key selects the same fixed built-in key in
 * both directions, and both user decoders pass null. ByteToCrypt and StringToCrypt are a separate
 * keyless XOR scrambling.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Security.Cryptography;

using System.Runtime.InteropServices;

namespace GlobalClass
{
    public class GlobalCrypt
    {
        /// <summary>
        /// Encrypts vData in place, reading each 8-byte block as two UInt32 in machine byte order.
        /// It returns false without changing anything when the key lacks exactly four words or the
        /// length is zero or not a multiple of 8.
        /// </summary>
        public static bool Encrypt(ref Byte[] vData, UInt32[] vKey)
        {
            Int32 usLength;
            Int32 usCount;

            if (vKey == null) vKey = new UInt32[] { 0x01234567, 0x89ABCDEF, 0xFEDCBA98, 0x76543210 };
            if (vKey.Length != 4) return false;

            usLength = vData.Length;

            if (usLength % 8 != 0) return false;

            usCount = usLength / 8;

            if (usCount < 1) return false;

            for (int i = 0; i < usCount; i++)
            {
                UInt32 v0 = BitConverter.ToUInt32(vData, (i * 8 + 0));
                UInt32 v1 = BitConverter.ToUInt32(vData, (i * 8 + 4));

                UInt32 delta = 0x9e3779b9, sum = 0;

                for (int j = 0; j < 32; j++)
                {
                    // Basic cycle start 
                    sum += delta;
                    // In C#, + binds tighter than ^, so each step adds ((v1<<4)+k0) ^ (v1+sum) ^
                    // ((v1>>5)+k1). Unsigned overflow wraps in the default unchecked context, and
                    // Decrypt relies on that same wrapping.
                    v0 += ((v1 << 4) + vKey[0] ^ v1 + sum ^ (v1 >> 5) + vKey[1]);
                    v1 += ((v0 << 4) + vKey[2] ^ v0 + sum ^ (v0 >> 5) + vKey[3]);
                }
                BitConverter.GetBytes(v0).CopyTo(vData, (i * 8 + 0));
                BitConverter.GetBytes(v1).CopyTo(vData, (i * 8 + 4));
            }
            return true;
        }

        /// <summary>
        /// Pads with '_' to a multiple of 8 characters, so "abc" becomes "abc_____". Each char
        /// gives two bytes via BitConverter, which makes 16 bytes. Empty text or a rejected key
        /// gives an empty array.
        /// </summary>
        public static byte[] Encrypt(string sClearText, uint[] vKey)
        {
            if (sClearText.Length < 1) return new byte[0];

            // Padding von hinten mit '_' auf Vielfaches von 8
            while ((sClearText.Length % 8) > 0) sClearText += "_";

            char[] vChar = sClearText.ToCharArray();

            byte[] vByte = new byte[vChar.Length * 2];

            for (int i = 0; i < vChar.Length; i++)
                BitConverter.GetBytes(vChar[i]).CopyTo(vByte, i * 2);

            if (!Encrypt(ref vByte, vKey)) return new byte[0];

            return vByte;
        }

        /// <summary>
        /// Hex form of Encrypt at two digits per byte, so "abc" yields 32 characters; a failure
        /// yields an empty string.
        /// </summary>
        public static string EncryptText(string sClearText, uint[] vKey)
        {
            byte[] vCryptText = Encrypt(sClearText, vKey);
            return GlobalConvert.ByteToHexa(vCryptText);
        }

        public static bool Decrypt(ref Byte[] vData, UInt32[] vKey)
        {
            Int32 usLength;
            Int32 usCount;

            if (vKey == null) vKey = new UInt32[] { 0x01234567, 0x89ABCDEF, 0xFEDCBA98, 0x76543210 };
            if (vKey.Length != 4) return false;

            usLength = vData.Length;

            if (usLength % 8 != 0) return false;

            usCount = usLength / 8;

            if (usCount < 1) return false;

            for (int i = 0; i < usCount; i++)
            {

                UInt32 v0 = BitConverter.ToUInt32(vData, (i * 8 + 0));
                UInt32 v1 = BitConverter.ToUInt32(vData, (i * 8 + 4));

                // delta << 5 is delta*32 modulo 2^32, the sum reached after 32 encryption rounds.
                // The rounds here undo those steps in reverse order, subtracting v1's step before
                // v0's.
                UInt32 delta = 0x9e3779b9, sum = delta << 5;

                for (int j = 0; j < 32; j++)
                {
                    // Basic cycle start 
                    v1 -= ((v0 << 4) + vKey[2] ^ v0 + sum ^ (v0 >> 5) + vKey[3]);
                    v0 -= ((v1 << 4) + vKey[0] ^ v1 + sum ^ (v1 >> 5) + vKey[1]);
                    sum -= delta;
                }
                BitConverter.GetBytes(v0).CopyTo(vData, (i * 8 + 0));
                BitConverter.GetBytes(v1).CopyTo(vData, (i * 8 + 4));
            }
            return true;
        }

        /// <summary>
        /// vData is an array reference, so the caller's bytes are overwritten with plaintext. Each
        /// byte pair becomes one char, and trailing '_' are trimmed. This removes the padding along
        /// with any underscores the original text ended with.
        /// </summary>
        public static string Decrypt(byte[] vData, uint[] vKey)
        {
            if (vData.Length % 2 > 0) return "";

            if (!Decrypt(ref vData, vKey)) return "";

            StringBuilder s = new StringBuilder();

            for (int j = 0; j < vData.Length; j += 2)
                s.Append((char)BitConverter.ToUInt16(vData, j));

            return s.ToString().TrimEnd('_');
        }

        /// <summary>
        /// Invalid hex gives an empty array, which Decrypt rejects, so the result is an empty
        /// string.
        /// </summary>
        public static string DecryptText(string sCryptText, uint[] vKey)
        {
            byte[] vByte = GlobalConvert.HexaToByte(sCryptText);

            return Decrypt(vByte, vKey);
        }

        /// <summary>
        /// Works on a copy. Each byte becomes the XOR of itself and every later byte, which are
        /// still unchanged when read; then the last byte is inverted. {1,2,3} gives {0, 1, 0xFC}.
        /// An empty input returns an empty copy.
        /// </summary>
        public static byte[] ByteToCrypt(byte[] vByte)
        {
            byte[] vCrypt = new byte[vByte.Length];
            vByte.CopyTo(vCrypt, 0);

            int nLen = vCrypt.Length;
            if (nLen < 1) return vCrypt;

            for (int i = 0; i < nLen - 1; i++)
                for (int j = i + 1; j < nLen; j++)
                    vCrypt[i] ^= vCrypt[j];

            vCrypt[nLen - 1] = (byte)~vCrypt[nLen - 1];

            return vCrypt;
        }

        /// <summary>
        /// Only the low 8 bits of each char are kept before scrambling.
        /// </summary>
        public static byte[] StringToCrypt(string cText)
        {
            char[] vChar = cText.ToCharArray();
            byte[] vByte = new byte[vChar.Length];

            int nCnt = 0;
            foreach (char vCh in vChar) vByte[nCnt++] = (byte)vCh;

            return GlobalCrypt.ByteToCrypt(vByte);
        }

        /// <summary>
        /// Expects "header;vendor", where vendor is 96 hex digits. The 48 decrypted bytes hold a
        /// 16-byte user name padded with '#', a 16-byte password padded with '@', then data words.
        /// Outputs are filled only when the checksum matches and the header contains the user name.
        /// </summary>
        public static bool DecryptUser(string cCodeText, out string cUserName, out string cUserPwrd, out uint[] nUserData)
        {
            // valid User

            cUserName = string.Empty;
            cUserPwrd = string.Empty;
            nUserData = new uint[4];
            nUserData[0] = nUserData[1] = nUserData[2] = nUserData[3] = 0;
            // *** Erste Überprüfung ***********************************************************

            string[] cParts = cCodeText.Split(';');
            if (cParts.Length != 2) return false;

            string cHeader = cParts[0];
            string cVendor = cParts[1];

            if (cVendor.Length != 96) return false;

            byte[] vVendor = new byte[48];

            for (int i = 0; i < 48; i++)
                if (!byte.TryParse(cVendor.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out vVendor[i])) return false;

            // Entschlüsseln
            Decrypt(ref vVendor, null);

            // Werte herauslösen
            char[] vUserName = new char[16];
            for (int i = 0; i < 16; i++) vUserName[i] = (char)vVendor[i];

            char[] vUserPwrd = new char[16];
            for (int i = 0; i < 16; i++) vUserPwrd[i] = (char)vVendor[16 + i];

            string cUser = new string(vUserName);
            cUser = cUser.TrimEnd('#');
            string cPwrd = new string(vUserPwrd);
            cPwrd = cPwrd.TrimEnd('@');

            ushort nChecksum = 0;
            // ushort addition wraps, so this is the sum of bytes 0–45 modulo 65536, compared with
            // the ushort stored at offset 46.
            for (int i = 0; i < 46; i++) nChecksum += vVendor[i];

            if (nChecksum != BitConverter.ToUInt16(vVendor, 46)) return false;

            // ***Zweite Überprüfung***********************************************************

            if (!cHeader.Contains(cUser)) return false;

            cUserName = cUser;
            cUserPwrd = cPwrd;
            // The four words cover bytes 32–47, so the last one includes the two checksum bytes.
            nUserData[0] = BitConverter.ToUInt32(vVendor, 32);
            nUserData[1] = BitConverter.ToUInt32(vVendor, 36);
            nUserData[2] = BitConverter.ToUInt32(vVendor, 40);
            nUserData[3] = BitConverter.ToUInt32(vVendor, 44);
            return true;
        }

        /// <summary>
        /// Expects "PSV4;name;hex" with a name of at least 4 characters and at least 50 hex digits.
        /// The decrypted text must split into at least six ';' fields: "Valid", the same name,
        /// password, expiry date, expiry days and account. Extra fields are ignored.
        /// </summary>
        public static bool DecryptUserPSV4(string UserData, out string UserName, out string PassWord, out int ExpiryDate, out int ExpiryDays, out string UserAccount)
        {
            // valid User

            UserName = "";
            PassWord = "";
            ExpiryDate = 0;
            ExpiryDays = 0;
            UserAccount = "";

            // *** Erste Überprüfung ***********************************************************

            if (string.IsNullOrEmpty(UserData)) return false;

            string[] cParts = UserData.Split(';');
            if (cParts.Length < 3) return false;
            if (cParts[0] != "PSV4") return false;

            // Dekodieren

            if (cParts[1].Length < 4) return false;
            if (cParts[2].Length < 50) return false;

            string DecodedData = DecryptText(cParts[2], null);
            string[] DecodedParts = DecodedData.Split(';');
            if (DecodedParts.Length < 6) return false;

            // *** Zweite Überprüfung ***********************************************************

            if (DecodedParts[0] != "Valid") return false;
            if (DecodedParts[1] != cParts[1]) return false;

            UserName = DecodedParts[1];
            PassWord = DecodedParts[2];
            // A field that is not an integer leaves 0 and does not fail the check.
            int.TryParse(DecodedParts[3], out ExpiryDate);
            int.TryParse(DecodedParts[4], out ExpiryDays);
            UserAccount = DecodedParts[5];

            return true;
        }
    }
}
