using System;
using System.Security.Cryptography;
using System.Text;

namespace BranoZa.Library
{
    /// <summary>
    /// The app's own cipher for every web call and everything stored on the device: AES with the
    /// app's key and a fresh IV per call; the text is Base64 of the IV followed by the cipher bytes.
    /// The back end uses this same class.
    /// </summary>
    public class MyEncryptor
    {
        private static readonly byte[] Key =
            SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("BranoZa.MyEncryptor"));

        public string Encrypt(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, aes.IV))
            {
                var plain = Encoding.UTF8.GetBytes(text);
                var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                var all = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(all, 0);
                cipher.CopyTo(all, aes.IV.Length);
                return Convert.ToBase64String(all);
            }
        }

        public string Decrypt(string text)
        {
            var all = Convert.FromBase64String(text);
            using (var aes = Aes.Create())
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(all, iv, iv.Length);
                using (var decryptor = aes.CreateDecryptor(Key, iv))
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, iv.Length, all.Length - iv.Length));
            }
        }
    }
}
