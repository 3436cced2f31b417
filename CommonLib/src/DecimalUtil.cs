/*
 * Normalizes money amounts: rounding to two, one or zero places by formatting and re-parsing,
 * lenient string-to-decimal conversion, extracting a capped two-decimal number from free text, and
 * formatting by a DecimalRule. decimal2StrByRule sends its round rules to the decimalFloor helpers
 * and its delete rules to cutDecimalByRule, which truncates the string form instead.
 */
using System;
using System.Linq;
using System.Text;

namespace CommonLib
{
    public static class DecimalUtil
    {

        public enum DecimalRule
        {
            RULE_NONE = 0,
            RULE_CENTS_ROUND, //四舍五入到角,保留一位小数
            RULE_DIME_ROUND,//四舍五入到元,不保留小数
            RULE_CENTS_DEL, //一位小数后面全部干掉
            RULE_DIME_DEL//小数部分全部干掉
        };

        /// <summary>
        /// The pattern rounds rather than truncates, so 2.346 gives 2.35, and the re-parsed value
        /// keeps two places, so 1.2 becomes 1.20.
        /// </summary>
        public static decimal decimalFloor_2(decimal d)
        {
            return decimal.Parse(d.ToString("#0.00"));
        }

        public static decimal decimalFloor_1(decimal d)
        {
            return decimal.Parse(d.ToString("#0.0"));
        }

        public static decimal decimalFloor_0(decimal d)
        {
            return decimal.Parse(d.ToString("#0"));
        }

        /// <summary>
        /// Extension method; 1.2m gives "1.20" because the scale from decimalFloor_2 is kept.
        /// </summary>
        public static string decimal2String(this decimal d)
        {
            return decimalFloor_2(d).ToString();
        }

        public static string decimal2String_1(decimal d)
        {
            return decimalFloor_1(d).ToString();
        }

        public static string decimal2String_0(decimal d)
        {
            return decimalFloor_0(d).ToString();
        }

        /// <summary>
        /// Null, empty, non-numeric or overflowing text returns 0 instead of throwing.
        /// </summary>
        public static decimal getDecimal(this string s)
        {
            decimal result;
            try
            {
                result = decimal.Parse(s);
            }
            catch
            {
                result = decimal.Zero;
            }
            return result;
        }
        /// <summary>
        /// 把字符串处理成指定的数字格式  最多两位小数
        /// </summary>
        public static string getDoubleByStr(string str)
        {
            return getDoubleByStr(str,getDecimal("999999.99"));
        }

        /// <summary>
        /// For example, "abc1,234.5678xyz" gives "1234.56", and "2000000" with the default cap
        /// gives "999999.99"; null, empty or digit-free input gives an empty string.
        /// </summary>
        public static string getDoubleByStr(string str,decimal maxValue)
        {
            String result = "";
            if (!String.IsNullOrEmpty(str))
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in str)
                {
                    // Codes 48 to 57 are the digits; 44 and 46 are ',' and '.'.
                    if ((Convert.ToInt32(c) >= 48 && Convert.ToInt32(c) <= 57))
                    {
                        sb.Append(c);
                    }
                    else if (Convert.ToInt32(c) == 44 || Convert.ToInt32(c) == 46)
                    {
                        // Separators before the first digit are skipped, and one arriving once a
                        // '.' is present ends the scan, so at most one '.' survives.
                        if (sb.Length != 0)
                        {
                            if (sb.ToString().IndexOf(".")!=-1)
                            {
                                break;
                            }
                            sb.Append(c);
                        }
                    }
                    else
                    {
                        // Leading non-digits are skipped; any other character ends the scan once
                        // collection has started.
                        if (sb.Length != 0)
                        {
                            break;
                        }
                    }

                }
                string tmp = sb.ToString().Replace(",", "");
                if (string.IsNullOrEmpty(tmp))
                {
                    return "";
                }
                if (tmp.Contains("."))
                {
                    String[] ss = tmp.Split('.');
                    if (ss.Length >= 2)
                    {
                        // Fraction digits past two are cut without rounding; a trailing '.' as in
                        // "12." is kept.
                        tmp = ss[0] + "." + (ss[1].Length <= 2 ? ss[1] : ss[1].Substring(0, 2));
                    }
                }
                // Unparseable text counts as 0 through getDecimal; a value above the cap is
                // replaced by the cap with two decimals.
                if (getDecimal(tmp).CompareTo(maxValue) == 1)
                {
                    result = decimal2String(maxValue);
                }
                else
                {
                    result = tmp;
                }
            }
            return result;
        }

        /// <summary>
        /// 将金额字符转换成固定格式的金额
        /// </summary>
        public static string decimal2StrByRule(decimal d, DecimalRule rule)
        {
            string result = "";
            // An unlisted enum value yields an empty string.
            switch (rule)
            {
                case DecimalRule.RULE_NONE:
                    result = d.ToString();
                    break;
                case DecimalRule.RULE_CENTS_ROUND:
                    result = decimal2String_1(d);
                    break;
                case DecimalRule.RULE_DIME_ROUND:
                    result = decimal2String_0(d);
                    break;
                case DecimalRule.RULE_CENTS_DEL:
                    result = cutDecimalByRule(d, 1);
                    break;
                case DecimalRule.RULE_DIME_DEL:
                    result = cutDecimalByRule(d, 0);
                    break;
            }
            return result;
        }

        /// <summary>
        ///  直接删除小数点后面的数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="rule">以第一个小数点开始的位数</param>
        public static string cutDecimalByRule(decimal d, int rule)
        {
            string result = d.ToString();
            int index = result.IndexOf(".");
            // With rule 1, "12.78" has its point at index 2 and becomes "12.7"; rule 0 gives "12".
            // With no '.', or fewer fraction digits than rule, the string is unchanged, and a
            // culture that formats with another separator also leaves it unchanged.
            if (index != -1 && result.Length >= index + rule + 1)
            {
                int newLen = index;
                if (rule!=0)
                {
                    newLen = index + rule + 1;
                }
                result = result.Substring(0, newLen);
            }
            return result;
        }
    }
}
