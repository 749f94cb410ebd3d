/*
 * Round-trips text and files through the Cryptography helpers with the built-in key and with a
 * caller's key, and checks their failure codes. Every helper returns an int status and reports
 * problems through a ref error string: 1 means success, and the failures here return -1, except
 * Decrypt_File with a user key on a missing file, which returns 0.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WrenchUtility.Tests
{
    // String and file encryption, called as the library's callers call them.
    public class CryptographyTests
    {
        [Fact]
        public void StringsComeBackWithTheBuiltInKeyOrAPassword()
        {
            // Neither text fills whole blocks: the zero padding must not come back.
            foreach (string sText in new[] { "Data Source=127.0.0.1;User ID=wrench;", "Grüße, Ærø – 日本" })
            {
                // The ref arguments must be assigned before the calls, and both key rounds reuse
                // them.
                string sEncrypted = "", sPlain = "", sErr = "";
                Assert.Equal(1, Cryptography.Encrypt_String(sText, ref sEncrypted, ref sErr));
                Assert.NotEqual(sText, sEncrypted);
                Assert.Equal(1, Cryptography.Decrypt_String(sEncrypted, ref sPlain, ref sErr));
                Assert.Equal(sText, sPlain);

                Assert.Equal(1, Cryptography.Encrypt_String(sText, "s3cret-pass", ref sEncrypted, ref sErr));
                Assert.Equal(1, Cryptography.Decrypt_String(sEncrypted, "s3cret-pass", ref sPlain, ref sErr));
                Assert.Equal(sText, sPlain);

                // Cleared so that a failed decrypt that leaves sPlain untouched cannot still hold
                // the text from the password round.
                sPlain = "";
                // The return code is not checked, since a wrong password may succeed or fail; NUL
                // characters are dropped so that leftover zero padding cannot hide a match.
                Cryptography.Decrypt_String(sEncrypted, "other-pass", ref sPlain, ref sErr);
                Assert.NotEqual(sText, sPlain.Replace("\0", ""));
            }
        }

        [Fact]
        public void DecryptingNoBase64Fails()
        {
            string sPlain = "", sErr = "";
            Assert.Equal(-1, Cryptography.Decrypt_String("not base64!", ref sPlain, ref sErr));
            Assert.NotEqual("", sErr);
        }

        [Fact]
        public void FilesComeBackWithTheBuiltInKeyOrAUserKey()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "wrench-crypto-" + Guid.NewGuid());
            Directory.CreateDirectory(sDir);
            string sIn = Path.Combine(sDir, "in.bin"), sEnc = Path.Combine(sDir, "enc.bin"), sOut = Path.Combine(sDir, "out.bin");
            // The data is 337 bytes, five times 64 plus 17, so it does not end on a 64-byte
            // boundary; i * 7 is cut to a byte, which gives a varied pattern.
            byte[] oBytes = Enumerable.Range(0, 64 * 5 + 17).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(sIn, oBytes);
            string sErr = "";

            Assert.Equal(1, Cryptography.Encrypt_File(sIn, sEnc, ref sErr));
            Assert.NotEqual(oBytes, File.ReadAllBytes(sEnc));
            Assert.Equal(1, Cryptography.Decrypt_File(sEnc, sOut, ref sErr));
            Assert.Equal(oBytes, File.ReadAllBytes(sOut));

            // This overwrites enc.bin and out.bin from the first round, so the next check sees
            // only the user-key output.
            Assert.Equal(1, Cryptography.Encrypt_File(sIn, sEnc, "user key", ref sErr));
            Assert.Equal(1, Cryptography.Decrypt_File(sEnc, sOut, "user key", ref sErr));
            Assert.Equal(oBytes, File.ReadAllBytes(sOut));
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void AMissingInputFileFails()
        {
            string sMissing = Path.Combine(Path.GetTempPath(), "wrench-missing-" + Guid.NewGuid());
            string sOut = sMissing + ".out", sErr = "";
            Assert.Equal(-1, Cryptography.Encrypt_File(sMissing, sOut, ref sErr));
            Assert.Contains("wrench-missing", sErr);
            sErr = "";
            // Callers must treat both -1 and 0 as failure; in either case the error names the
            // file.
            Assert.Equal(0, Cryptography.Decrypt_File(sMissing, sOut, "user key", ref sErr));
            Assert.Contains("wrench-missing", sErr);
        }
    }
}
