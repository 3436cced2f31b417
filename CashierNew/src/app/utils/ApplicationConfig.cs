using System.Collections.Generic;

namespace CashierNew.application.app.utils
{
    /// <summary>
    /// Fixed tables of the UI: shortcut keys with their names, printer kinds and baud rates, and
    /// the names of the codes the server sends (pay types, modules, order sources, card kinds).
    /// </summary>
    class ApplicationConfig
    {
        /// <summary>
        /// The shortcut keys; HOT_KEYS_TEXT holds their names in the same order.
        /// </summary>
        public static readonly string[] HOT_KEY = new string[]
        {
            "key_checkout", "key_quick_checkout", "key_member_pay", "key_trade", "key_member", "key_recharge",
            "key_verify_card", "key_send_card", "key_gift_card", "key_refund", "key_point_ticket", "key_scan",
            "key_auto_checkout_model", "key_setting", "key_hot_key", "key_esc", "key_hand_over", "key_off_duty",
            "key_logout", "key_exit"
        };

        public static readonly string[] HOT_KEYS_TEXT = new string[]
        {
            "结账台", "快速收款", "会员支付", "交易记录", "会员", "会员充值",
            "会员核销", "会员发卡", "赠送会员卡", "整单退货", "满赠小票", "扫码开关",
            "自动收款模式切换", "设置", "热键", "收银最小化", "交班", "下班",
            "注销", "退出"
        };

        /// <summary>
        /// Printer kinds in the order of Device.print.PrinterType.
        /// </summary>
        public static readonly string[] PRINTER_TYPE = new string[] { "请选择打印机", "网络打印机", "驱动打印机", "串口打印机", "并口打印机" };

        public static readonly string[] PRINTER_RATE = new string[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

        private static readonly Dictionary<string, string> NAMES = new Dictionary<string, string>
        {
            //支付方式
            { "wx_pay", "微信" },
            { "ali_pay", "支付宝" },
            { "member_wallet", "会员钱包" },
            { "union_online", "银联" },
            { "union_offline", "银联刷卡" },
            { "union_qrcode", "银联二维码" },
            { "rmb", "数字人民币" },
            { "hb_pay", "储蓄卡" },
            { "cash", "现金" },
            { "payment_card", "储值卡" },
            { "times_card", "计次卡" },
            //模块
            { "pay", "收款" },
            { "recharge", "充值" },
            { "become_member", "开卡" },
            { "takeOut", "外卖" },
            { "eatIn", "堂食" },
            { "selfTake", "自提" },
            { "reserve", "预约" },
            { "mall", "商城" },
            { "gas", "加油" },
            { "deposit", "寄存" },
            //订单来源
            { "cashier", "收银台" },
            { "mini_program", "小程序" },
            { "pos", "POS机" },
            { "face_pay", "刷脸支付" },
            { "self_pay", "自助买单" },
            //卡类型
            { "TIMES", "计次卡" },
            { "MONTH", "月卡" }
        };

        /// <summary>
        /// The name of a code; defaultValue for an unknown code or null.
        /// </summary>
        public static string get(string key, string defaultValue)
        {
            string value;
            if (key != null && NAMES.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }
    }
}
