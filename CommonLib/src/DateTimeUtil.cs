/*
 * Formats, converts and parses dates: current-time strings, millisecond counts from midnight UTC
 * at the start of 1970, fixed-position parsing of date strings against a format pattern, and
 * setting the machine clock through the Win32 SetLocalTime call. All methods are static and keep
 * no state. The pattern constants are what callers pass as formats, and the one-argument parser
 * falls back to the Chinese year-month-day pattern.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;

namespace CommonLib
{
    public class DateTimeUtil
    {
        /// <summary>
        /// MM is the month and mm the minute, and HH is a 24-hour hour; the _CHINA patterns put
        /// literal Chinese unit characters between the fields.
        /// </summary>
        public const string DATE_YMDHMS = "yyyy-MM-dd HH:mm:ss";

        public const string DATE_YMDHM = "yyyy-MM-dd HH:mm";

        public const string DATE_YMD = "yyyy-MM-dd";

        public const string DATE_YMD_ = "yyyyMMdd";

        public const string DATE_MD = "MM-dd";

        public const string DATE_MDHM = "MM-dd HH:mm";

        public const string DATE_HM = "HH:mm";

        public const string DATE_YMDHMS_CHINA = "yyyy年MM月dd日 HH:mm:ss";

        public const string DATE_YMDHM_CHINA = "yyyy年MM月dd日 HH:mm";

        public const string DATE_YMD_CHINA = "yyyy年MM月dd日";

        public const string DATE_MDHM_CHINA = "MM月dd日 HH:mm";

        public const string DATE_DHM_CHINA = "dd日 HH:mm";

        /// <summary>
        /// Mirrors the Win32 SYSTEMTIME layout of eight 16-bit fields and is passed by reference to
        /// SetLocalTime, so the field order and types must stay as they are.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMiliseconds;
        }
        [DllImport("Kernel32.dll")]
        private static extern bool SetLocalTime(ref SystemTime sysTime); 

        [Description("获取当前时间")]
        public static String getDateTime()
        {
            return DateTime.Now.ToString();
        }

        [Description("获取本地当前时间")]
        public static String getLacalDateTime()
        {
            DateTime dt = DateTime.Now;
            // DateTime.Now already has Local kind, so ToLocalTime leaves it unchanged.
            dt = dt.ToLocalTime();
            return  dt.ToString();
        }

        public static long getTimestamp()
        {
            // Removes a fixed offset from the local tick count and divides by 10000, the number of
            // 100-nanosecond ticks per millisecond, so the result is in milliseconds.
            return (DateTime.Now.Ticks - 621356256000000000) / 10000;
        }

        public static string getTimestampString()
        {
            return getTimestamp().ToString();
        }

        public static String getCurrentDate(string format= DATE_YMDHMS)
        {
            return DateTime.Now.ToString(format);
        }

        public static DateTime long2DateTime(long time)
        {
            // time counts milliseconds from the UTC epoch; e.g. 86400000 gives one day after it,
            // shown in the machine's time zone.
            DateTime st = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
            return st.AddMilliseconds(time).ToLocalTime();
        }

        /// <summary>
        /// 将长整形时间格式化为固定格式的日期字符串
        /// </summary>
        public static string long2DateTime(long time,string format)
        {
            DateTime st = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime temp = st.AddMilliseconds(time);
            temp = temp.ToLocalTime();
            return temp.ToString(format);
        }

        public static DateTime string2DateTime(string time)
        {
            return string2DateTime(time, DATE_YMD_CHINA);
        }

        public static DateTime string2DateTime(string time, string format)
        {
            // Null or empty input returns the current time, not an error.
            if (string.IsNullOrEmpty(time))
            {
                return DateTime.Now;
            }
            // Each field is read where its token sits in format, four digits for the year and two
            // for the rest; with yyyy-MM-dd the year comes from index 0, the month from 5 and the
            // day from 8, and hour, minute and second stay 0.
            int yearInd = format.IndexOf("yyyy");
            int monInd = format.IndexOf("MM");
            int dayInd = format.IndexOf("dd");
            int hourInd = format.IndexOf("HH");
            int minInd = format.IndexOf("mm");
            int secInd = format.IndexOf("ss");

            int year = 1970;
            int month = 1;
            int day = 1;
            int hour = 0;
            int min = 0;
            int sec = 0;

            // A short string or non-digit text throws in Substring or int.Parse; the empty catch
            // keeps the fields read before the failure and leaves later ones at their defaults.
            try
            {
                if (yearInd != -1 && yearInd < time.Length)
                {
                    year = int.Parse(time.Substring(yearInd, 4));
                }
                if (monInd != -1 && monInd < time.Length)
                {
                    month = int.Parse(time.Substring(monInd, 2));
                }
                if (dayInd != -1 && dayInd < time.Length)
                {
                    day = int.Parse(time.Substring(dayInd, 2));
                }
                if (hourInd != -1 && hourInd < time.Length)
                {
                    hour = int.Parse(time.Substring(hourInd, 2));
                }
                if (minInd != -1 && minInd < time.Length)
                {
                    min = int.Parse(time.Substring(minInd, 2));
                }
                if (secInd != -1 && secInd < time.Length)
                {
                    sec = int.Parse(time.Substring(secInd, 2));
                }
            }
            catch
            {
            }

            // A parsed zero is not a valid year, month or day, so it falls back to the default.
            if (year == 0)
            {
                year = 1970;
            }
            if (month == 0)
            {
                month = 1;
            }
            if (day == 0)
            {
                day = 1;
            }

            // Runs outside the try block, so an out-of-range value such as month 13 reaches the
            // caller as ArgumentOutOfRangeException.
            return new DateTime(year, month, day, hour, min, sec);
        }

        public static bool SetLocalTimeByStr(string timestr)
        {
            bool returnvalue = false;
            SystemTime st;
            st = new SystemTime();
            // Parsed with the current culture before the try block, so unparseable text throws
            // rather than returning false; day of week and milliseconds stay 0.
            DateTime dt = System.Convert.ToDateTime(timestr);
            st.wYear = System.Convert.ToUInt16(dt.Year);
            st.wMonth = System.Convert.ToUInt16(dt.Month);
            st.wDay = System.Convert.ToUInt16(dt.Day);
            st.wHour = System.Convert.ToUInt16(dt.Hour);
            st.wMinute = System.Convert.ToUInt16(dt.Minute);
            st.wSecond = System.Convert.ToUInt16(dt.Second);

            try
            {
                // False when the system call reports failure or throws.
                returnvalue = DateTimeUtil.SetLocalTime(ref st);
            }
            catch
            {
                
            }
            return returnvalue;
        }

    }
}
