/*
 * Encrypts and decrypts strings and files with symmetric ciphers, in pairs that must be used
 * together. The string methods derive a 32-byte key and 16-byte IV from a pass phrase with
 * PasswordDeriveBytes, run Rijndael with zero padding and exchange ciphertext as Base64 of UTF-16
 * text. The file methods stream input through the platform's default symmetric algorithm in
 * 64-byte chunks, using a fixed ASCII key or one built by GenerateByteKey, with a fixed IV. Public
 * methods return 1 on success and on failure put the exception message in rsErr and return -1, or
 * 0 for Decrypt_File.
 */
namespace WrenchUtility
{
    public class Cryptography
    {
        public static int Encrypt_String(string vsIn, ref string rsOut, ref string rsErr)
        {
            int iRetVal = -1;
            // The fixed pass phrase must match the one in the parameterless Decrypt_String, or
            // text encrypted here cannot be read back there; DBConnection decrypts its stored
            // connection string with that overload.
            string vsEncyptionKey = "KEY-PLACEHOLDER!";

            try
            {
                //pass phrase must be at least 8 bytes long, more is better.
                System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
                // Zero padding fills the last 16-byte block with zero bytes and adds nothing when
                // the input already fills whole blocks; Decrypt_String relies on trimming those
                // zeros back off.
                myRijndael.Padding = System.Security.Cryptography.PaddingMode.Zeros;

                // UTF-16 gives two bytes per character, so "abc" becomes 6 bytes and is padded to
                // one 16-byte block; decryption must decode with the same encoding.
                byte[] oInput = System.Text.Encoding.Unicode.GetBytes(vsIn);
                // The salt is the ASCII digits of the pass phrase's length, so a 16-character
                // phrase yields the two salt bytes of "16", and any two phrases of equal length
                // share a salt.
                byte[] oSalt = System.Text.Encoding.ASCII.GetBytes(vsEncyptionKey.Length.ToString());

                // The two GetBytes calls read successive output of this one generator, so the key
                // is its first 32 bytes and the IV the next 16; the decrypt methods request them
                // in the same order to get the same pair.
                System.Security.Cryptography.PasswordDeriveBytes secretKey = new System.Security.Cryptography.PasswordDeriveBytes(vsEncyptionKey, oSalt);

                // Create a encryptor from the existing secretKey bytes and iVector bytes.
                System.Security.Cryptography.ICryptoTransform oEncryptor = myRijndael.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                System.IO.MemoryStream oMS = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream oCS = new System.Security.Cryptography.CryptoStream(oMS, oEncryptor, System.Security.Cryptography.CryptoStreamMode.Write);

                oCS.Write(oInput, 0, oInput.Length);
                // FlushFinalBlock pads and writes the last block into the memory stream; without
                // it ToArray would miss the tail of the ciphertext.
                oCS.FlushFinalBlock();

                byte[] oEncrypted = oMS.ToArray();

                oMS.Close();
                oCS.Close();

                // Base64 lets the ciphertext travel as text; rsOut is only assigned on success, so
                // on failure it keeps the caller's value.
                rsOut = System.Convert.ToBase64String(oEncrypted);
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }

            // Reached only when no exception was thrown; 1 is the success code throughout this
            // class.
            iRetVal = 1;
            return iRetVal;
        }

        /// <summary>
        /// Output can only be decrypted by the Decrypt_String overload given the same password.
        /// </summary>
        public static int Encrypt_String(string vsIn, string vsPassword, ref string rsOut, ref string rsErr)
        {
            int iRetVal = -1;

            try
            {
                //pass phrase must be at least 8 bytes long, more is better.
                System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
                myRijndael.Padding = System.Security.Cryptography.PaddingMode.Zeros;

                byte[] oInput = System.Text.Encoding.Unicode.GetBytes(vsIn);
                // Same derivation as the fixed-phrase overload but with the caller's password; a
                // null password throws inside the try and comes back as -1 with the message in
                // rsErr.
                byte[] oSalt = System.Text.Encoding.ASCII.GetBytes(vsPassword.Length.ToString());

                System.Security.Cryptography.PasswordDeriveBytes secretKey = new System.Security.Cryptography.PasswordDeriveBytes(vsPassword, oSalt);

                // Create a encryptor from the existing secretKey bytes and iVector bytes.
                System.Security.Cryptography.ICryptoTransform oEncryptor = myRijndael.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                System.IO.MemoryStream oMS = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream oCS = new System.Security.Cryptography.CryptoStream(oMS, oEncryptor, System.Security.Cryptography.CryptoStreamMode.Write);

                oCS.Write(oInput, 0, oInput.Length);
                oCS.FlushFinalBlock();

                byte[] oEncrypted = oMS.ToArray();

                oMS.Close();
                oCS.Close();

                rsOut = System.Convert.ToBase64String(oEncrypted);
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }

        //Function to convert key (string) value into byte array
        private static System.Byte[] GenerateByteKey(string vsIn)
        {
            int i = 0;
            int Length = 0;
            // The key is always 16 bytes: characters past the 16th are dropped and a shorter key
            // leaves the rest zero, so "abc" gives 97, 98, 99 followed by thirteen zeros.
            System.Byte[] oResult = new byte[16];
            // A null key throws here; both callers invoke this inside their try, so it becomes a
            // failure return.
            Length = vsIn.Length;

            if (Length > 16)
            {
                Length = 16;
            }

            for (i = 0; i < Length; i++)
            {
                try
                {
                    // Convert.ToByte throws for a character above 255; the empty catch leaves that
                    // byte as zero, so keys differing only in such characters produce the same
                    // byte key.
                    oResult[i] = System.Convert.ToByte(vsIn[i]);
                }
                catch { }
            }

            return oResult;
        }

        /// <summary>
        /// Output can be read back only by the three-argument Decrypt_File, which uses the same
        /// fixed key and IV.
        /// </summary>
        public static int Encrypt_File(string inName, string outName, ref string rsErr)
        {
            #region  Variabledeclarations
            int iRetVal = -1;
            byte[] data = new byte[64];
            long totalBytes = 0;
            int bytesCount;
            long compareBytes = 0;
            // Both strings are 16 ASCII characters, giving a 16-byte key and a 16-byte IV.
            byte[] keyArray = System.Text.Encoding.ASCII.GetBytes("KEY-PLACEHOLDER!");
            byte[] vectorArray = System.Text.Encoding.ASCII.GetBytes("IV-PLACEHOLDER!!");
            #endregion
            
            System.IO.FileStream rfStream = null;
            System.IO.FileStream wfStream = null;
            try
            {
                rfStream = new System.IO.FileStream(inName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                wfStream = new System.IO.FileStream(outName, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write);

                // OpenOrCreate keeps an existing file's contents, so SetLength(0) truncates it;
                // without it a shorter result would leave old bytes at the end.
                wfStream.SetLength(0);

                // The input length is taken once up front, and the loop stops when that many bytes
                // have been read.
                compareBytes = rfStream.Length;

                System.Security.Cryptography.SymmetricAlgorithm CryptoProvider;

                // Create() with no name returns the platform's default symmetric algorithm with
                // its default mode and padding; the decrypt methods call the same factory, so both
                // sides agree.
                CryptoProvider = System.Security.Cryptography.SymmetricAlgorithm.Create();

                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(wfStream,
                CryptoProvider.CreateEncryptor(keyArray, vectorArray), System.Security.Cryptography.CryptoStreamMode.Write);

                while (totalBytes < compareBytes)
                {
                    // Read may return fewer than 64 bytes, for example the last 36 of a 100-byte
                    // file, so only bytesCount bytes are passed on.
                    bytesCount = rfStream.Read(data, 0, 64);
                    cryptoStream.Write(data, 0, bytesCount);
                    totalBytes = totalBytes + bytesCount;
                }

                // Closing the CryptoStream writes the final padded block and also closes wfStream
                // beneath it.
                cryptoStream.Close();

                wfStream.Close();
                rfStream.Close();
            }
            catch (System.Exception oEx)
            {
                // The output file may be left empty or partly written when an error occurs after
                // it has been opened.
                rsErr = oEx.Message;
                return iRetVal;
            }
            finally
            {
                // Close the streams on every path, an error's too.
                if (wfStream != null) wfStream.Close();
                if (rfStream != null) rfStream.Close();
            }
            iRetVal = 1;
            return iRetVal;
        }

        //To encrypt a file using a user provided key
        public static int Encrypt_File(string inName, string outName, string vsKey, ref string rsErr)
        {
            #region  Variabledeclarations
            int iRetVal = -1;
            byte[] data = new byte[64];
            long totalBytes = 0;
            int bytesCount;
            long compareBytes = 0;
            byte[] keyArray = new byte[16];
            byte[] vectorArray = System.Text.Encoding.ASCII.GetBytes("IV-PLACEHOLDER!!");
            #endregion
            System.IO.FileStream rfStream = null;
            System.IO.FileStream wfStream = null;
            try
            {
                // Same pipeline as the fixed-key overload except the key comes from the caller's
                // string; decrypting needs Decrypt_File with the same vsKey, and keys that agree
                // in their first 16 byte values are interchangeable.
                keyArray = GenerateByteKey(vsKey);

                rfStream = new System.IO.FileStream(inName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                wfStream = new System.IO.FileStream(outName, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write);

                wfStream.SetLength(0);

                compareBytes = rfStream.Length;

                System.Security.Cryptography.SymmetricAlgorithm CryptoProvider;

                CryptoProvider = System.Security.Cryptography.SymmetricAlgorithm.Create();

                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(wfStream,
                CryptoProvider.CreateEncryptor(keyArray, vectorArray), System.Security.Cryptography.CryptoStreamMode.Write);

                while (totalBytes < compareBytes)
                {
                    bytesCount = rfStream.Read(data, 0, 64);
                    cryptoStream.Write(data, 0, bytesCount);
                    totalBytes = totalBytes + bytesCount;
                }

                cryptoStream.Close();

                wfStream.Close();
                rfStream.Close();
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            finally
            {
                // Close the streams on every path, an error's too.
                if (wfStream != null) wfStream.Close();
                if (rfStream != null) rfStream.Close();
            }
            iRetVal = 1;
            return iRetVal;
        }

        public static int Decrypt_String(string vsIn, ref string rsOut, ref string rsErr)
        {
            int iRetVal = -1;
            // Must stay identical to the phrase in the parameterless Encrypt_String.
            string vsEncyptionKey = "KEY-PLACEHOLDER!";

            try
            {
                //pass phrase must be at least 8 bytes long, more is better.
                System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
                myRijndael.Padding = System.Security.Cryptography.PaddingMode.Zeros;

                // Invalid Base64 throws FormatException, which the catch turns into -1.
                byte[] oInput = System.Convert.FromBase64String(vsIn);
                byte[] oSalt = System.Text.Encoding.ASCII.GetBytes(vsEncyptionKey.Length.ToString());

                // Salt and derivation match Encrypt_String, so GetBytes(32) then GetBytes(16)
                // reproduce its key and IV.
                System.Security.Cryptography.PasswordDeriveBytes secretKey = new System.Security.Cryptography.PasswordDeriveBytes(vsEncyptionKey, oSalt);

                // Create a decryptor from the existing secretKey bytes and iVector bytes.
                System.Security.Cryptography.ICryptoTransform oDecryptor = myRijndael.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                System.IO.MemoryStream oMS = new System.IO.MemoryStream(oInput);
                System.Security.Cryptography.CryptoStream oCS = new System.Security.Cryptography.CryptoStream(oMS, oDecryptor,
                    System.Security.Cryptography.CryptoStreamMode.Read);

                // Zero padding adds no length on decrypt, so the plaintext never exceeds the
                // ciphertext length and a buffer of that size is enough.
                byte[] oDecrypted = new byte[oInput.Length];

                // iBytesDecrypted limits decoding to the bytes actually produced; zero padding is
                // not checked, so a wrong pass phrase still returns 1, with unreadable text, and
                // the trim also removes any NUL characters that ended the original text.
                int iBytesDecrypted = oCS.Read(oDecrypted, 0, oDecrypted.Length);

                oMS.Close();
                oCS.Close();

                // Zero padding is not removed by the decryptor: strip it.
                rsOut = System.Text.Encoding.Unicode.GetString(oDecrypted, 0, iBytesDecrypted).TrimEnd('\0');
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }

        public static int Decrypt_String(string vsIn, string vsPassword, ref string rsOut, ref string rsErr)
        {
            int iRetVal = -1;

            try
            {
                //pass phrase must be at least 8 bytes long, more is better.
                System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
                myRijndael.Padding = System.Security.Cryptography.PaddingMode.Zeros;

                byte[] oInput = System.Convert.FromBase64String(vsIn);
                // Must be given the same password that was passed to Encrypt_String(vsIn,
                // vsPassword, ...); the salt again comes from its length.
                byte[] oSalt = System.Text.Encoding.ASCII.GetBytes(vsPassword.Length.ToString());

                System.Security.Cryptography.PasswordDeriveBytes secretKey = new System.Security.Cryptography.PasswordDeriveBytes(vsPassword, oSalt);

                // Create a decryptor from the existing secretKey bytes and iVector bytes.
                System.Security.Cryptography.ICryptoTransform oDecryptor = myRijndael.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                System.IO.MemoryStream oMS = new System.IO.MemoryStream(oInput);
                System.Security.Cryptography.CryptoStream oCS = new System.Security.Cryptography.CryptoStream(oMS, oDecryptor,
                    System.Security.Cryptography.CryptoStreamMode.Read);

                byte[] oDecrypted = new byte[oInput.Length];

                int iBytesDecrypted = oCS.Read(oDecrypted, 0, oDecrypted.Length);

                oMS.Close();
                oCS.Close();

                // Zero padding is not removed by the decryptor: strip it.
                rsOut = System.Text.Encoding.Unicode.GetString(oDecrypted, 0, iBytesDecrypted).TrimEnd('\0');
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }

        public static int Decrypt_File(string inName, string outName, ref string rsErr)
        {
            // Starts at 0, so failure here returns 0 rather than -1; success is still 1.
            int iRetVal = 0;
            int bytesCount = 0;
            long totalBytes = 0;
            long fileLength = 0;
            byte[] data = new byte[64];
            // Must match Encrypt_File's fixed key and IV byte for byte.
            byte[] keyArray = System.Text.Encoding.ASCII.GetBytes("KEY-PLACEHOLDER!");
            byte[] vectorArray = System.Text.Encoding.ASCII.GetBytes("IV-PLACEHOLDER!!");

            System.IO.FileStream rfStream = null;
            System.IO.FileStream wfStream = null;
            try
            {
                rfStream = new System.IO.FileStream(inName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                wfStream = new System.IO.FileStream(outName, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write);

                wfStream.SetLength(0);

                fileLength = rfStream.Length;

                System.Security.Cryptography.SymmetricAlgorithm CryptoProvider;

                // Same factory as Encrypt_File, so algorithm, mode and padding match; the
                // decryptor runs in Write mode, turning ciphertext written into it into plaintext
                // in wfStream.
                CryptoProvider = System.Security.Cryptography.SymmetricAlgorithm.Create();

                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(wfStream,
                CryptoProvider.CreateDecryptor(keyArray, vectorArray), System.Security.Cryptography.CryptoStreamMode.Write);

                while (totalBytes < fileLength)
                {
                    bytesCount = rfStream.Read(data, 0, 64);
                    cryptoStream.Write(data, 0, bytesCount);
                    totalBytes = totalBytes + bytesCount;
                }

                // Closing processes the last block and removes padding; a wrong key or damaged
                // file can fail here with a CryptographicException after earlier plaintext has
                // already reached the output file.
                cryptoStream.Close();

                wfStream.Close();
                rfStream.Close();
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            finally
            {
                // Close the streams on every path, an error's too.
                if (wfStream != null) wfStream.Close();
                if (rfStream != null) rfStream.Close();
            }
            iRetVal = 1;
            return iRetVal;
        }

        public static int Decrypt_File(string inName, string outName, string vsKey, ref string rsErr)
        {
            // Failure returns 0 here as well.
            int iRetVal = 0;
            int bytesCount = 0;
            long totalBytes = 0;
            long fileLength = 0;
            byte[] data = new byte[64];
            byte[] keyArray = new byte[16];
            byte[] vectorArray = System.Text.Encoding.ASCII.GetBytes("IV-PLACEHOLDER!!");

            System.IO.FileStream rfStream = null;
            System.IO.FileStream wfStream = null;
            try
            {
                // The key is built exactly as in the keyed Encrypt_File, so the same vsKey
                // restores the file.
                keyArray = GenerateByteKey(vsKey);

                rfStream = new System.IO.FileStream(inName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                wfStream = new System.IO.FileStream(outName, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write);

                wfStream.SetLength(0);

                fileLength = rfStream.Length;

                System.Security.Cryptography.SymmetricAlgorithm CryptoProvider;

                CryptoProvider = System.Security.Cryptography.SymmetricAlgorithm.Create();

                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(wfStream,
                CryptoProvider.CreateDecryptor(keyArray, vectorArray), System.Security.Cryptography.CryptoStreamMode.Write);

                while (totalBytes < fileLength)
                {
                    bytesCount = rfStream.Read(data, 0, 64);
                    cryptoStream.Write(data, 0, bytesCount);
                    totalBytes = totalBytes + bytesCount;
                }

                cryptoStream.Close();

                wfStream.Close();
                rfStream.Close();
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                return iRetVal;
            }
            finally
            {
                // Close the streams on every path, an error's too.
                if (wfStream != null) wfStream.Close();
                if (rfStream != null) rfStream.Close();
            }
            iRetVal = 1;
            return iRetVal;
        }

    }
}
