/*
 * Hashes a string with MD5 over its UTF-8 bytes and formats the 16-byte digest as hex; a null
 * input is hashed as the empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace CommonLib
{
    public class MD5Util
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes, as 32 lower-case hex digits.
        /// </summary>
        public static string getMD5Code(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // x2 gives two lower-case digits per byte and keeps leading zeros, so the
                    // result is always 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
