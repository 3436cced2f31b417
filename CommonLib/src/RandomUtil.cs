/*
 * Builds random strings from a chosen alphabet using one shared Random, and makes hyphen-free GUID
 * strings.
 */
using System;
using System.Text;

namespace CommonLib
{
    public enum STRING_TYPE
    {
        LETTER_NUM,
        LETTER,
        NUM
    }

    public class RandomUtil
    {
        /// <summary>
        /// A single static instance avoids new generators seeded from the same clock value in quick
        /// succession; Random isn't thread-safe, hence the lock below.
        /// </summary>
        private static readonly Random random = new Random();

        public static string getRandomString(int length, STRING_TYPE type = STRING_TYPE.LETTER_NUM)
        {
            string chars;
            switch (type)
            {
                case STRING_TYPE.LETTER:
                    chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    break;
                case STRING_TYPE.NUM:
                    chars = "0123456789";
                    break;
                default:
                    chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                    break;
            }
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                // A zero or negative length returns an empty string. Example: length 4 with NUM
                // picks four times from the ten digits.
                for (int i = 0; i < length; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }
            return sb.ToString();
        }

        public static string getUUIDNoLine()
        {
            // Format N gives 32 hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }
    }
}
