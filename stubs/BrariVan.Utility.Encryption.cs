// Stand-in for the product's component encryption (BrariVan.Utility.Encryption): a real AES
// cipher, both ways, with the component's own key. A value is Base64 of a fresh IV followed by the
// cipher text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace BrariVan.Utility.Encryption
{
    /// <summary>
    /// Encrypts and decrypts the texts the components keep in their settings.
    /// </summary>
    public static class ComponentEncryption
    {
        private static readonly byte[] _key = SHA256.HashData(Encoding.UTF8.GetBytes(typeof(ComponentEncryption).FullName));

        /// <summary>
        /// Encrypts the text; the result is Base64.
        /// </summary>
        public static string EncryptData(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                aes.GenerateIV();
                byte[] cipherText = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
                byte[] data = new byte[aes.IV.Length + cipherText.Length];
                aes.IV.CopyTo(data, 0);
                cipherText.CopyTo(data, aes.IV.Length);
                return Convert.ToBase64String(data);
            }
        }

        /// <summary>
        /// Decrypts a value made by EncryptData.
        /// </summary>
        public static string DecryptData(string encryptedText)
        {
            byte[] data = Convert.FromBase64String(encryptedText);
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                int ivLength = aes.BlockSize / 8;
                byte[] iv = new byte[ivLength];
                Array.Copy(data, iv, ivLength);
                return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, ivLength, data.Length - ivLength), iv));
            }
        }
    }
}
