/*
 * Checks a file name or a path against the characters the framework reports as invalid and, on
 * request, replaces the caller's string with a readable list of those characters.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Security.Cryptography;


namespace GlobalClass
{
    public class GlobalCheck
    {
        /// <summary>
        /// Returns true when filename holds none of the invalid characters. Only when the check
        /// fails and bRetInvalChars is set is filename overwritten, with the invalid characters
        /// joined by single spaces, leaving out control codes below 32 and whitespace.
        /// </summary>
        public static bool IsValidFilename(ref string filename, bool bRetInvalChars = false)
        {
            char[] vInvalid = Path.GetInvalidFileNameChars();
            bool bValid = (filename.IndexOfAny(vInvalid) < 0);

            if(!bValid & bRetInvalChars)
            {
                filename = string.Empty;
                foreach (char chr in vInvalid)
                    if (chr >= 32 && ! char.IsWhiteSpace(chr))
                        filename += (filename == string.Empty ? chr.ToString() : " " + chr.ToString());
            }
            return bValid;
        }
        /// <summary>
        /// Same scheme as IsValidFilename, but checks against the invalid path characters.
        /// </summary>
        public static bool IsValidPath(ref string path, bool bRetInvalChars = false)
        {
            char[] vInvalid = Path.GetInvalidPathChars();
            bool bValid = (path.IndexOfAny(vInvalid) < 0);

            if (!bValid & bRetInvalChars)
            {
                path = string.Empty;
                foreach (char chr in vInvalid)
                    if (chr >= 32 && ! char.IsWhiteSpace(chr))
                        path += (path == string.Empty ? chr.ToString() : " " + chr.ToString());
            }
            return bValid;
        }
    }
}
