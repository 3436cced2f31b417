using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonLib.utils
{
    /// <summary>
    /// The socket's frame encryption: AES-128 ECB, PKCS7 padding, key = UTF-8 bytes of the key
    /// text (16 bytes), plain text UTF-8, cipher text as Base64.
    /// </summary>
    public class AesUtil
    {
        public static string AesEncrypt(string text, string key)
        {
            using (Aes aes = create(key))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string AesDecrypt(string text, string key)
        {
            using (Aes aes = create(key))
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes create(string key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            return aes;
        }
    }
}
