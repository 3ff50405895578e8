using System;
using System.Security.Cryptography;
using System.Text;

namespace GalleMex
{
    /// <summary>
    /// Encrypts text with AES, keyed and initialised from the SHA-256 hash of the key, into Base64,
    /// and back. Utility uses it for the passwords saved in accounts.xml.
    /// </summary>
    public static class CryptographyHelper
    {
        public static Encoding DefaultEncoding = Encoding.UTF8;

        public static string EncodeToBase64(Encoding encoding, string key, string text)
        {
            using (var aes = CreateAes(encoding, key))
            {
                var data = encoding.GetBytes(text);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecodeFromBase64(Encoding encoding, string key, string text)
        {
            using (var aes = CreateAes(encoding, key))
            {
                var data = Convert.FromBase64String(text);
                return encoding.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(Encoding encoding, string key)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(encoding.GetBytes(key));
                var iv = new byte[16];
                Array.Copy(hash, iv, iv.Length);
                aes.Key = hash;
                aes.IV = iv;
            }
            return aes;
        }
    }
}
