/*
 * Classifies a scanned payment code by pattern. IsPayCode reports whether a string matches any of
 * six digit-only formats. getPayType names the first format in its own order that matches, and
 * returns an empty string when none does.
 */
using System.Text.RegularExpressions;

namespace CashierNew.application.app.utils
{
    public class PayTypeUtil
    {
        /// <summary>
        /// A null code throws ArgumentNullException from Regex.IsMatch. The result does not depend
        /// on which pattern matches, so the order of these checks does not matter.
        /// </summary>
        public static bool IsPayCode(string code)
        {
            Regex regex_wx = new Regex(@"^1[0-9]\d{16,17}$");
            Regex regex_ali = new Regex(@"^((25)|(26)|(27)|(28)|(29)|(30))\d{14,22}$"); 
            Regex regex_member_wallet = new Regex(@"(?:^(1636)\d{14}$|^(29)\d{28}$|^(8888)\d{14}$|^(6688)\d{14}$)");
            Regex regex_card_online = new Regex(@"^(62)\d{17}$");
            Regex regex_card_hb = new Regex(@"^(810086)\d{12}$");
            Regex regex_money = new Regex(@"^(0100)\d{10,20}$");
            return regex_wx.IsMatch(code) || regex_ali.IsMatch(code) || regex_member_wallet.IsMatch(code) || regex_card_online.IsMatch(code)||regex_card_hb.IsMatch(code)||regex_money.IsMatch(code);
  
        }

        /**
        * 获得支付类型
        * member_wallet:会员钱包
        * wx_pay:微信
        * ali_pay:支付宝
        * union_online:银联
        * rmb:数字人民币
        * hb_pay:储蓄卡
        * */
        public static string getPayType(string code)
        {
            //会员钱包
            Regex regex_member_wallet = new Regex(@"(?:^(1636)\d{14}$|^(29)\d{28}$|^(8888)\d{14}$|^(6688)\d{14}$)");
            // Member wallet is tested before WeChat because the formats overlap. 1636 followed by
            // 14 digits is an 18-digit code starting with 1, which also fits the WeChat pattern,
            // so moving this check down would report wx_pay.
            if (regex_member_wallet.IsMatch(code))
            {
                return "member_wallet";
            }

            //微信
            Regex regex_wx = new Regex(@"^1[0-9]\d{16,17}$");
            if (regex_wx.IsMatch(code))
            {
                return "wx_pay";
            }

            //支付宝
            Regex regex_ali = new Regex(@"^((25)|(26)|(27)|(28)|(29)|(30))\d{14,22}$");
            if (regex_ali.IsMatch(code))
            {
                return "ali_pay";
            }

            //银联支付
            Regex regex_union = new Regex(@"^(62)\d{17}$");
            if (regex_union.IsMatch(code))
            {
                return "union_online";
            }

            //数字人民币
            Regex regex_rmb = new Regex(@"^(0100)\d{10,20}$");
            if (regex_rmb.IsMatch(code))
            {
                return "rmb";
            }

            //储蓄卡支付
            Regex regex_hb = new Regex(@"^(810086)\d{12}$");
            if (regex_hb.IsMatch(code))
            {
                return "hb_pay";
            }
   
            // Callers get an empty string, not null, for an unrecognised code.
            return "";
        }
    }
}
