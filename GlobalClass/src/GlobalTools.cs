/*
 * Reads and writes INI file values through the Windows profile-string functions, and computes a
 * one-digit hex checksum of a string.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Security.Cryptography;

using System.Runtime.InteropServices;

namespace GlobalClass
{
    public class GlobalTools
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public static void IniWriteValue(string Section, string Key, string Value, string Path)
        {
            WritePrivateProfileString(Section, Key, Value, Path);
        }

        /// <summary>
        /// A missing key returns the empty default, and values longer than 1023 characters are cut
        /// off.
        /// </summary>
        public static string IniReadValue(string Section, string Key, string Path)
        {
            StringBuilder sb = new StringBuilder(1024);

            GetPrivateProfileString(Section, Key, "", sb, 1023, Path);
            return sb.ToString();
        }

        /// <summary>
        /// Only upper-case hex digits count, each weighted by its 1-based position times nMulti,
        /// and the low nibble of the sum picks the result. "1A" with nMulti 1 gives 1*1 + 2*10 =
        /// 21, so '5'. Other characters add nothing but still take a position.
        /// </summary>
        public static char CalcChecksum(string cText, int nMulti)
        {
            string cMap = @"0123456789ABCDEF";

            int nCount = cText.Length;
            int nIndex;
            int nChecksum = 0;

            for (int i = 0; i < nCount; i++)
                if ((nIndex = cMap.IndexOf(cText[i])) > -1) nChecksum += (i + 1) * nMulti * nIndex;

            nChecksum &= 0xf;

            return cMap[nChecksum];
        }
    }
}
