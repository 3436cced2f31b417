/*
 * Builds receipt layouts: each public static method returns a newly created Dictionary that maps a
 * field key to a PrintData entry. Each entry holds a label, a sample or empty value, and alignment
 * and flag settings for one kind of slip, such as checkout, refund, invoice, settlement, order
 * tickets or storage. Many methods then adjust entries by key, and templates with a QR code take
 * its width from getQrCodeWith. When CashierPool.printSetting is set, they also copy its
 * QrErrorLevel, so both values come from that shared setting at call time. Nothing is cached, so
 * editing one returned dictionary never affects another call.
 */
using CashierNew.application.model;
using Device.print;
using System.Collections.Generic;

namespace CashierNew.application.app.print
{
    /// <summary>
    /// Holds no state of its own; CashierPool.printSetting is the only outside value read.
    /// Templates are built in two ways. Collection initializers call Add, which throws
    /// ArgumentException on a repeated key. Indexer assignment replaces an existing entry without
    /// error. Every adjustment after construction reads entries through the indexer, which throws
    /// KeyNotFoundException for an absent key, so renaming or dropping a key in an initializer
    /// means changing every later line that indexes it.
    /// </summary>
    class PrintTemplate
    {
        /// <summary>
        /// 收银
        /// </summary>
        public static Dictionary<string, PrintData> Checkout()
        {
            // The sample amounts are arithmetically consistent. orderAmount 888.88 minus
            // couponAmount 80.00 gives incomeAmount 808.88. Taking off wxCoupon 8.88 gives
            // realPayAmount 800.00, which also equals principalBaseCash 720.00 plus
            // principalGiftCash 80.00. Type-only entries use PrintDataType with a number
            // (SPACE1_ROW with 0, 2 or 3, and LIST, BAR_CODE and QR_CODE with 0). openCashBox is
            // the only one built without a number.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                //顶部空行
                { "topSpace", new PrintData(PrintDataType.SPACE1_ROW,0)},
                { "title", new PrintData("", Font.CU_SIZE, Align.CENTER, "支付凭证", false) },
                { "isRePrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                //记录
                { "subbranchName", new PrintData("门店名称：", "xxxx测试门店") },
                { "module", new PrintData("交易类型：", "收银") },
                { "operator", new PrintData("操作人：", "店长") },
                { "orderId", new PrintData("流水编号：", "1000000001") },
                { "voucherNo", new PrintData("凭证号：", "12345678") },
                { "createTime", new PrintData("交易时间：", "2019-01-01 12:00:00") },
                { "incomeAmount", new PrintData("交易金额：", "808.88") },
                { "realPayAmount", new PrintData("实付金额：", "800.00") },
                { "wxCoupon", new PrintData("微信代金券优惠：", "8.88") },
                { "payType", new PrintData("支付方式：", "微信支付") },
                { "payStatus", new PrintData("支付状态：", "支付成功") },
                //金额相关
                { "orderAmount", new PrintData("订单金额：", "888.88") },
                { "giftAmount", new PrintData("赠送金额：", "100.00") },
                { "principalBaseCash", new PrintData("本金金额支出：", "720.00") },
                { "principalGiftCash", new PrintData("赠送金额支出：", "80.00") },
                { "couponAmount", new PrintData("优惠金额：", "80.00") },
                { "couponDetail", new PrintData("优惠详情：", "高级会员享受折扣") },
                //会员相关
                { "memberName", new PrintData("会员名称：", "陈先生[第12次消费]") },
                { "memberCarNumber", new PrintData("会员卡号：", "666666") },
                { "memberLevel", new PrintData("会员等级：", "高级会员") },
                { "entityCardNumber", new PrintData("实体卡号：", "666666") },
                { "memberPhone", new PrintData("手机号码：", "138*****888") },
                { "remainAmount", new PrintData("钱包余额：", "9999.99") },
                { "cardRemainAmount", new PrintData("储值卡余额：", "9999.99") },
                { "remainPoint", new PrintData("剩余积分：", "8888") },
                //备注
                { "customFormList", new PrintData(PrintDataType.LIST, 0) },
                { "remark", new PrintData("备注：", "xxxxxxx") },
                { "printTime", new PrintData("打印时间：", "2019-01-01 12:00:00") },
                { "subbranchPhone", new PrintData("电话：", "400-000-xxxx") },
                { "address", new PrintData("地址：", "xxx省xxx市xxx街xxx店") },
                //订单号条形码
                { "barCode", new PrintData(PrintDataType.BAR_CODE, 0) },
                //技术支持
                { "tName", new PrintData("技术支持", Font.ZHONG_SIZE, Align.CENTER, "", false) },
                { "agent", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "xxx有限公司", false) },
                { "agentPhone", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "400-000-xxxx", false) },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,2)},
                //二维码广告
                { "advertisementName", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "", true) },
                { "advertisementQrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "advertisementDescribe", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "", true) },
                {"advertisementTips",new PrintData("请使用微信扫一扫",Font.ZHONG_SIZE,Align.CENTER,"",true)},
                //返利小票
                { "ticketUrlQrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "ticketUrlTips",new PrintData("扫码获取积分",Font.ZHONG_SIZE,Align.LEFT,"",true)},
                //额外空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,3)},
                //开钱箱指令
                { "openCashBox", new PrintData(PrintDataType.OPEN_CASH_BOX) },
            };
            // Two separate properties are set below. IsTemShow is set false on isRePrint,
            // giftAmount, the four advertisement entries and ticketUrlQrCode. IsPrint is set false
            // on realPayAmount, cardRemainAmount and openCashBox. Each line indexes a key from the
            // initializer above, so a missing key throws here.
            printOrder["isRePrint"].IsTemShow = false;
            // The barcode's TemText is the same sample string as orderId, so the sample barcode
            // and the sample serial number agree.
            printOrder["barCode"].TemText = "1000000001";
            printOrder["barCode"].Align = Align.CENTER;
            printOrder["realPayAmount"].IsPrint = false;
            printOrder["giftAmount"].IsTemShow = false;
            printOrder["cardRemainAmount"].IsPrint = false;
            printOrder["advertisementName"].IsTemShow = false;
            printOrder["advertisementQrCode"].IsTemShow = false;
            // QR placeholders are centered explicitly here. ticketUrlTips is constructed with
            // Align.LEFT, and the assignment below replaces that with CENTER.
            printOrder["advertisementQrCode"].Align = Align.CENTER;
            printOrder["advertisementDescribe"].IsTemShow = false;
            printOrder["advertisementTips"].IsTemShow = false;
            printOrder["ticketUrlQrCode"].IsTemShow = false;
            printOrder["ticketUrlQrCode"].Align = Align.CENTER;
            printOrder["ticketUrlTips"].Align = Align.CENTER;
            // openCashBox stays in the dictionary as the last entry, after the trailing space2
            // rows, but is marked IsPrint false.
            printOrder["openCashBox"].IsPrint = false;
            return printOrder;
        }

        /// <summary>
        /// 油站收银
        /// </summary>
        public static Dictionary<string, PrintData> GasCheckout()
        {
            // Shares the header, member and footer keys with Checkout, but has no advertisement,
            // rebate or barcode entries. It adds fuel fields (gunName, spuName, gasPrice,
            // couponGasPrice, gasCount) and an invoice QR code. Sample figures: 3.65 per unit ×
            // 100 gives orderAmount 365.00, and 365.00 − 6.65 couponAmount gives incomeAmount
            // 358.35. Here operator comes before module, the trailing blank area is 6 rows, and a
            // single 1-row space sits before the support block.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                //顶部空行
                { "topSpace", new PrintData(PrintDataType.SPACE1_ROW,0)},
                { "title", new PrintData("", Font.CU_SIZE, Align.CENTER, "支付凭证", false) },
                { "isRePrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                //记录
                { "subbranchName", new PrintData("门店名称：", "xxxx测试门店") },
                { "operator", new PrintData("操作人：", "店长") },
                { "module", new PrintData("交易类型：", "收银") },
                { "orderId", new PrintData("流水编号：", "1000000001") },
                { "createTime", new PrintData("交易时间：", "2019-01-01 12:00:00") },
                { "gunName", new PrintData("枪号：", "1号枪") },
                { "spuName", new PrintData("名称：", "98#汽油") },
                { "gasPrice", new PrintData("单价：", "￥3.65") },
                { "couponGasPrice", new PrintData("优惠单价：", "￥3.00") },
                { "gasCount", new PrintData("数量：", "100升") },
                //金额相关
                { "orderAmount", new PrintData("金额：", "￥365.00") },
                { "couponAmount", new PrintData("优惠金额：", "￥6.65") },
                { "incomeAmount", new PrintData("实付金额：", "￥358.35") },
                { "principalBaseCash", new PrintData("本金金额支出：", "720.00") },
                { "principalGiftCash", new PrintData("赠送金额支出：", "80.00") },
                { "payType", new PrintData("支付方式：", "微信支付") },
                //会员相关
                { "memberName", new PrintData("会员名称：", "陈先生[第12次消费]") },
                { "memberCarNumber", new PrintData("会员卡号：", "666666") },
                { "memberLevel", new PrintData("会员等级：", "高级会员") },
                { "entityCardNumber", new PrintData("实体卡号：", "666666") },
                { "memberPhone", new PrintData("手机号码：", "138*****888") },
                { "remainAmount", new PrintData("钱包余额：", "9999.99") },
                { "cardRemainAmount", new PrintData("储值卡余额：", "9999.99") },
                { "remainPoint", new PrintData("剩余积分：", "8888") },
                //备注
                { "remark", new PrintData("备注：", "xxxxxxx") },
                { "printTime", new PrintData("打印时间：", "2019-01-01 12:00:00") },
                { "subbranchPhone", new PrintData("电话：", "400-000-xxxx") },
                { "address", new PrintData("地址：", "xxx省xxx市xxx街xxx店") },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //技术支持
                { "tName", new PrintData("技术支持", Font.ZHONG_SIZE, Align.CENTER, "", false) },
                { "agent", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "xxx有限公司", false) },
                { "agentPhone", new PrintData("", Font.ZHONG_SIZE, Align.CENTER, "400-000-xxxx", false) },
                //底部二维码
                { "invoiceTitle", new PrintData("请微信扫码开发票", Font.ZHONG_SIZE, Align.CENTER, "", false) },
                { "qrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                //额外空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,6)},
                //开钱箱指令
                { "openCashBox", new PrintData(PrintDataType.OPEN_CASH_BOX) }
            };
            // Same hiding as Checkout for isRePrint (IsTemShow false) and for cardRemainAmount and
            // openCashBox (IsPrint false). The QR code is set up after that.
            printOrder["isRePrint"].IsTemShow = false;
            printOrder["cardRemainAmount"].IsPrint = false;
            printOrder["qrCode"].Align = Align.CENTER;
            // getQrCodeWith reads the shared print setting on every call. A changed QrSize
            // therefore only affects templates built after the change.
            printOrder["qrCode"].Width = getQrCodeWith();
            // Without a print setting, QrErrorLevel keeps whatever the PrintData constructor gave
            // it, and the width has already fallen back to 200.
            if (CashierPool.printSetting != null)
            {
                printOrder["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            printOrder["openCashBox"].IsPrint = false;
            return printOrder;
        }

        /// <summary>
        /// 退款
        /// </summary>
        public static Dictionary<string, PrintData> Refund()
        {
            // A label-only template returned straight from the initializer, with no later
            // adjustments. Its title has an empty label and empty value and passes true as the
            // last argument, as MeasuredCard's title does, so the template itself carries no title
            // text.
            return new Dictionary<string, PrintData>()
            {
                { "title", new PrintData("", Font.CU_SIZE, Align.CENTER, "", true) },
                { "isRePrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                //记录
                { "subbranchName", new PrintData("门店名称：") },
                { "operator", new PrintData("操作人：") },
                { "module", new PrintData("交易类型：") },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "refundId", new PrintData("退款编号：") },
                { "refundType", new PrintData("退款方式：") },
                { "refundAmount", new PrintData("退款金额：") },
                //会员相关
                { "memberName", new PrintData("会员名称：") },
                { "memberLevel", new PrintData("会员等级：") },
                { "memberPhone", new PrintData("手机号码：") },
                { "memberPoint", new PrintData("剩余积分：") },
                { "remainAmount", new PrintData("当前余额：") },
                //备注
                { "remark", new PrintData("备注：") },
                { "printTime", new PrintData("打印时间：") },
                { "subbranchPhone", new PrintData("电话：") },
                { "address", new PrintData("地址：") },
                //额外空白区
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 扫码开发票
        /// </summary>
        public static Dictionary<string, PrintData> Invoice()
        {
            // The invoice slip's only graphic is the QR code, which is set up after construction
            // in the same way as the other QR templates.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                { "title", new PrintData("扫码开票", Font.CU_SIZE, Align.CENTER) },
                { "shopName", new PrintData("门店名称：") },
                { "cardNumber", new PrintData("会员卡号：") },
                { "nickname", new PrintData("会员名称：") },
                { "invoiceAmount", new PrintData("发票金额：") },
                { "operator", new PrintData("操作员工：") },
                { "printTime", new PrintData("打印时间：") },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "subTitle", new PrintData("请微信扫码开发票", Font.CU_SIZE, Align.CENTER) },
                { "qrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,3)},
            };
            // The QR code is centered and sized by getQrCodeWith, and its error level is copied
            // only when CashierPool.printSetting exists. With QrSize 0 the width is 150.
            printOrder["qrCode"].Align = Align.CENTER;
            printOrder["qrCode"].Width = getQrCodeWith();
            if (CashierPool.printSetting != null)
            {
                printOrder["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            return printOrder;
        }

        /// <summary>
        /// 核销卡券
        /// </summary>
        public static Dictionary<string, PrintData> VerifyCard()
        {
            // A label-only template. Each blank-row entry needs its own key (space, space1,
            // space2, space3) because the initializer's Add throws on a duplicate key. The row
            // count is the second constructor argument.
            return new Dictionary<string, PrintData>()
            {
                //标题
                { "title", new PrintData("卡券核销", Font.CU_SIZE, Align.CENTER) },
                //空白区
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //操作人，门店
                { "subbranchName", new PrintData("门店名称：") },
                { "operator", new PrintData("操作人：") },
                //空白区
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //卡券
                { "verifyName", new PrintData("卡券标题：") },
                { "verifyId", new PrintData("卡券编号：") },
                { "consumeNum", new PrintData("核销数量：") },
                { "memberName", new PrintData("会员名：") },
                { "memberLevel", new PrintData("会员等级：") },
                { "memberPhone", new PrintData("手机号码：") },
                { "memberPoint", new PrintData("剩余积分：") },
                { "memberRemainAmount", new PrintData("当前余额：") },
                //备注
                { "printTime", new PrintData("打印时间：") },
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "subbranchPhone", new PrintData("电话：") },
                { "address", new PrintData("地址：") },
                //额外空白区
                { "space3", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 变更积分小票
        /// </summary>
        public static Dictionary<string, PrintData> ChangePoint()
        {
            // Same shape as the other member-change slips: title, blank row, store and operator,
            // then member fields, remark and print time. fromType and consumeName are the extra
            // lines this one has.
            return new Dictionary<string, PrintData>()
            {
                //标题
                { "title", new PrintData("积分变更", Font.CU_SIZE, Align.CENTER) },
                //空白区
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //操作人，门店
                { "subbranchName", new PrintData("门店名称：") },
                { "operator", new PrintData("操作人：") },
                { "fromType", new PrintData("操作来源：") },
                { "consumeName", new PrintData("核销积分名称：") },
                //空白区
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //会员名称
                { "memberName", new PrintData("会员名：") },
                //会员
                { "memberLevel", new PrintData("会员等级：") },
                { "memberPhone", new PrintData("手机号码：") },
                { "operatePoint", new PrintData("操作积分：") },
                { "remainPoint", new PrintData("剩余积分：") },
                //备注
                { "remark", new PrintData("备注：") },
                //空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "printTime", new PrintData("打印时间：") },
                //额外空白区
                { "space3", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 变更抵扣金小票
        /// </summary>
        public static Dictionary<string, PrintData> ChangeDeduction()
        {
            // Mirrors ChangePoint with fromType and consumeName removed, and with operateDeduction
            // and remainDeduction in place of the point fields. The key names stay the same
            // (space1 through space3).
            return new Dictionary<string, PrintData>()
            {
                //标题
                { "title", new PrintData("抵扣金变更", Font.CU_SIZE, Align.CENTER) },
                //空白区
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //操作人，门店
                { "subbranchName", new PrintData("门店名称：") },
                { "operator", new PrintData("操作人：") },
                //空白区
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //会员名称
                { "memberName", new PrintData("会员名：") },
                //会员
                { "memberLevel", new PrintData("会员等级：") },
                { "memberPhone", new PrintData("手机号码：") },
                { "operateDeduction", new PrintData("操作抵扣金：") },
                { "remainDeduction", new PrintData("剩余抵扣金：") },
                //备注
                { "remark", new PrintData("备注：") },
                //空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "printTime", new PrintData("打印时间：") },
                //额外空白区
                { "space3", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 计次卡小票
        /// </summary>
        public static Dictionary<string, PrintData> MeasuredCard()
        {
            // Two entries carry no fixed text in the template. repeatPrint uses the parameterless
            // constructor, and times is built with an empty label. The title has an empty label
            // and value, like Refund's.
            return new Dictionary<string, PrintData>()
            {
                //标题
                { "title", new PrintData("", Font.CU_SIZE, Align.CENTER, "", true) },
                { "repeatPrint", new PrintData() },
                //空白区
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                //操作人，门店
                { "subbranchName", new PrintData("门店名称：") },
                { "operator", new PrintData("操作人：") },
                //交易
                { "trade", new PrintData("流水编号：") },
                { "name", new PrintData("卡券名称：") },
                { "times", new PrintData("") },
                { "payAmount", new PrintData("支付金额：") },
                { "payMethod", new PrintData("支付方式：") },
                //会员相关
                { "remainTimes", new PrintData("剩余次数：") },
                { "memberName", new PrintData("会员名称：") },
                { "memberPhone", new PrintData("手机号码：") },
                //备注
                { "verifyTime", new PrintData("操作时间：") },
                { "printTime", new PrintData("打印时间：") },
                //空白区
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "subbranchPhone", new PrintData("电话：") },
                { "address", new PrintData("地址：") },
                //额外空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,3)},
            };
        }

        /// <summary>
        /// 发卡码
        /// </summary>
        public static Dictionary<string, PrintData> SendCard()
        {
            // The QR code sits between two 1-row spaces, with a centered tip below it. The
            // dictionary is adjusted after construction.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                //标题
                { "title", new PrintData("发卡码", Font.CU_SIZE, Align.CENTER) },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "qrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "tips", new PrintData("请使用微信扫一扫") },
                //额外空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
            // tips is built with the one-argument constructor and only centered afterwards. The
            // same is done in MemberCouponCard and PrintPointTicket.
            printOrder["tips"].Align = Align.CENTER;
            printOrder["qrCode"].Align = Align.CENTER;
            // The width follows QrSize through getQrCodeWith. For example, QrSize 2 gives 250 and
            // an unset print setting gives 200.
            printOrder["qrCode"].Width = getQrCodeWith();
            if (CashierPool.printSetting != null)
            {
                printOrder["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            return printOrder;
        }

        /// <summary>
        /// 卡券二维码
        /// </summary>
        public static Dictionary<string, PrintData> MemberCouponCard()
        {
            // Laid out like SendCard, except the heading entry is keyed "name" with an empty label
            // and no title text. Any heading text therefore has to be set under that key.
            Dictionary<string, PrintData> customOrder = new Dictionary<string, PrintData>()
            {
                //标题
                { "name", new PrintData("", Font.CU_SIZE, Align.CENTER) },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "qrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "space1", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "tips", new PrintData("请使用微信扫一扫") },
                //额外空白区
                { "space2", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
            // The same four property writes as SendCard, in a different order. They touch
            // independent properties, so the order has no effect.
            customOrder["qrCode"].Align = Align.CENTER;
            if (CashierPool.printSetting != null)
            {
                customOrder["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            customOrder["qrCode"].Width = getQrCodeWith();
            customOrder["tips"].Align = Align.CENTER;
            return customOrder;
        }

        /// <summary>
        /// 结算单
        /// Staff.agent       供应商
        /// Staff.agentPhone  供应商电话
        /// </summary>
        public static Dictionary<string, PrintData> Settlement()
        {
            // Header labels are followed by one LIST placeholder keyed "list" and the support
            // footer, with no post-processing. The three support entries have empty or fixed
            // labels and no sample values. Several labels contain inner spaces, kept exactly as
            // they are.
            return new Dictionary<string, PrintData>()
            {
                { "title", new PrintData("结算单", Font.CU_SIZE, Align.CENTER) },
                { "subbranchName", new PrintData("门    店：") },
                { "startTime", new PrintData("开始时间：") },
                { "endTime", new PrintData("结束时间：") },
                { "printTime", new PrintData("打印时间：") },
                { "cashier", new PrintData("收 银 员：") },
                { "cashDesk", new PrintData("款 台 码：") },
                { "settleType", new PrintData("结算方式：") },
                { "list", new PrintData(PrintDataType.LIST, 0) },
                //技术支持
                { "tName",new PrintData("技术支持", Font.ZHONG_SIZE, Align.CENTER) },
                { "agent",new PrintData("",Font.ZHONG_SIZE,Align.CENTER) },
                { "agentPhone",new PrintData("",Font.ZHONG_SIZE,Align.CENTER)},
                //额外空白区
                { "space",new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 交班单
        /// Staff.agent       供应商
        /// Staff.agentPhone  供应商电话
        /// </summary>
        public static Dictionary<string, PrintData> OffDuty()
        {
            // Summary amounts are followed by channel totals, member totals and the "list" LIST
            // placeholder. Unlike Settlement, cashDesk here uses the parameterless constructor and
            // has no label. repeatPrint is built with only its label, not the three-argument form
            // other templates use for it.
            return new Dictionary<string, PrintData>()
            {
                { "title", new PrintData("交班单", Font.CU_SIZE, Align.CENTER)},
                { "repeatPrint", new PrintData("重打印/REPEAT PRINT") },
                { "subbranchName", new PrintData("门    店：") },
                { "startTime", new PrintData("开始时间：") },
                { "endTime", new PrintData("结束时间：") },
                { "cashier", new PrintData("收 银 员：") },
                { "cashDesk", new PrintData() },
                //汇总
                { "settleType", new PrintData("统计方式：") },
                { "allOrderAmount", new PrintData("订单金额：") },
                { "refundAmount", new PrintData("退款金额：") },
                { "discountAmount", new PrintData("优惠金额：") },
                { "incomeAmount", new PrintData("实收金额：") },
                { "poundageAmount", new PrintData("手续费：") },
                { "settleAmount", new PrintData("结算金额：") },
                //2019-12-20新增
                { "channelIncome",new PrintData("渠道实收：")},
                { "channelSettlement",new PrintData("渠道结算：")},
                //会员总览
                { "rechargeAmount", new PrintData("充值金额：") },
                { "rechargeGiftAmount", new PrintData("充值赠送：") },
                { "memberRemainAmount", new PrintData("会员总余额：") },
                { "memberRemainPoint", new PrintData("会员总积分：") },

                //明细列表
                { "list", new PrintData(PrintDataType.LIST, 0) },
                //技术支持
                { "tName",new PrintData("技术支持", Font.ZHONG_SIZE, Align.CENTER)},
                { "agent",new PrintData("",Font.ZHONG_SIZE,Align.CENTER)},
                { "agentPhone",new PrintData("",Font.ZHONG_SIZE,Align.CENTER)},
                //额外空白区
                { "space", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 打印测试单
        /// </summary>
        public static Dictionary<string, PrintData> Test(int instructType = 0)
        {
            // Built with indexer assignments into an empty dictionary, and both branches produce
            // the same eight keys. instructType 0 (the default) uses the font-based constructors.
            // Any other value uses the (text, Align, int, bool) constructor for the text lines.
            Dictionary<string, PrintData> test = new Dictionary<string, PrintData>();
            if (instructType == 0)
            {
                test["title"] = new PrintData("打印测试", Font.CU_SIZE, Align.CENTER);
                test["space"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["subbranchName"] = new PrintData("门店名称：");
                test["space1"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["printer"] = new PrintData("打印机：");
                test["space2"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["tips"] = new PrintData("打印内容：测试正常");
                test["space3"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            }
            else
            {
                // In this branch every text line passes 24 and true. The blank rows are the same
                // SPACE1_ROW entries as in the other branch.
                test["title"] = new PrintData("打印测试", Align.CENTER, 24, true);
                test["space"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["subbranchName"] = new PrintData("门店名称：", Align.LEFT, 24, true);
                test["space1"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["printer"] = new PrintData("打印机：", Align.LEFT, 24, true);
                test["space2"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
                test["tips"] = new PrintData("打印内容：测试正常", Align.LEFT, 24, true);
                test["space3"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            }
            return test;
        }

        /// <summary>
        /// 携带小票（堂食、外卖）
        /// </summary>
        public static Dictionary<string, PrintData> Order()
        {
            // The dividers come from PrintHelper.appendLine with 32, and the two LEFT_SIDE summary
            // rows are later given Width 32, so rule lines and paired rows share that figure.
            // Labels such as "商品" and "退款商品" are passed into appendLine to form heading dividers.
            // The sample otherList items net to 2.5, which matches the sample incomeAmount.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                //顶部空行
                { "topSpace", new PrintData(PrintDataType.SPACE1_ROW,0)},
                { "moduleOrder", new PrintData("", Font.CU_SIZE, Align.CENTER, "订单类型", false) },
                { "subbranchName", new PrintData("", "xxxx测试门店") },
                { "repeatPrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                { "line0", new PrintData(PrintHelper.appendLine("",32),Font.ZHONG_SIZE,Align.CENTER)},
                //信息
                { "blockName", new PrintData("区域名称：", "收银") },
                { "payStatus", new PrintData("", "微信支付（已支付）") },
                { "bookTime", new PrintData("送达时间：", "尽快送达") },
                { "remark", new PrintData("备注：", "xxxxxxx") },
                { "extendFormList", new PrintData(PrintDataType.LIST, 0) },
                { "userName", new PrintData("接单人：", "小五") },
                { "orderNum", new PrintData("订单编号：", "12345678") },
                { "orderTime", new PrintData("下单时间：", "2019-01-01 12:00:00") },
                //商品
                { "lbProduct",new PrintData(PrintHelper.appendLine("商品",32),Font.ZHONG_SIZE,Align.CENTER)},
                { "detailList", new PrintData(PrintDataType.LIST, 0) },
                //退款商品
                { "lbRefundProduct",new PrintData(PrintHelper.appendLine("退款商品",32),Font.ZHONG_SIZE,Align.CENTER)},
                { "refundList",new PrintData(PrintDataType.LIST,0)},
                //金额
                { "line", new PrintData(PrintHelper.appendLine("",32),Font.ZHONG_SIZE,Align.CENTER)},
                { "otherList", new PrintData(PrintDataType.LIST, 0) },
                { "line2", new PrintData(PrintHelper.appendLine("",32),Font.ZHONG_SIZE,Align.CENTER) },
                { "payTypeText", new PrintData("支付方式", "微信支付") },
                { "incomeAmount",new PrintData("实付","2.5")},
                { "line3", new PrintData(PrintHelper.appendLine("",32),Font.ZHONG_SIZE,Align.CENTER)},
                { "nickName", new PrintData("", "陈先生") },
                { "lightInfo", new PrintData("", "[第12次消费]") },
                { "phone", new PrintData("", "138*****888") },
                { "address", new PrintData("", "广东省xx市xx小区") },

                //开发票区域
                { "invoiceLine", new PrintData(PrintHelper.appendLine("",32),Font.ZHONG_SIZE,Align.LEFT,"",true) },
                { "workTime",new PrintData("扫码开票，开票时段：", "")},
                { "outOfTime",new PrintData("发票日期为实际开具当日，此二维码到期时间：", "")},
                { "qrCode", new PrintData(PrintDataType.QR_CODE, 0) },
                { "groupName", new PrintData("", "团购点信息：陈先生（138*****888）") },
                { "groupAddress", new PrintData("", "广东省xx市xx小区") },

                { "space", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
            // subbranchName is built with an empty label and the shop name as value, then
            // centered.
            printOrder["subbranchName"].Align = Align.CENTER;

            // Every appendLine divider and heading (line0, lbProduct, lbRefundProduct, line,
            // line2, line3) is marked IsCanChange false. invoiceLine is not; it is hidden below
            // instead.
            printOrder["line0"].IsCanChange = false;
            printOrder["repeatPrint"].IsTemShow = false;
            printOrder["lbProduct"].IsCanChange = false;
            printOrder["lbRefundProduct"].IsCanChange = false;
            // LEFT_SIDE alignment with Width 32 is applied to both summary rows, matching the 32
            // passed to appendLine for the dividers.
            printOrder["payTypeText"].Align = Align.LEFT_SIDE;
            printOrder["payTypeText"].Width = 32;
            printOrder["incomeAmount"].Align = Align.LEFT_SIDE;
            printOrder["incomeAmount"].Width = 32;
            printOrder["line"].IsCanChange = false;
            printOrder["line2"].IsCanChange = false;
            printOrder["line3"].IsCanChange = false;

            // The invoice block's divider, its two text lines and its QR code get IsTemShow false.
            // groupName and groupAddress are left unchanged.
            printOrder["invoiceLine"].IsTemShow = false;
            printOrder["workTime"].IsTemShow = false;
            printOrder["outOfTime"].IsTemShow = false;
            printOrder["qrCode"].IsTemShow = false;

            //初始化打印列表数据
            //自定义表单列表
            printOrder["extendFormList"].ListData.Add(new PrintData("自定义表单：", "xxxxxxx"));
            //商品（菜品）信息列表
            printOrder["detailList"].ListData.Add(new PrintData("可乐", "3.00")
            {
                Align = Align.LEFT_SIDE,
            });
            // Sample detailList product, in insertion order: a LEFT_SIDE name/price pair, this
            // property line, a form line, then a barcode and its caption. The barcode and caption
            // are both IsPrint false.
            printOrder["detailList"].ListData.Add(new PrintData("规格/属性"));    //规格/属性
            printOrder["detailList"].ListData.Add(new PrintData("商品表单"));     //自定义表单
            // The object initializer runs after the constructor, so TemText, Align and IsPrint
            // here override whatever the constructor set.
            printOrder["detailList"].ListData.Add(new PrintData(PrintDataType.BAR_CODE)
            {
                TemText = "123456",
                Align = Align.CENTER,
                IsPrint = false,
            });
            // Constructed with Align.LEFT, then changed to CENTER by the initializer.
            printOrder["detailList"].ListData.Add(new PrintData("sku条形码(数字)", Font.ZHONG_SIZE, Align.LEFT, "", true)
            {
                IsPrint = false,
                Align = Align.CENTER,
            });
            //退款商品列表
            printOrder["refundList"].ListData.Add(new PrintData("可乐", "3.00")
            {
                Align = Align.LEFT_SIDE,
            });
            // refundList receives the same five sample items as detailList, each as a new
            // PrintData. Changing an item in one list does not change the other.
            printOrder["refundList"].ListData.Add(new PrintData("规格/属性"));    //规格/属性
            printOrder["refundList"].ListData.Add(new PrintData("商品表单"));     //自定义表单
            printOrder["refundList"].ListData.Add(new PrintData(PrintDataType.BAR_CODE)
            {
                TemText = "123456",
                Align = Align.CENTER,
                IsPrint = false,
            });
            // The last sample refund item has the same caption settings as its detailList
            // counterpart: IsPrint false and centered.
            printOrder["refundList"].ListData.Add(new PrintData("sku条形码(数字)", Font.ZHONG_SIZE, Align.LEFT, "", true)
            {
                IsPrint = false,
                Align = Align.CENTER,
            });


            //其它类（优惠、配送费、打包费、加价等列表）
            printOrder["otherList"].ListData.Add(new PrintData("商品小计", "3.00")
            {
                Align = Align.LEFT_SIDE,
                IsCanChange = false,    //不允许用户修改
            });
            // The subtotal 3.00 plus this −0.5 gives 2.5, the sample incomeAmount. Both summary
            // items set Align to LEFT_SIDE inside their initializers.
            printOrder["otherList"].ListData.Add(new PrintData("优惠信息", "-0.5")
            {
                Align = Align.LEFT_SIDE,
                IsCanChange = false,    //不允许用户修改
            });

            // The template is returned with its list placeholders already holding sample items.
            // extendFormList has one item.
            return printOrder;
        }

        /// <summary>
        /// 携带小票（预订单）
        /// </summary>
        public static Dictionary<string, PrintData> ReserveOrder()
        {
            // Differs from Order in its construction. Its dividers and lbProduct use the
            // one-argument constructor with no font or alignment, and no IsCanChange flag is set
            // on any entry. It also has a separate formList placeholder and no refund section.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                { "moduleOrder", new PrintData("", Font.CU_SIZE, Align.CENTER, "订单类型", false) },
                { "subbranchName", new PrintData("", "xxxx测试门店") },
                { "repeatPrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                { "line0", new PrintData(PrintHelper.appendLine("",32))},
                { "payStatus", new PrintData("", "微信支付（已支付）") },
                { "reserveTime", new PrintData("到店时间：", "2019-01-01 12:00:00") },
                { "remark", new PrintData("备注：", "xxxxxxx") },
                { "orderNum", new PrintData("订单编号：", "12345678") },
                { "createTime", new PrintData("下单时间：", "2019-01-01 12:00:00") },
                { "finishTime", new PrintData("完成时间：", "2019-01-01 12:00:00") },
                { "lbProduct", new PrintData(PrintHelper.appendLine("商品",32)) },
                { "detailList", new PrintData(PrintDataType.LIST, 0) },
                { "formList", new PrintData(PrintDataType.LIST, 0) },
                { "line", new PrintData(PrintHelper.appendLine("",32))},
                { "otherList", new PrintData(PrintDataType.LIST, 0) },
                { "line2", new PrintData(PrintHelper.appendLine("",32)) },
                { "payTypeText", new PrintData("支付方式", "微信支付") },
                { "incomeAmount",new PrintData("应付","2.5") },
                { "line3", new PrintData(PrintHelper.appendLine("",32))},
                { "nickName", new PrintData("", "陈先生") },
                { "phone", new PrintData("", "138*****888") },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
            // Repeats the Order adjustments for subbranchName, repeatPrint and the two LEFT_SIDE
            // rows of width 32. No list placeholders receive sample items.
            printOrder["subbranchName"].Align = Align.CENTER;
            printOrder["repeatPrint"].IsTemShow = false;
            printOrder["payTypeText"].Align = Align.LEFT_SIDE;
            printOrder["payTypeText"].Width = 32;
            printOrder["incomeAmount"].Align = Align.LEFT_SIDE;
            printOrder["incomeAmount"].Width = 32;
            return printOrder;
        }

        /// <summary>
        /// 携带小票（分单）
        /// </summary>
        public static Dictionary<string, PrintData> OrderSplit(int scaleType, int instructType = 0)
        {
            // Only scaleType 1 scales the layout, by 1.5; any other value keeps 1.
            double size = scaleType == 1 ? 1.5 : 1;
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>();
            // instructType 0 (the default) builds the font-based layout. Any other value builds
            // the (text, Align, int, bool) layout.
            if (instructType == 0)
            {
                printOrder["areaName"] = new PrintData("", Font.CU_SIZE, Align.CENTER);
                printOrder["repeatPrint"] = new PrintData("重打印/REPEAT PRINT", "", false);

                // Divider length is (int)(32 * size). For scaleType 1 that is 48; otherwise it is
                // 32. The cast is exact for both factors.
                printOrder["line"] = new PrintData(PrintHelper.appendLine("", (int)(32 * size)));
                printOrder["productName"] = new PrintData("", Font.CU_SIZE, Align.CENTER, "", true);
                printOrder["count"] = new PrintData("", Font.CU_SIZE, Align.CENTER, "", true);
                printOrder["remark"] = new PrintData("备注：", Font.CU_SIZE, Align.LEFT, "", true);
                printOrder["extendFormList"] = new PrintData(PrintDataType.LIST, 0);
                printOrder["line2"] = new PrintData(PrintHelper.appendLine("", (int)(32 * size)));
                printOrder["orderId"] = new PrintData("订单编号：");
                printOrder["createTime"] = new PrintData("下单时间：");
                printOrder["bookTime"] = new PrintData("送达时间：");
                printOrder["space"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            }
            else
            {
                // Here the integers pair up. order/index and productName/price are 14 + 10, and
                // lbDate/printTime is 12 + 12, each summing to the 24 used by the single entries.
                // In each pair the first entry is LEFT with false, and the second is right with
                // true.
                printOrder["areaName"] = new PrintData("", Align.LEFT, 24, true);
                // areaName is created and then immediately set IsPrint false.
                printOrder["areaName"].IsPrint = false;
                printOrder["order"] = new PrintData("", Align.LEFT, 14, false);
                printOrder["index"] = new PrintData("", Align.right, 10, true);
                printOrder["productName"] = new PrintData("", Align.LEFT, 14, false);
                printOrder["price"] = new PrintData("", Align.right, 10, true);
                printOrder["property"] = new PrintData("", Align.LEFT, 24, true);
                printOrder["subbranchName"] = new PrintData("", Align.LEFT, 24, true);
                printOrder["phone"] = new PrintData("", Align.LEFT, 24, true);
                printOrder["lbDate"] = new PrintData("打印时间", Align.LEFT, 12, false);
                printOrder["printTime"] = new PrintData("", Align.right, 12, true);
                printOrder["remark"] = new PrintData("", Align.LEFT, 24, true);
                printOrder["extendFormList"] = new PrintData(PrintDataType.LIST, 0);
            }

            // The branches share only the areaName, productName, remark and extendFormList keys.
            // Indexing any other key needs the matching instructType, since a missing key throws.
            return printOrder;
        }

        /// <summary>
        /// 携带小票（厨打）
        /// </summary>
        public static Dictionary<string, PrintData> OrderAll()
        {
            // Kitchen ticket: dividers from appendLine at 32, with line2 and line3 carrying
            // headings. blockName passes true as its last argument, while moduleOrder passes
            // false.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                { "topSpace", new PrintData(PrintDataType.SPACE1_ROW,0)},
                { "moduleOrder", new PrintData("", Font.CU_SIZE, Align.CENTER, "订单类型", false) },
                { "blockName", new PrintData("", Font.CU_SIZE, Align.CENTER, "区域", true) },
                { "repeatPrint", new PrintData("重打印/REPEAT PRINT", "", false) },
                { "line", new PrintData(PrintHelper.appendLine("",32))},
                { "remark", new PrintData("备注：", "xxxx") },
                { "extendFormList", new PrintData(PrintDataType.LIST, 0) },
                { "orderNum", new PrintData("订单编号：", "12345678") },
                { "orderTime", new PrintData("下单时间：", "2019-01-01 12:00:00") },
                { "bookTime", new PrintData("送达时间：", "2019-01-01 13:00:00") },
                { "line2", new PrintData(PrintHelper.appendLine("商品",32))},
                { "detailList", new PrintData(PrintDataType.LIST, 0) },
                { "line3", new PrintData(PrintHelper.appendLine("退款商品",32))},
                { "refundList", new PrintData(PrintDataType.LIST, 0) },
                { "line4", new PrintData(PrintHelper.appendLine("",32))},
            };
            // repeatPrint is kept in the layout with IsTemShow false, as in Order and
            // ReserveOrder.
            printOrder["repeatPrint"].IsTemShow = false;
            //商品（菜品）信息列表
            PrintData data1 = new PrintData("可乐", Font.ZHONG_SIZE, Align.LEFT, "");
            // The sample row is three cells, 16 + 8 + 8 = 32 wide, matching the 32 passed to
            // appendLine. The first two cells set IsLn false; the third leaves it unchanged. data1
            // is reassigned to a new PrintData each time, so items already added are not altered.
            data1.IsLn = false;
            data1.Width = 16;
            printOrder["detailList"].ListData.Add(data1);
            data1 = new PrintData("x1", Font.ZHONG_SIZE, Align.LEFT, "");
            data1.IsLn = false;
            data1.Align = Align.CENTER;
            data1.Width = 8;
            printOrder["detailList"].ListData.Add(data1);
            // The price cell is set to Align.right with width 8 after construction, replacing the
            // LEFT passed in.
            data1 = new PrintData("3.00", Font.ZHONG_SIZE, Align.LEFT, "");
            data1.Align = Align.right;
            data1.Width = 8;
            printOrder["detailList"].ListData.Add(data1);
            // The property and form lines follow as separate one-argument entries.
            printOrder["detailList"].ListData.Add(new PrintData("规格/属性"));    //规格/属性
            printOrder["detailList"].ListData.Add(new PrintData("商品表单"));     //自定义表单
            // Both refund dividers get IsTemShow false. The refundList placeholder receives no
            // sample items here.
            printOrder["line3"].IsTemShow = false;
            printOrder["line4"].IsTemShow = false;
            // IsCanChange false is set on line, line2 and line3 but not on line4.
            printOrder["line"].IsCanChange = false;
            printOrder["line2"].IsCanChange = false;
            printOrder["line3"].IsCanChange = false;
            // The trailing space is added through the indexer after the initializer. The
            // initializer has no "space" key, so this adds rather than replaces.
            printOrder["space"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            return printOrder;
        }

        /// <summary>
        /// 寄存单
        /// </summary>
        public static Dictionary<string, PrintData> PrintSaveResult()
        {
            // The header entries come from the initializer, and the rest are appended with indexer
            // assignments further down.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>()
            {
                { "shopName", new PrintData("", Font.CU_SIZE, Align.CENTER ,"", true) },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,1)},
                { "title", new PrintData("寄存单", Font.ZHONG_SIZE ,Align.CENTER,"",true) },
                { "nickName", new PrintData("会员名称：") },
                { "boxName", new PrintData("包厢号：") },
                { "creatTime", new PrintData("寄存时间：") },
                { "line", new PrintData(PrintHelper.appendLine("",32))},
            };
            // The column header row has "名称" as its label and Value set directly to "数量". It is
            // LEFT_SIDE and Width 32, the same width as the appendLine dividers around it.
            PrintData pp = new PrintData("名称");
            pp.Value = "数量";
            pp.Align = Align.LEFT_SIDE;
            pp.Width = 32;
            printOrder["tem"] = pp;
            // productList is an empty LIST placeholder between the header row and line1.
            printOrder["productList"] = new PrintData(PrintDataType.LIST, 0);
            printOrder["line1"] = new PrintData(PrintHelper.appendLine("",32));
            printOrder["remark"] = new PrintData("备注：");
            printOrder["operator"] = new PrintData("操作员：");
            printOrder["printTime"] = new PrintData("打印时间：");
            printOrder["space3"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            return printOrder;
        }

        /// <summary>
        /// 提取详情
        /// </summary>
        public static Dictionary<string, PrintData> PrintGetRecord()
        {
            // Every field row uses the (label, LEFT_SIDE, 32, true) constructor. Only the title,
            // divider and trailing space differ.
            return new Dictionary<string, PrintData>()
            {
                { "title", new PrintData("提取详情", Font.CU_SIZE ,Align.CENTER,"",true) },
                { "line", new PrintData(PrintHelper.appendLine("",32))},
                { "shopName", new PrintData("门店名称：",Align.LEFT_SIDE,32,true) },
                { "warehouse", new PrintData("仓库：",Align.LEFT_SIDE,32,true) },
                { "boxName", new PrintData("包厢号：",Align.LEFT_SIDE,32,true) },
                { "nickName", new PrintData("会员名称：",Align.LEFT_SIDE,32,true) },
                { "phone", new PrintData("手机号码：",Align.LEFT_SIDE,32,true)  },
                { "category", new PrintData("分类：",Align.LEFT_SIDE,32,true)  },
                { "productName", new PrintData("寄存物品：",Align.LEFT_SIDE,32,true) },
                { "preNum", new PrintData("初始数量：",Align.LEFT_SIDE,32,true) },
                { "operateNum", new PrintData("当前提取数量：",Align.LEFT_SIDE,32,true) },
                { "saveNum", new PrintData("剩余数量：",Align.LEFT_SIDE,32,true) },
                { "username", new PrintData("操作员：",Align.LEFT_SIDE,32,true) },
                { "createTime", new PrintData("提取时间：",Align.LEFT_SIDE,32,true) },
                { "printTime", new PrintData("打印时间：",Align.LEFT_SIDE,32,true) },
                { "space", new PrintData(PrintDataType.SPACE1_ROW,4)},
            };
        }

        /// <summary>
        /// 积分购买成功小票（点击小票可弹出领券二维码）
        /// </summary>
        public static Dictionary<string, PrintData> PrintPointTicket()
        {
            // Built entirely with indexer assignments into an empty dictionary. Unlike an
            // initializer, this replaces an existing key instead of throwing.
            Dictionary<string, PrintData> printOrder = new Dictionary<string, PrintData>();
            printOrder["title"] = new PrintData("积分小票", Font.CU_SIZE, Align.CENTER) ;
            printOrder["space1"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
            // The four field rows use (label, Align.LEFT, 32, true), where PrintGetRecord uses
            // LEFT_SIDE.
            printOrder["shopName"] = new PrintData("门店名称：", Align.LEFT, 32, true);
            printOrder["createTime"] = new PrintData("到店时间：", Align.LEFT, 32, true);
            printOrder["username"] = new PrintData("操 作 员：", Align.LEFT, 32, true);
            printOrder["pointNum"] = new PrintData("积分数量：", Align.LEFT, 32, true);
            printOrder["space2"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
            printOrder["qrCode"] = new PrintData(PrintDataType.QR_CODE, 0);
            // The QR code setup matches GasCheckout: centered, sized by getQrCodeWith, and given
            // an error level only when a print setting exists.
            printOrder["qrCode"].Align = Align.CENTER;
            printOrder["qrCode"].Width = getQrCodeWith();
            if (CashierPool.printSetting != null)
            {
                printOrder["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            printOrder["space1"] = new PrintData(PrintDataType.SPACE1_ROW, 1);
            // tips is built with the one-argument constructor and then centered.
            printOrder["tips"] = new PrintData("请使用微信/支付宝扫一扫");
            printOrder["tips"].Align = Align.CENTER;
            printOrder["space3"] = new PrintData(PrintDataType.SPACE1_ROW, 4);
            return printOrder;
        }

        /// <summary>
        /// 获取二维码图片大小
        /// </summary>
        public static int getQrCodeWith()
        {
            // QrSize 0 to 4 maps to 150, 200, 250, 300, 350, that is 150 + 50 × QrSize. For
            // example, 3 gives 300. Any other QrSize, such as 7, gives 200, the same as QrSize 1.
            // The result is stored in PrintData.Width by the QR templates above.
            if (CashierPool.printSetting != null)
            {
                switch (CashierPool.printSetting.QrSize)
                {
                    case 0: return 150;
                    case 1: return 200;
                    case 2: return 250;
                    case 3: return 300;
                    case 4: return 350;
                    default: return 200;
                }
            }
            // With no print setting, the width falls back to 200, the same as the switch default.
            return 200;
        }
    }
}
