using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Encrypts and decrypts stored passwords with AES, using a fixed key and IV held as Base64
    /// text.
    /// </summary>
    public static class EncryptionHelper
    {
        private const string Rijndael_Password_Key = @"YOUR_BASE64_AES_KEY";
        private const string Rijndael_Password_IV = @"YOUR_BASE64_AES_IV";


        /// <summary>
        /// Any failure, including bad Base64 or a wrong padding, yields an empty string instead of
        /// an exception.
        /// </summary>
        public static string Decrypt(string inputData)
        {
            try
            {
                //Get bytes
                var bytesCipherText = Convert.FromBase64String(inputData);
                var key = Convert.FromBase64String(Rijndael_Password_Key);
                var IV = Convert.FromBase64String(Rijndael_Password_IV);

                return DecryptStringFromBytes(bytesCipherText, key, IV);
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Returns an empty string on failure; an empty or null input also lands here, because
        /// EncryptStringToBytes throws for it.
        /// </summary>
        public static string Encrypt(string inputData)
        {
            try
            {
                //Get bytes
                var key = Convert.FromBase64String(Rijndael_Password_Key);
                var IV = Convert.FromBase64String(Rijndael_Password_IV);
                var bytesEncrypted = EncryptStringToBytes(inputData, key, IV);
                return Convert.ToBase64String(bytesEncrypted);
            }
            catch
            {
                return "";
            }
        }

        private static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException(nameof(cipherText));
            if (key == null || key.Length <= 0)
                throw new ArgumentNullException(nameof(key));

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.Mode = CipherMode.CBC;
                // A null or empty IV switches to ECB; otherwise CBC with the given IV, which must
                // match the mode used on encrypt.
                if (IV == null)
                    aesAlg.Mode = CipherMode.ECB;
                else if (IV.Length == 0)
                    aesAlg.Mode = CipherMode.ECB;
                else
                    aesAlg.IV = IV;


                // Create a decrytor to perform the stream transform.
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                using (var msDecrypt = new MemoryStream(cipherText))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    // Read the decrypted bytes from the decrypting stream
                    // and place them in a string.
                    using (var srDecrypt = new StreamReader(csDecrypt))
                        plaintext = srDecrypt.ReadToEnd();
                }

            }

            return plaintext;
        }

        private static byte[] EncryptStringToBytes(string plainText, byte[] key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException(nameof(plainText));
            if (key == null || key.Length <= 0)
                throw new ArgumentNullException(nameof(key));

            byte[] encrypted;
            // Create a new Aes.    
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;

                // The default Aes mode is CBC, so this mirrors the decrypt side: ECB only when no
                // IV is given.
                if (IV == null)
                    aes.Mode = CipherMode.ECB;
                else if (IV.Length == 0)
                    aes.Mode = CipherMode.ECB;
                else
                    aes.IV = IV;

                // Text is encoded with UTF-8, matching decrypt, which reads it back through
                // StreamReader's default UTF-8 encoding; both must agree for non-ASCII passwords to
                // round-trip.
                byte[] bytes = Encoding.UTF8.GetBytes(plainText);

                // Create encryptor    
                var encryptor = aes.CreateEncryptor();

                var cipherText = encryptor.TransformFinalBlock(bytes, 0, bytes.Length);
                encrypted = cipherText;
            }
            // Return encrypted data
            return encrypted;
        }
    }
}
