/*
 * Turns announcement text into prerecorded voice clips and hands them to SoundHelper for playback.
 * A one-item list is matched against four fixed phrases and played as a single clip. A longer list
 * is read token by token: known words map to word clips, and anything else is treated as a number,
 * converted by GetChnRead into Chinese numerals and spelled out through getStreams. When the
 * checkout setting IsSlowSpeech is on, silent clips are inserted between tokens and between
 * numeral characters. Playback failures become a toast and a log entry, while exceptions raised
 * while building the clip list are only logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using CashierNew.application.app.manage;
using CashierNew.Properties;
using DeviceLib.soundPlayer;

namespace CashierNew.application.app.utils
{
    class SoundUtil
    {
        
         /// <summary>
         /// These phrases are compared by exact string equality in playLocalSound, so editing a
         /// value changes which clip, if any, a caller's text triggers.
         /// </summary>
         public const string VERIFY_SUCCESS = "卡券核销成功";

        public const string DELIVER_TIPS = "你有外送订单无骑手接单,请重新发起配送";
        public const string EAT_IN_TIPS = "您有新的店内订单！请及时处理。";
        public const string TAKEOUT_TIPS = "您有新的外送订单！请及时处理。";
        public const string SELF_TAKE_TIPS = "您有新的自取订单！请及时处理。";
        public const string BOOK_TIPS = "您有新的预约订单！请及时处理。";
        public const string CANCEL_ORDER_TIPS = "用户取消订单";
        public const string INPUT_PASSWORD = "请顾客输入密码";

        public const string AFTER_SALE_ORDER_TIPS = "您有新的售后订单，请及时处理。";

        public const string PAY_FAIL = "支付失败";

        /// <summary>
        /// Wrapping content in a one-item list sends it down the single-phrase path, so only the
        /// four phrases handled there make a sound. A word such as 收款 passed alone stays silent.
        /// </summary>
        public static void playSoundSingle(string content, int count=1)
        {
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            playSound(new List<string>() { content },count);
        }
           
        public static void playSound(List<string> contentList, int count = 1)
        {
            playLocalSound(contentList, count);

        }


        /// <summary>
        /// count is passed unchanged to SoundHelper on every path. A null contentList raises a
        /// NullReferenceException, which the catch below logs.
        /// </summary>
        public static void playLocalSound(List<string> contentList, int count=1)
        {

            try
            {
                // An empty list skips this branch and plays only the leading delay clip.
                if(contentList.Count ==1)
                {
                    string placeOrder = contentList[0];
                    if(string.IsNullOrEmpty(placeOrder))
                    {
                        return;
                    }
                   
                   // A single phrase with no case here, including the order tip constants above,
                   // returns without playing anything.
                   if(placeOrder == CANCEL_ORDER_TIPS)
                   {
                        // Single phrases play with the asynchronous flag set, whereas keypad
                        // sounds from playWav(WavType) pass false.
                        playWav(Resources.cancel_pay,count,true);
                        return;
                   }

                   if(placeOrder ==VERIFY_SUCCESS)
                   {
                        playWav(Resources.verify_success,count,true);
                        return;
                   }

                   if(placeOrder ==INPUT_PASSWORD)
                   {
                        playWav(Resources.input_password,count,true);
                        return;
                   }

                   if(placeOrder ==PAY_FAIL)
                   {
                        playWav(Resources.pay_failure,count,true);
                        return;
                   }

                    return;
                }

                List<System.IO.Stream> streams = new List<System.IO.Stream>();
                streams.Add(Resources.delay);
                foreach (var content in contentList)
                {
                    // Each token must equal a case exactly. For example, 收款, 12.5, 元 yields delay
                    // and collection; then 12.5 goes through the default branch as 十二点五, giving
                    // shi, two, dot and five; and finally yuan.
                    switch (content)
                    {
                        case "现金支付":
                        case "现金":
                            streams.Add(Resources.cash);
                            break;
                        case "会员钱包":
                            streams.Add(Resources.member_wallet);
                            break;
                        case "微信支付":
                        case "微信":
                            streams.Add(Resources.wx);
                            break;
                        case "支付宝":
                            streams.Add(Resources.ali_pay);
                            break;
                        case "银联云闪付":
                        case "银联钱包":
                            streams.Add(Resources.union_wallet2);
                            break;
                        case "银行卡":
                            streams.Add(Resources.union_pay);
                            break;
                        case "数字人民币":
                            streams.Add(Resources.rmb);
                            break;
                        case "收款":
                            streams.Add(Resources.collection);
                            break;
                        case "充值":
                            streams.Add(Resources.recharge);
                            break;
                        case "成功":
                            streams.Add(Resources.success);
                            break;
                        case "支付":
                            streams.Add(Resources.pay);
                            break;
                        case "请支付":
                            streams.Add(Resources.pay_please);
                            break;
                        case "号枪支付":
                            streams.Add(Resources.gun_pay);
                            break;
                        case "号枪":
                            streams.Add(Resources.gun);
                            break;
                        case "优惠":
                            streams.Add(Resources.coupon);
                            break;
                        case "元":
                            streams.Add(Resources.yuan);
                            break;
                        case "-":
                            streams.Add(Resources.minus);
                            break;
                        case "号":
                            streams.Add(Resources.number);
                            break;
                        case "汽油":
                            streams.Add(Resources.gasoline);
                            break;
                        case "柴油":
                            streams.Add(Resources.diesel);
                            break;
                        case "天然气":
                            streams.Add(Resources.trq);
                            break;
                        case "号员工":
                            streams.Add(Resources.staff_number);
                            break;
                        case "组合":
                            streams.Add(Resources.group);
                            break;
                        case "核销":
                            streams.Add(Resources.verify);
                            break;
                        case "积分":
                            streams.Add(Resources.point);
                            break;
                       default:
                            //数字读出小写
                            string amount = GetChnRead(content);
                            // Int32.Parse on a non-digit after the dot throws FormatException,
                            // which abandons the whole announcement in the catch below.
                            streams.AddRange(getStreams(amount));
                            break;
                    }

                        // The setting is read again for each token, and the silent clip follows
                        // every token, including the last.
                        if (CashierConfig.getCheckoutSetting().IsSlowSpeech)
                        {
                            streams.Add(Resources.empty);
                        }

                }
                playWavList(streams, count);

            }
            catch (Exception ex)
            {
                // Errors here are only logged; unlike playback failures, they show no toast.
                Program.WriteLog(ex, "语音播报出错：", false);
            }
        }

        /// <summary>
        /// 播放指定数字
        /// </summary>
        /// <param name="wavType"></param>
        public static void playWav(SoundHelper.WavType wavType)
        {
            // Maps a keypad key type to its clip and plays it once, with the asynchronous flag
            // off. Enum values without a case leave stream null, and the method returns silently.
            Stream stream =null;
            switch (wavType)
            {
                case SoundHelper.WavType.ZERO:
                    stream = Resources.zero;
                    break;

                case SoundHelper.WavType.ONE:
                    stream = Resources.one;
                    break;
                case SoundHelper.WavType.TWO:
                    stream = Resources.two;
                    break;
                case SoundHelper.WavType.THREE:
                    stream = Resources.three;
                    break;
                case SoundHelper.WavType.FOUR:
                    stream = Resources.four;
                    break;
                case SoundHelper.WavType.FIVE:
                    stream = Resources.five;
                    break;
                case SoundHelper.WavType.SIX:
                    stream = Resources.six;
                    break;
                case SoundHelper.WavType.SEVEN:
                    stream = Resources.seven;
                    break;
                case SoundHelper.WavType.EIGHT:
                    stream = Resources.eight;
                    break;
                case SoundHelper.WavType.NINE:
                    stream = Resources.nine;
                    break;
                case SoundHelper.WavType.DOT:
                    stream = Resources.dot;
                    break;
                case SoundHelper.WavType.DEL_NUM:
                    stream = Resources.del_num;
                    break;
                case SoundHelper.WavType.CLEAR:
                    stream = Resources.to_zero;
                    break;
                case SoundHelper.WavType.MAX:
                    stream = Resources.max_amount;
                    break;
                default:
                    break;
            }

            //播放
            if(stream==null)
            {
                return;
            }

            playWav(stream, 1, false);
        }

        private static void playWavList(List<Stream> list, int count = 1)
        {
            // The callback's first argument reports success. On failure, the message is shown as a
            // toast and logged together with the exception.
            SoundHelper.MergeAndPlayWavFile(list, count, (b, errorMsg, exception) =>
            {
                //成功返回
                if (b) return;
                DialogManage.getInstance().showToast("播放语音出错：" + errorMsg, 2);
                Program.WriteLog(exception, "播放语音出错：" + errorMsg, false);
            });
        }

        private static void playWav(Stream stream, int count = 1 , bool isAsny = false)
        {
            // isAsny is passed straight to SoundHelper; this wrapper adds only the same failure
            // handling as playWavList.
            SoundHelper.playWav(stream, count, isAsny , (b, errorMsg, exception) =>
            {
                //成功返回
                if (b) return;
                DialogManage.getInstance().showToast("播放语音出错：" + errorMsg, 2);
                Program.WriteLog(exception, "播放语音出错：" + errorMsg, false);
            });

        }

        #region 本地


        /// <summary>
        /// 数字转换中文大小写
        /// </summary>
        /// <param name="input">合法的数字字符形</param>
        /// <param name="isSimplified">True=简体字</param>
        /// <returns></returns>
        public static String GetChnRead(String input, Boolean isSimplified = true)
        {
            // Builds the Chinese reading of a decimal digit string. The integer part is read from
            // its highest place down, attaching 十, 百 and 千 and the group units 万 and 亿 from
            // GetSuffix; the fraction is read digit by digit after 点. isSimplified chooses the
            // everyday digits or the financial forms, but getStreams recognises only the everyday
            // set. For example, 12.5 becomes 十二点五 and 1005 becomes 一千零五.
            char[] cnArr = null;
            char[] cnUnit = null;
                if (isSimplified)   //中文简体
                {
                    cnArr = new[] { '零', '一', '二', '三', '四', '五', '六', '七', '八', '九' };
                    cnUnit = new[] { '十', '百', '千', '万', '亿' };
                }
                else //中文大写
                {
                    cnArr = new[] { '零', '壹', '贰', '叁', '肆', '伍', '陆', '柒', '捌', '玖' };
                    cnUnit = new[] { '拾', '佰', '仟', '萬', '億' };
                }

            //替换小数
            string orgLitter = string.Empty;
            if (input.Contains("."))
            {
                //小数部分
                string xiao = input.Substring(input.IndexOf("."));
                //整数部分
                input = input.Substring(0, input.IndexOf("."));
                // A trailing dot with no digits after it, as in 3., leaves the fraction empty.
                if (xiao.Length > 1)
                {
                    
                    orgLitter = "点";
                    for (int i = 1; i < xiao.Length; i++)
                    {
                        int x = Int32.Parse(xiao.Substring(i, 1));
                        orgLitter += cnArr[x].ToString();
                    }
                    // A fraction containing 点零零 is dropped entirely, so 3.00 reads as 三.
                    if(orgLitter.ToString().Contains("点零零"))
                    {
                        orgLitter = string.Empty;
                    }
                    //去除末尾零
                    while (orgLitter.EndsWith("零"))
                    {
                        // Trailing zeros are cut one at a time, and if only 点 remains it is
                        // cleared, so 3.50 reads 三点五 and 3.0 reads 三.
                        orgLitter = orgLitter.Substring(0, orgLitter.Length - 1);
                        if(orgLitter.Length ==1)
                        {
                            orgLitter = string.Empty;
                        }
                    }
                }
            }

            #region 转换大小写
            // Each ASCII digit is first swapped for its numeral, so the place loop below compares
            // characters against cnArr rather than against digits.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(input, 20);
            //基本替换
            for (byte i = 0; i < 10; i++)
            {
                builder.Replace(i.ToString()[0], cnArr[i]);
            }

            char[] tmps = builder.ToString().ToCharArray();
            Boolean zero = false;
            System.Text.StringBuilder result = new System.Text.StringBuilder(null, 40);
            // length is the index of the last character, and pos counts down from it to 0, so pos
            // is the power of ten of the digit at tmps[length - pos] and the highest digit is read
            // first.
            byte length = (byte)(tmps.Length - 1);

            //由输出的最末位向左移动。查找所有非零位，并记录所有后辍尾数

            for (short pos = length; pos >= 0; pos--)
            {
                //判定是否是零位。如果是零位都跳过，把所有非零位和参数结合。
                if (tmps[length - pos] == cnArr[0])
                {
                    //如果是万之前的,最后一位是零，不需要单位。
                    if (cnUnit[3] == GetSuffix(pos, cnUnit) && !zero)
                    {
                        // A zero in the 万 place right after a non-zero digit still writes 万,
                        // followed by 零. For example, 100000 gives 一十万零, which the final trims
                        // turn into 十万.
                        result.Append(cnUnit[3] + cnArr[0].ToString());
                    }
                    //如果是万之前的，但是连续出现了万之前的前辍。则不再连续输出万之前的单位
                    else if (cnUnit[3] == GetSuffix(pos, cnUnit) && zero)
                    {
                        // When zeros were already running, the pending 零 is overwritten with 万 and
                        // a fresh 零 is appended. 1001000 goes 一百零, then 一百万零, then 一千 and a
                        // trailing 零 that TrimEnd removes, reading 一百万零一千. The check two
                        // characters back skips this step when 亿 precedes the pending 零.
                        if (result[result.Length - 2] != cnUnit[4]) //如果最后一位是亿，则不再继续添加，0万1仟2百。
                        {
                            result[result.Length - 1] = cnUnit[3];
                            result.Append(cnArr[0]);
                        }
                    }
                    //如果是亿之前的
                    else if (cnUnit[4] == GetSuffix(pos, cnUnit) && !zero)
                    {
                        // These are the same two cases for the 亿 place, which GetSuffix reports at
                        // pos 8, 16 and every further multiple of 8.
                        result.Append(cnUnit[4] + cnArr[0].ToString());
                    }
                    else if (cnUnit[4] == GetSuffix(pos, cnUnit) && zero)//如果是亿之前的，但是连续出现了亿之前的前辍。则不再连续输出亿之前的单位
                    {
                        result[result.Length - 1] = cnUnit[4];
                        result.Append(cnArr[0]);
                    }
                    else if (!zero)//其他的情况,不要0001这种情况，但是可以避免漏掉的情况。
                    {
                        // Any other zero writes 零 only for the first zero of a run, so 1005 reads
                        // 一千零五 rather than 一千零零五.
                        result.Append(cnArr[0]);
                    }
                    zero = true;
                }
                else
                {
                    // A non-zero digit takes its place unit. At pos 0 GetSuffix returns null,
                    // which string concatenation treats as empty, so the ones digit gets no unit.
                    result.Append(tmps[length - pos].ToString() + GetSuffix(pos, cnUnit));
                    zero = false;
                }
            }

            //排除出现十三这些情况 如果只有一个0
            if (result.Length == 1 && result[0] == cnArr[0])
            {
            // A lone 零 is returned here before TrimEnd could remove it, so 0 reads 零 and 0.5 reads
            // 零点五.
            return cnArr[0].ToString() + orgLitter;
            }
            //十这个汉字处理
            if (result.Length >= 2 && result[0] == cnArr[1] && result[1] == cnUnit[0])
            {
                // A leading 一十 is shortened to 十, so 10 and 12 read 十 and 十二, while a 一十 further
                // in stays, as in 110 reading 一百一十.
                result.Remove(0, 1);
            }
            // TrimEnd drops the 零 left after the last non-zero digit, as when 1000 builds 一千零 and
            // returns 一千.
            return  result.ToString().TrimEnd(cnArr[0]) + orgLitter;
            #endregion 
        }

        /// <summary>
        /// 指定当前数字的单位
        /// </summary>
        /// <param name="pos">10的倍数</param>
        /// <param name="suffix">单位参数</param>
        /// <returns>返回单位值</returns>
        private static Char? GetSuffix(Int16 pos, Char[] suffix)
        {
            // Returns the unit for the digit at power of ten pos. pos mod 4 of 1, 2 or 3 gives 十,
            // 百 or 千; a multiple of 8 gives 亿; any other multiple of 4 gives 万. So pos 5 gives the
            // 十 of 十万, and pos 12 gives 万 again. pos 0 has no unit and yields null.
            if (pos == 0)
                return null;

            switch (pos % 4)
            {
                case 1:
                    return suffix[0];
                case 2:
                    return suffix[1];
                case 3:
                    return suffix[2];
                case 0:
                    if (pos % 8 == 0)
                        return suffix[4];
                    else if (pos % 8 == 4)
                        return suffix[3];
                    break;
            }
            return null;
        }

        private static List<Stream> getStreams(string amount)
        {
            // Converts numeral text into clips one character at a time. Characters without a case
            // here, such as 亿, add no sound.
            List<Stream> streams = new List<Stream>();
            foreach (var a in amount)
            {
                switch (a)
                {
                    case '零':
                        streams.Add(Resources.zero);
                        break;
                    case '一':
                        streams.Add(Resources.one);
                        break;
                    case '二':
                        streams.Add(Resources.two);
                        break;
                    case '三':
                        streams.Add(Resources.three);
                        break;
                    case '四':
                        streams.Add(Resources.four);
                        break;
                    case '五':
                        streams.Add(Resources.five);
                        break;
                    case '六':
                        streams.Add(Resources.six);
                        break;
                    case '七':
                        streams.Add(Resources.seven);
                        break;
                    case '八':
                        streams.Add(Resources.eight);
                        break;
                    case '九':
                        streams.Add(Resources.nine);
                        break;
                    case '十':
                        streams.Add(Resources.shi);
                        break;
                    case '百':
                        streams.Add(Resources.hundred);
                        break;
                    case '千':
                        streams.Add(Resources.thounds);
                        break;
                    case '万':
                        streams.Add(Resources.wan);
                        break;
                    case '点':
                        streams.Add(Resources.dot);
                        break;
                   //其他情况不返回
                    default:
                        break;
                }

                // With slow speech, a silent clip follows every character, including characters
                // that added no sound.
                if (CashierConfig.getCheckoutSetting().IsSlowSpeech)
                {
                    streams.Add(Resources.empty);
                }
            }

            if (CashierConfig.getCheckoutSetting().IsSlowSpeech)
            {
                // The gap after the last character is removed; playLocalSound adds its own gap
                // after the whole token.
                streams.RemoveAt(streams.Count - 1);
            }
            return streams;
        }

        #endregion 本地

    }
}
