/*
 * Regex checks on input strings: a generic match helper plus mobile-number and IPv4 patterns, with
 * null or empty input always false.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace CommonLib
{
    public class RegularUtil
    {
        public static bool IsMatchRegular(string str, string regular)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, regular);
        }

        /// <summary>
        /// 11 digits starting with 1.
        /// </summary>
        public static bool isMobileNum(string str)
        {
            return IsMatchRegular(str, "^1\\d{10}$");
        }

        public static bool IsIp(string str)
        {
            return IsMatchRegular(str, "^((25[0-5]|2[0-4]\\d|1\\d\\d|[1-9]?\\d)\\.){3}(25[0-5]|2[0-4]\\d|1\\d\\d|[1-9]?\\d)$");
        }
    }
}
