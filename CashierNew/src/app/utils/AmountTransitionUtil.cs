/*
 * Turns an amount string into text in which each non-zero digit stays an Arabic digit and is
 * followed by its Chinese place character (十, 百, 千, 万, 亿), with up to two decimals kept after a
 * dot. The input is parsed, rounded to two decimals and padded to exactly two fraction digits,
 * then walked from its last character to its first. The position counted from the right decides
 * which place character follows a digit. Zero digits are mostly dropped, and the loop writes one
 * only in the cases noted below; a result with no integer part gets a leading 0.
 */
using System;

namespace CashierNew.application.app.utils
{
    /// <summary>
    /// 金额转换类
    /// </summary>
    public class AmountTransitionUtil
    {
        /// <summary>
        /// 金额转换
        /// </summary>
        /// <param name="LowerMoney"></param>
        /// <returns></returns>
        public static string MoneyToUpper(string LowerMoney)
        {
            string functionReturnValue = null;
            string strLower = null;
            string strUpart = null;
            string strUpper = null;
            int iLower = 0;

            // double.Parse throws on text that is not a number. After rounding, "12.5" stays
            // "12.5" and is padded to "12.50" below, while "7" becomes "7.00".
            LowerMoney = Math.Round(double.Parse(LowerMoney), 2).ToString();
            // 用Round作了四舍五入处理后，不会剩下只有一个小数点儿的情况
            if ((LowerMoney.IndexOf(".") > 0))
            {
                if ((LowerMoney.IndexOf(".") == (LowerMoney.Length - 2)))
                {
                    LowerMoney = LowerMoney + "0";
                }
            }
            else
            {
                LowerMoney = LowerMoney + ".00";
            }
            strLower = LowerMoney;
            // iLower counts positions from the right: 1 and 2 are the fraction digits, 3 is the
            // dot, 4 is the units digit, 5 tens, 6 hundreds, 7 thousands, 8 the 万 digit, and 12
            // the 亿 digit, up to 16. Positions beyond 16 get no place character.
            iLower = 1;
            strUpper = "";
            // needZero is set when the units digit is non-zero and is cleared by every zero digit.
            // While it is set, a zero at position 5, 9 or 13 is written. Example: 105 gives
            // "1百05".
            bool needZero = false;
            while (iLower <= strLower.Length)
            {
                switch (strLower.Substring((strLower.Length - iLower), 1))
                {
                    case ".":
                        // The dot is written only after a fraction digit has been written, so
                        // 12.00 gives "1十2" with no dot.
                        if ((strUpper.Length > 0))
                        {
                            strUpart = ".";
                        }
                        else
                        {
                            strUpart = "";
                        }
                        break;
                    case "0":
                        // A zero tenths digit is written only when a non-zero hundredths digit
                        // follows it. For 0.05 the loop builds ".05", and the final step turns it
                        // into "0.05".
                        if ((needZero && (iLower == 5 || iLower == 9 || iLower == 13)) || (strUpper.Length > 0 && iLower == 2))
                        {
                            strUpart = "0";
                        }
                        else
                        {
                            strUpart = "";
                        }
                        needZero = false;
                        break;
                    case "1":
                        strUpart = "1";
                        break;
                    case "2":
                        strUpart = "2";
                        break;
                    case "3":
                        strUpart = "3";
                        break;
                    case "4":
                        strUpart = "4";
                        break;
                    case "5":
                        strUpart = "5";
                        break;
                    case "6":
                        strUpart = "6";
                        break;
                    case "7":
                        strUpart = "7";
                        break;
                    case "8":
                        strUpart = "8";
                        break;
                    case "9":
                        strUpart = "9";
                        break;
                }
                bool skipUnit = false;
                switch (iLower)
                {
                    // Positions 8 and 12 get 万 or 亿 even when their own digit is zero, so 100000
                    // gives "1十万".
                    case 8:
                    case 12:
                        break;
                    default:
                        // At every other position, an empty or zero part gets no place character.
                        if (String.IsNullOrEmpty(strUpart) || strUpart.Equals("0"))
                        {
                            skipUnit = true;
                        }
                        break;
                }
                if (!skipUnit)
                {
                    switch (iLower)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            if (!String.IsNullOrEmpty(strUpart))
                            {
                                needZero = true;
                            }
                            else
                            {
                                needZero = false;
                            }
                            break;
                        case 5:
                            strUpart = strUpart + "十";
                            break;
                        case 6:
                            strUpart = strUpart + "百";
                            break;
                        case 7:
                            strUpart = strUpart + "千";
                            break;
                        case 8:
                            strUpart = strUpart + "万";
                            break;
                        case 9:
                            strUpart = strUpart + "十";
                            break;
                        case 10:
                            strUpart = strUpart + "百";
                            break;
                        case 11:
                            strUpart = strUpart + "千";
                            break;
                        case 12:
                            strUpart = strUpart + "亿";
                            break;
                        case 13:
                            strUpart = strUpart + "十";
                            break;
                        case 14:
                            strUpart = strUpart + "百";
                            break;
                        case 15:
                            strUpart = strUpart + "千";
                            break;
                        case 16:
                            strUpart = strUpart + "万";
                            break;
                        default:
                            strUpart = strUpart + "";
                            break;
                    }
                }
                // Each part is put in front of the result because the walk runs from right to
                // left.
                strUpper = strUpart + strUpper;
                iLower = iLower + 1;
            }
            // An input of zero leaves an empty result, which becomes "0"; a result with only a
            // fraction gets the leading 0.
            if (strUpper.Length == 0 || strUpper.Substring(0, 1) == ".")
            {
                strUpper = "0" + strUpper;
            }
            functionReturnValue = strUpper;
            return functionReturnValue;
        }
    }
}
