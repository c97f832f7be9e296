using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace SyMenu.Helpers{

    /// <summary>
    /// Class is used to encrypt and decrypt string values
    /// </summary>
    public static class EncryptionHelper {

        /// <summary>
        /// Encrypt a string.
        /// This is a two way method a decrypt string can be decrypted with the same algorithm
        /// </summary>
        /// <param name="originalString">The string to be encrypted</param>
        /// <returns>An encrypted string</returns>
        public static string Encrypt(string originalString) {
            if (String.IsNullOrEmpty(originalString)) {
                return String.Empty;
            }

            // Crypt the string
            using (DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider()) {

                using (MemoryStream memoryStream = new MemoryStream()) {
                    // The same bytes serve as both key and IV here and in Decrypt; DES takes 8
                    // bytes for each, so a replacement word must be 8 ASCII characters, and
                    // changing it makes earlier strings undecryptable.
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream,
                                                                            cryptoProvider.CreateEncryptor(bytes, bytes),
                                                                            CryptoStreamMode.Write)) {
                        using (StreamWriter writer = new StreamWriter(cryptoStream)) {
                            writer.Write(originalString);
                            // The writer is flushed before FlushFinalBlock so every character
                            // reaches the cipher before the last block is padded; the return runs
                            // before the usings close anything.
                            writer.Flush();
                            cryptoStream.FlushFinalBlock();
                            writer.Flush();
                            // GetBuffer can be longer than the data, so only Length bytes are
                            // encoded: 3 UTF-8 bytes pad to one 8-byte block, 12 Base64
                            // characters; 8 bytes pad to 16, 24 characters.
                            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dencrypt a string that was crypted with the Encrypt method
        /// </summary>
        /// <param name="cryptedString">A string to be decrypted that was encrypted with the same tool</param>
        /// <returns>The decrypted string</returns>
        public static string Decrypt(string cryptedString) {

            // Empty input maps to empty output, matching Encrypt, so an empty value round-trips
            // without touching the cipher.
            if (String.IsNullOrEmpty(cryptedString)) {
                return String.Empty;
            }

            using (DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider()) {

                // Input that is not valid Base64 throws FormatException here.
                using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString))) {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream,
                                                                            cryptoProvider.CreateDecryptor(bytes, bytes),
                                                                            CryptoStreamMode.Read)) {
                        using (StreamReader reader = new StreamReader(cryptoStream)) {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }


        // Here the Encoding is used it can be customized and replace with another word in ASCII
        private static byte[] bytes = Encoding.ASCII.GetBytes("ChangeMe");
    }
}
