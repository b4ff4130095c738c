/*
 * Tests for the GlobalClass helpers: ini reading and writing, checksums, file name and path
 * checks, conversions between text, hex, Base64, switch bits and position text such as "B7", and
 * the GlobalCrypt routines. Each test calls the static methods directly and pins down the edge
 * cases: what empty, missing, too short or malformed input returns. Only the ini test touches the
 * disk, through a fresh temp file that it deletes afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using GlobalClass;
using Xunit;

namespace Tests.GlobalClassTests
{
    public class GlobalToolsTests
    {
        [Fact]
        public void IniValueIsWrittenReadBackAndReplaced()
        {
            string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                GlobalTools.IniWriteValue("Options", "DataPath", "/data/one", ini);
                // The same key in another section is a separate value.
                GlobalTools.IniWriteValue("Other", "DataPath", "elsewhere", ini);
                Assert.Equal("/data/one", GlobalTools.IniReadValue("Options", "DataPath", ini));

                // Writing a key again replaces its value in place rather than adding a line, as
                // the count below checks.
                GlobalTools.IniWriteValue("Options", "DataPath", "/data/two", ini);
                Assert.Equal("/data/two", GlobalTools.IniReadValue("Options", "DataPath", ini));
                Assert.Equal("elsewhere", GlobalTools.IniReadValue("Other", "DataPath", ini));
                Assert.Equal(1, File.ReadAllLines(ini).Count(l => l.Contains("/data/")));

                // A missing key, section or file all read as an empty string.
                Assert.Equal("", GlobalTools.IniReadValue("Options", "Missing", ini));
                Assert.Equal("", GlobalTools.IniReadValue("NoSection", "DataPath", ini));
                Assert.Equal("", GlobalTools.IniReadValue("Options", "DataPath", ini + ".absent"));
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void CalcChecksumWeighsHexDigitsByPosition()
        {
            // 1*0 + 2*1 + 3*2 + 4*3 = 20, times 2 is 40, low nibble 8
            Assert.Equal('8', GlobalTools.CalcChecksum("0123", 2));
            // Empty text sums to zero and gives '0'.
            Assert.Equal('0', GlobalTools.CalcChecksum("", 1));
        }
    }

    public class GlobalCheckTests
    {
        [Fact]
        public void IsValidFilenameReturnsTheInvalidCharactersWhenAsked()
        {
            string valid = "plate 1.ewdat";
            // A name with a space and a dot passes, and the ref argument is left unchanged.
            Assert.True(GlobalCheck.IsValidFilename(ref valid, true));
            Assert.Equal("plate 1.ewdat", valid);

            string name = "a/b";
            // With false, a refused name stays as passed.
            Assert.False(GlobalCheck.IsValidFilename(ref name, false));
            Assert.Equal("a/b", name);
            // With true, a refused name is replaced by all of the platform's invalid file name
            // characters that are printable and not white space, joined by spaces; on Unix that is
            // just "/".
            Assert.False(GlobalCheck.IsValidFilename(ref name, true));
            string expected = string.Join(" ", Path.GetInvalidFileNameChars()
                .Where(c => c >= 32 && !char.IsWhiteSpace(c)).Select(c => c.ToString()));
            Assert.Equal(expected, name);

            string path = "/tmp/plate", bad = "bad\0path";
            Assert.True(GlobalCheck.IsValidPath(ref path));
            // A NUL character makes the path invalid.
            Assert.False(GlobalCheck.IsValidPath(ref bad, true));
        }
    }

    public class GlobalConvertTests
    {
        [Fact]
        public void Base64RoundTripsUnicodeText()
        {
            string encoded = GlobalConvert.StringToBase64UUEncoded("Plate Ä1");
            // The text is taken as UTF-16 bytes before Base64, so a non-ASCII letter survives the
            // round trip.
            Assert.Equal(Convert.ToBase64String(Encoding.Unicode.GetBytes("Plate Ä1")), encoded);
            Assert.Equal("Plate Ä1", GlobalConvert.Base64UUEncodedToString(encoded));
            Assert.Equal("", GlobalConvert.StringToBase64UUEncoded(""));
        }

        [Fact]
        public void HexaConversions()
        {
            // Odd-length hex gains a leading zero nibble: "ABC" gives 0x0A, 0xBC.
            Assert.Equal(new byte[] { 0x0A, 0xBC }, GlobalConvert.HexaToByte("ABC"));
            // A non-hex digit gives an empty array rather than an exception.
            Assert.Empty(GlobalConvert.HexaToByte("0G"));
            Assert.Equal("0ABC", GlobalConvert.ByteToHexa(new byte[] { 0x0A, 0xBC }));
            // low nibbles 1, 2, F plus the check digit (1*1 + 2*2 + 3*15 = 50 -> 2)
            Assert.Equal("12F2", GlobalConvert.ByteToHexa2(new byte[] { 0x31, 0x22, 0xAF }, 0, 3, true));
            // A range past the end of the array gives an empty string.
            Assert.Equal("", GlobalConvert.ByteToHexa2(new byte[] { 1 }, 0, 2, false));
        }

        [Fact]
        public void BoolAndSwitchConversions()
        {
            // Bits run from the lowest bit of each byte, with bytes in order: 0x81 sets bits 0 and
            // 7, and 0x02 sets bit 9.
            bool[] bits = GlobalConvert.ByteToBool(new byte[] { 0x81, 0x02 });
            Assert.True(bits[0] && bits[7] && bits[9]);
            Assert.Equal(3, bits.Count(b => b));
            Assert.Equal(new byte[] { 0x81, 0x02 }, GlobalConvert.BoolToByte(bits));

            byte[] data;
            GlobalConvert.SwitchToAssmData(bits, out data);
            Assert.Equal(new byte[] { 0x81, 0x02 }, data);
            // Three switches, all off, give no bytes.
            GlobalConvert.SwitchToAssmData(new bool[3], out data);
            Assert.Empty(data);

            string code;
            GlobalConvert.SwitchToAssmCode(bits, out code);
            // The bytes are written as hex with the last byte first, then a space: 0x81, 0x02
            // gives "0281 ".
            Assert.Equal("0281 ", code);
            GlobalConvert.SwitchToAssmCode(new bool[8], out code);
            Assert.Equal("", code);
        }

        [Fact]
        public void PositionsConvertBetweenTextAndIndexes()
        {
            // x is the zero-based column shown one-based, and y is the row shown as letters, so
            // (6, 1) is "B7"; with true, the column has two digits and row 26, one past Z, is
            // "AA".
            Assert.Equal("B7", GlobalConvert.PosToText(6, 1, false));
            Assert.Equal("AA01", GlobalConvert.PosToText(0, 26, true));

            int x, y;
            // Spaces around the text and lower-case letters are accepted.
            Assert.True(GlobalConvert.TextToPos(" b7 ", out x, out y));
            Assert.Equal(6, x); Assert.Equal(1, y);
            Assert.True(GlobalConvert.TextToPos("AA1", out x, out y));
            Assert.Equal(0, x); Assert.Equal(26, y);
            Assert.True(GlobalConvert.TextToPos("H12", out x, out y));
            Assert.Equal(11, x); Assert.Equal(7, y);
            // On failure both outputs are -1.
            Assert.False(GlobalConvert.TextToPos("G", out x, out y));
            Assert.Equal(-1, x); Assert.Equal(-1, y);
            // Rows "AB" and "GG" are refused, though "AA" is accepted; so is text that starts with
            // digits.
            Assert.False(GlobalConvert.TextToPos("AB1", out x, out y));
            Assert.False(GlobalConvert.TextToPos("GG1", out x, out y));
            Assert.False(GlobalConvert.TextToPos("1A", out x, out y));
            // column digits are taken as they stand: "A0" lies one before the first column
            Assert.True(GlobalConvert.TextToPos("A0", out x, out y));
            Assert.Equal(-1, x); Assert.Equal(0, y);
        }

        [Fact]
        public void TextToTokenIsOneBased()
        {
            // Token numbers count from 1; 0 or a number past the last token gives "".
            Assert.Equal("b", GlobalConvert.TextToToken("a;b;c", 2, ';'));
            Assert.Equal("", GlobalConvert.TextToToken("a;b;c", 0, ';'));
            Assert.Equal("", GlobalConvert.TextToToken("a;b;c", 4, ';'));
        }
    }

    public class GlobalCryptTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheDataBack()
        {
            // "Valid;ab" is 16 UTF-16 bytes; lengths of 5, 7 and 0 are refused below.
            byte[] clear = Encoding.Unicode.GetBytes("Valid;ab");
            byte[] data = (byte[])clear.Clone();
            // A null key works, and the four-word key below gives a different result.
            Assert.True(GlobalCrypt.Encrypt(ref data, null));
            Assert.NotEqual(clear, data);
            // A copy is passed, so data stays as encrypted whatever the call does to its argument.
            Assert.Equal("Valid;ab", GlobalCrypt.Decrypt((byte[])data.Clone(), null));

            uint[] key = { 1, 2, 3, 4 };
            byte[] other = (byte[])clear.Clone();
            Assert.True(GlobalCrypt.Encrypt(ref other, key));
            Assert.NotEqual(data, other);
            // The ref overload decrypts in place and reports success.
            Assert.True(GlobalCrypt.Decrypt(ref other, key));
            Assert.Equal(clear, other);
        }

        [Fact]
        public void EncryptRefusesBadLengthsAndKeys()
        {
            byte[] five = new byte[5];
            Assert.False(GlobalCrypt.Encrypt(ref five, null));
            byte[] none = new byte[0];
            Assert.False(GlobalCrypt.Encrypt(ref none, null));
            byte[] eight = new byte[8];
            // A two-word key is refused, even though an 8-byte length is accepted elsewhere.
            Assert.False(GlobalCrypt.Encrypt(ref eight, new uint[] { 1, 2 }));
            Assert.False(GlobalCrypt.Decrypt(ref five, null));
            // The text overload returns "" when it cannot decrypt.
            Assert.Equal("", GlobalCrypt.Decrypt(new byte[7], null));
            Assert.Empty(GlobalCrypt.Encrypt("", null));
        }

        [Fact]
        public void EncryptedTextDecryptsBack()
        {
            string hex = GlobalCrypt.EncryptText("Plate", null);
            // 32 hex digits, so the encrypted form is 16 bytes.
            Assert.Equal(32, hex.Length);
            Assert.Equal("Plate", GlobalCrypt.DecryptText(hex, null));
        }

        [Fact]
        public void StringToCryptFoldsEachByteWithTheOnesAfterIt()
        {
            // 'A' ^ 'B' ^ 'C' = 0x40, 'B' ^ 'C' = 0x01, ~'C' = 0xBC
            Assert.Equal(new byte[] { 0x40, 0x01, 0xBC }, GlobalCrypt.StringToCrypt("ABC"));
        }

        [Theory]
        [InlineData("no separator")]
        [InlineData("user;ABCD")]
        [InlineData("user;" + "GG00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000")]
        [InlineData("user;" + "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000")]
        public void DecryptUserRefusesCodesThatDoNotCheck(string code)
        {
            // Failure still sets the outputs: an empty name and four zero words of data.
            string name, pwd;
            uint[] data;
            Assert.False(GlobalCrypt.DecryptUser(code, out name, out pwd, out data));
            Assert.Equal("", name);
            Assert.Equal(new uint[4], data);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("PSV4;user")]
        [InlineData("PSV3;user;00000000000000000000000000000000000000000000000000000000")]
        [InlineData("PSV4;usr;00000000000000000000000000000000000000000000000000000000")]
        [InlineData("PSV4;user;0000")]
        [InlineData("PSV4;user;00000000000000000000000000000000000000000000000000000000")]
        public void DecryptUserPSV4RefusesCodesThatDoNotCheck(string code)
        {
            // Each code is refused without an exception, null included, and name and date are
            // reset.
            string name, pwd, account;
            int date, days;
            Assert.False(GlobalCrypt.DecryptUserPSV4(code, out name, out pwd, out date, out days, out account));
            Assert.Equal("", name);
            Assert.Equal(0, date);
        }
    }
}
