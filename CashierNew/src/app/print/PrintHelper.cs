/*
 * Turns cashier data into printed tickets: payments, fuel sales, refunds, invoices, coupons,
 * points and times-card records, settlements, shift handovers, online and booked orders, kitchen
 * slips and storage records. Each ticket method fills a dictionary of PrintData entries keyed by
 * field name, from a cloned stored template or a PrintTemplate factory, setting value, label,
 * visibility, width and line-break per field. The ticket methods then hand that dictionary to the
 * private print method. It picks the device, checks its status and sends the entries on a worker
 * task under one shared lock, retrying up to five times and sending further copies one after
 * another. intervalPrint spaces jobs per printer, and initTraspondPrinter relays serial data under
 * the same lock.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CommonLib;
using Device.print;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CashierNew.application.app.print
{
    /// <summary>
    /// Instances are obtained through getInstance. The print lock, the per-printer timestamps and
    /// the forwarding port are all instance fields, so jobs are kept from interleaving and are
    /// spaced only when they go through the same instance.
    /// </summary>
    public class PrintHelper
    {

        /// <summary>
        /// The port that initTraspondPrinter opens to receive data for forwarding. It stays null
        /// until forwarding has been started once, and it is kept so a later call can close it
        /// before opening a new one.
        /// </summary>
        SerialPort serialPort;
        private static PrintHelper instance;
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static PrintHelper getInstance()
        {
            if (null == instance)
            {
                instance = new PrintHelper();
            }
            return instance;
        }

        /// <summary>
        /// Receives true once every requested copy has been sent, or false when a copy fails all
        /// five send attempts. It runs on the print worker task's thread. It is not raised when
        /// printing stops earlier, as on a count of zero, a missing printer, a bad port status or
        /// an exception inside the task.
        /// </summary>
        public delegate void CallBack(bool isSuccess);

        /// <summary>
        /// 消费小票
        /// </summary>
        /// <param name="data"></param>
        public void printPay(TradeData data, bool isRePrint, CallBack callBack = null)
        {
            // The template is cloned entry by entry, because every field below is changed per
            // receipt. Editing the shared template would carry one receipt's values into the next.
            Dictionary<string, PrintData> temp = new Dictionary<string, PrintData>();
            // The stored checkout template is read from the print settings on each call, so a
            // changed template applies from the next receipt onwards.
            foreach (KeyValuePair<string, PrintData> item in CashierPool.printSetting.TemplateSetting.CheckoutTempalte)
            {
                temp.Add(item.Key, item.Value.clone());
            }
            // loginResult is read without a null check, so a user must be logged in. Its shop,
            // agent, OEM and advertisement data feed many of the lines below.
            LoginResult loginResult = CashierPool.loginResult;
            // Top-ups use their own copy-count setting, and every other module, pay included, uses
            // the checkout count. Module must not be null, because Equals is called on it.
            int count = data.Module.Equals("recharge") ? CashierPool.printSetting.RechargePrintCount : CashierPool.printSetting.CheckoutPrintCount;
            // A reprint always makes exactly one copy, whatever the setting. The override comes
            // before the zero check, so a reprint still prints when the configured count is 0.
            if (isRePrint)
            {
                count = 1;
            }
            // Stops before any field is filled when no copies are wanted. A negative setting
            // passes this check, and print then drops the job because it returns on counts of zero
            // or less.
            if (count == 0)
            {
                return;
            }

            // Only online wallet and bank-card payments have a voucher number. It comes from the
            // transaction id or the bank trade number, depending on the channel. All other pay
            // types hide the line.
            switch (data.PayType)
            {
                // The cases fall through in groups: the first three read TransactionId and the
                // next two read UnionTradeNo. The value is written as it is, even when empty.
                case "wx_pay":
                case "ali_pay":
                case "union_online":
                    temp["voucherNo"].Value = data.TransactionId;
                    break;
                case "union_offline":
                case "union_qrcode":
                    temp["voucherNo"].Value = data.UnionTradeNo;
                    break;
                default:
                    temp["voucherNo"].IsPrint = false;
                    break;
            }
            // These POS types label the title and module with the POS type text. All other types
            // build the title from the pay type, adding the top-up word for top-ups.
            switch (data.PosType)
            {
                // POS types 2 to 5 share one branch. Types 0, 1 and any other value take the
                // default branch.
                case 2:
                case 3:
                case 4:
                case 5:
                    temp["title"].Value = data.PosTypeText;
                    // ApplicationConfig.get looks up a label for the module key, with the empty
                    // string passed in as its fallback. The POS type text is then added in square
                    // brackets after that label.
                    temp["module"].Value = $"{ApplicationConfig.get(data.Module, "")}[{data.PosTypeText}]";
                    break;
                default:
                    // Example: a pay type text X gives X充值凭证 for a top-up and X凭证 for any other
                    // module.
                    temp["title"].Value = $"{data.PayTypeText}{(data.Module.Equals("recharge") ? "充值" : "")}凭证";
                    temp["module"].Value = ApplicationConfig.get(data.Module, "");
                    break;
            }
            // The reprint line is shown only on a reprint of a ticket that has already been
            // printed. The number is one past the stored print count, so the first reprint shows 2
            // when the count is 1.
            temp["isRePrint"].IsPrint = isRePrint && data.PrintCount > 0;
            // The label part is cleared, so the reprint line prints only its value.
            temp["isRePrint"].Text = "";
            temp["isRePrint"].Value = $"重打印(第{data.PrintCount + 1}次)";
            // Uses the trade's own shop name when set, and otherwise the logged-in shop's name.
            temp["subbranchName"].Value = string.IsNullOrEmpty(data.ShopName) ? loginResult.ShopInfo.ShopName : data.ShopName;
            // An empty operator name prints as two dashes rather than a blank value.
            temp["operator"].Value = string.IsNullOrEmpty(data.Realname) ? "--" : data.Realname;
            // TradeId is printed in its plain ToString form. The barcode below reuses the same
            // number.
            temp["orderId"].Value = data.TradeId.ToString();
            // createTime is the trade's own time string, printed as given. printTime below is the
            // moment of printing.
            temp["createTime"].Value = data.CreateTime;
            temp["incomeAmount"].Value = DecimalUtil.decimal2String(data.IncomeAmount);
            // Paid amount printed is income minus the wallet coupon fee. Example: income 50.00
            // with a 5.00 coupon fee prints 45.00.
            temp["realPayAmount"].Value = DecimalUtil.decimal2String(decimal.Subtract(data.IncomeAmount, data.CouponFee));
            // The coupon fee also gets its own line, although it has already been taken out of the
            // paid amount above.
            temp["wxCoupon"].Value = DecimalUtil.decimal2String(data.CouponFee);
            // CheckPrint set from an amount or a string lets the template hide the line when that
            // value is empty or zero. This is inferred from how it is used throughout this file.
            temp["wxCoupon"].CheckPrint = data.CouponFee;
            temp["wxCoupon"].Text = "优惠金额：";
            temp["payType"].Value = data.getRealPayTypeText();
            temp["payStatus"].Value = data.PayStatusText;
            // Order, coupon and gift amounts all go through decimal2String, so these money lines
            // share one format.
            temp["orderAmount"].Value = DecimalUtil.decimal2String(data.OrderAmount);
            temp["couponAmount"].Value = DecimalUtil.decimal2String(data.CouponAmount);
            temp["giftAmount"].Value = DecimalUtil.decimal2String(data.GiftCash);
            // The gift line gets a hide rule from its own amount, like the wallet coupon line.
            temp["giftAmount"].CheckPrint = data.GiftCash;
            // Principal and gift parts of the payment are printed only for member wallet payments.
            if (data.PayType.Equals("member_wallet"))
            {
                // For wallet payments the principal split is printed as two amounts. PayType must
                // not be null, because Equals is called on it.
                temp["principalBaseCash"].Value = DecimalUtil.decimal2String(data.PrincipalBaseCash);
                temp["principalGiftCash"].Value = DecimalUtil.decimal2String(data.PrincipalGiftCash);
            }
            else
            {
                temp["principalBaseCash"].IsPrint = false;
                temp["principalGiftCash"].IsPrint = false;
            }
            // The coupon amount's hide rule is set here, after its value above. Nothing is printed
            // until print runs, so the order of these assignments does not change the result.
            temp["couponAmount"].CheckPrint = data.CouponAmount;
            temp["couponDetail"].Value = data.getCouponDetail();
            // getCouponDetail is called twice, once for the value and once for the hide rule, so
            // both see the same text only if the call returns the same result each time.
            temp["couponDetail"].CheckPrint = data.getCouponDetail();
            // Taken at the moment the ticket is built, in year-month-day hour:minute:second form.
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            temp["remark"].Value = data.Remark;
            temp["remark"].CheckPrint = data.Remark;
            // Shop phone and address always come from the login data, even when the trade named a
            // different shop above.
            temp["subbranchPhone"].Value = loginResult.ShopInfo.Telephone;
            temp["address"].Value = loginResult.ShopInfo.Address;
            // The barcode value is the trade id prefixed with "00".
            temp["barCode"].Value = "00" + data.TradeId.ToString();
            // tName carries its content in Text, which is filled from the OEM support text further
            // down, so its Value is emptied.
            temp["tName"].Value = "";
            // agent is read without a null check, so the login result must hold agent info before
            // a receipt is printed.
            AgentInfo agent = loginResult.AgentInfo;
            // Agent lines appear only when the agent's print flag is 1. Custom print fields are
            // used when either the short name or the phone is set. If both are empty, the agent's
            // own name and phone are used.
            if (agent.IsPrint != 1)
            {
                temp["tName"].IsPrint = false;
                temp["agent"].IsPrint = false;
                temp["agentPhone"].IsPrint = false;
            }
            else
            {
                // All three lines are switched on explicitly, so the template's own visibility for
                // them is overridden in both branches.
                temp["tName"].IsPrint = true;
                temp["agent"].IsPrint = true;
                temp["agentPhone"].IsPrint = true;
                if (agent.PrintJson != null)
                {
                    // Either custom field being set selects both custom fields. Example: a short
                    // name with no phone prints the short name and an empty phone.
                    if (!string.IsNullOrEmpty(agent.PrintJson.PrintPhone) || !string.IsNullOrEmpty(agent.PrintJson.PrintShortName))
                    {
                        temp["agent"].Value = agent.PrintJson.PrintShortName;
                        temp["agentPhone"].Value = agent.PrintJson.PrintPhone;
                    }
                    else
                    {
                        temp["agent"].Value = agent.AgentName;
                        temp["agentPhone"].Value = agent.Telephone;
                    }
                }
                else
                {
                    temp["agent"].Value = agent.AgentName;
                    temp["agentPhone"].Value = agent.Telephone;
                }
                // The hide rule reads the phone after it has been chosen, so it follows whichever
                // source was used. An empty custom phone therefore hides the phone line.
                temp["agentPhone"].CheckPrint = temp["agentPhone"].Value;
            }
            // The support line is hidden whenever the OEM has no support text, even when the agent
            // print flag turned it on.
            if (string.IsNullOrEmpty(loginResult?.OemInfo?.PrintSupportText))
            {
                // Only tName is affected here. The agent name and phone lines keep the visibility
                // set above.
                temp["tName"].IsPrint = false;
            }
            else
            {
                // The support text goes into Text, the label part, while Value stays empty from
                // above.
                temp["tName"].Text = loginResult?.OemInfo?.PrintSupportText; 
            }
            //会员信息
            var memberInfo = data.MemberInfo;
            // With no member on the trade, the else branch hides all eight member lines.
            if (memberInfo != null)
            {
                // The visit count is added to the member name only for pay and become-member
                // modules, and only when it is above zero. Example: " [第3次消费]".
                temp["memberName"].Value = $"{memberInfo.Nickname}{(((data.Module.Equals("pay")) || (data.Module.Equals("become_member"))) && data.ConsumeCount > 0 ? $" [第{data.ConsumeCount}次消费]" : "")}";
                // Both the member card number and the physical card number are filled whenever a
                // member is present.
                temp["memberCarNumber"].Value = memberInfo.CardNumber;
                temp["entityCardNumber"].Value = memberInfo.EntityCardNumber;
                temp["memberLevel"].Value = memberInfo.LevelName;
                temp["memberPhone"].Value = memberInfo.Cellphone;
                // Points use decimal2String_0 while the money balance uses decimal2String, so the
                // two balances are formatted by different helpers.
                temp["remainPoint"].Value = DecimalUtil.decimal2String_0(memberInfo.RemainPoint);
                temp["remainAmount"].Value = DecimalUtil.decimal2String(memberInfo.RemainAmount);
                // The card balance line needs both a wallet record and a card balance. Otherwise
                // it is hidden.
                if (data.WalletRecord != null && data.WalletRecord.CardRemainAmount != null)
                {
                    // The card balance is copied as it is, without going through the money
                    // formatter.
                    temp["cardRemainAmount"].Value = data.WalletRecord.CardRemainAmount;
                }
                else
                {
                    temp["cardRemainAmount"].IsPrint = false;
                }
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberCarNumber"].IsPrint = false;
                temp["entityCardNumber"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["remainPoint"].IsPrint = false;
                temp["remainAmount"].IsPrint = false;
                temp["cardRemainAmount"].IsPrint = false;
            }

            // Advertisement data comes from the login result, not the trade, so every receipt of
            // the session shows the same block.
            var AdvertisementInfo = loginResult.TicketAdvertisementInfo;
            // The advertisement block is shown only when a link is present. The link is printed as
            // the QR code.
            if (AdvertisementInfo != null && !string.IsNullOrEmpty(AdvertisementInfo.AdvertisingLink))
            {
                temp["advertisementName"].Value = AdvertisementInfo.AdvertisingName;
                temp["advertisementQrCode"].Value = AdvertisementInfo.AdvertisingLink;
                // The describe line shows the advertisement's State value.
                temp["advertisementDescribe"].Value = AdvertisementInfo.State;
                // The tips line stays visible but its value is blanked.
                temp["advertisementTips"].Value = "";
                // QR size and error level come from the print settings, the same for every QR code
                // on this receipt.
                temp["advertisementQrCode"].Width = PrintTemplate.getQrCodeWith();
                temp["advertisementQrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            else
            {
                temp["advertisementName"].IsPrint = false;
                temp["advertisementQrCode"].IsPrint = false;
                temp["advertisementDescribe"].IsPrint = false;
                temp["advertisementTips"].IsPrint = false;
            }
            //积分小票
            PointTicketData pointTicket = data.PointTicket;
            // The points ticket QR needs the print flag set to 1 and a non-empty URL.
            if (pointTicket != null && pointTicket.IsPrint == 1 && !string.IsNullOrEmpty(pointTicket.TicketUrl))
            {
                temp["ticketUrlQrCode"].Value = pointTicket.TicketUrl;
                // ticketUrlTips is forced on here, overriding the template's flag, and it is
                // hidden in the else branch.
                temp["ticketUrlTips"].IsPrint = true;
                temp["ticketUrlQrCode"].Width = PrintTemplate.getQrCodeWith();
                temp["ticketUrlQrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            else
            {
                // Both the QR code and its tips line are hidden when the flag is not 1, the ticket
                // is absent or the URL is empty.
                temp["ticketUrlQrCode"].IsPrint = false;
                temp["ticketUrlTips"].IsPrint = false;
            }
            //自定义表单
            if (data.CustomForm != null)
            {
                // The template's sample form rows are cleared and replaced with one line per
                // custom form field. When there is no form, the template rows are left as they
                // are.
                List<PrintData> customFormList = temp["customFormList"].ListData;
                customFormList.Clear();
                foreach (CustomFormData tempForm in data.CustomForm)
                {
                    // Each row is the form name and value joined by a full-width colon, in the
                    // ZHONG_SIZE font and left aligned.
                    customFormList.Add(new PrintData($"{tempForm.FormName}：{tempForm.Value}", Font.ZHONG_SIZE, Align.LEFT, "", true));
                }
            }

            // The cash drawer opens only on a first print, never on a reprint.
            temp["openCashBox"].IsPrint = !isRePrint && CashierPool.printSetting.IsOpenCashBox;

            // On 80 mm paper, paired fields share one line at 24 columns each: pay type with pay
            // status, card number with level, balance with points. On 58 mm paper, width 0 and a
            // line break give each field its own line.
            if (!CashierPool.printSetting.TemplateSetting.IsCheckoutUse58)
            {
                // Two 24-column cells fill the 48 columns of an 80 mm line.
                temp["payType"].Width = 24;
                temp["payStatus"].Width = 24;
                temp["memberCarNumber"].Width = 24;
                temp["memberLevel"].Width = 24;
                temp["remainPoint"].Width = 24;
                temp["remainAmount"].Width = 24;
                // The first field of each pair keeps IsLn false so its partner follows on the same
                // line. The second sets IsLn true to end that line.
                temp["payType"].IsLn = false;
                temp["payStatus"].IsLn = true;
                temp["memberCarNumber"].IsLn = false;
                temp["memberLevel"].IsLn = true;
                temp["remainAmount"].IsLn = false;
                temp["remainPoint"].IsLn = true;
            }
            else
            {
                // Width 0 together with IsLn true puts each of these fields on a line of its own.
                temp["payType"].Width = 0;
                temp["payStatus"].Width = 0;
                temp["memberCarNumber"].Width = 0;
                temp["memberLevel"].Width = 0;
                temp["remainPoint"].Width = 0;
                temp["remainAmount"].Width = 0;
                temp["payType"].IsLn = true;
                temp["payStatus"].IsLn = true;
                temp["memberCarNumber"].IsLn = true;
                temp["memberLevel"].IsLn = true;
                temp["remainPoint"].IsLn = true;
                temp["remainAmount"].IsLn = true;
            }

            // print receives the column count for the chosen paper, 32 for 58 mm or 48 for 80 mm
            // according to its parameter notes. The caller's callback is passed straight through.
            print(temp, count, callBack, null, CashierPool.printSetting.TemplateSetting.IsCheckoutUse58 ? EscPos.COLUMNS_58 : EscPos.COLUMNS_80);
        }

        /// <summary>
        /// 加油小票
        /// </summary>
        /// <param name="data"></param>
        public void printGasCheckout(TradeData data, bool isRePrint, CallBack callBack = null)
        {
            // Fuel tickets use their own copy setting for every module. A reprint again forces one
            // copy before the zero check.
            int count = CashierPool.printSetting.GasPrintCount;
            if (isRePrint)
            {
                count = 1;
            }
            if (count == 0)
            {
                return;
            }
            // Unlike printPay, the copy check comes before the template is cloned, so a zero
            // setting skips that work too.
            Dictionary<string, PrintData> temp = new Dictionary<string, PrintData>();
            foreach (KeyValuePair<string, PrintData> item in CashierPool.printSetting.TemplateSetting.GasTemplate)
            {
                temp.Add(item.Key, item.Value.clone());
            }
            LoginResult loginResult = CashierPool.loginResult;

            // The title is the real pay type text followed by 凭证, with no top-up or POS type
            // variants.
            temp["title"].Value = $"{data.getRealPayTypeText()}凭证";

            temp["isRePrint"].IsPrint = isRePrint && data.PrintCount > 0;
            temp["isRePrint"].Text = "";
            temp["isRePrint"].Value = $"重打印(第{data.PrintCount + 1}次)";

            // The module line always shows 收银 for fuel tickets.
            temp["module"].Value = "收银";

            temp["orderId"].Value = data.TradeId.ToString();
            temp["subbranchName"].Value = string.IsNullOrEmpty(data.ShopName) ? loginResult.ShopInfo.ShopName : data.ShopName;
            // Unlike printPay, an empty operator name is printed as it is, with no dash fallback.
            temp["operator"].Value = data.Realname;
            temp["createTime"].Value = data.CreateTime;
            // The pump name gets the suffix 号枪. Example: GunName 3 prints 3号枪.
            temp["gunName"].Value = $"{data.GunName}号枪";
            temp["spuName"].Value = data.SpuName;
            // Two prices are printed, each with a yuan sign: gasPrice shows OriginalPrice and
            // couponGasPrice shows GasPrice.
            temp["gasPrice"].Value = "￥" + DecimalUtil.decimal2String(data.OriginalPrice);
            temp["couponGasPrice"].Value = "￥" + DecimalUtil.decimal2String(data.GasPrice);
            // The fuel count is followed directly by its unit. Example: 20 and L give 20L.
            temp["gasCount"].Value = $"{data.GasCount}{data.Unit}";
            // Order and income amounts come from the trade's fuel getters, not from the plain
            // OrderAmount and IncomeAmount fields that printPay uses.
            temp["orderAmount"].Value = DecimalUtil.decimal2String(data.getGasOrderAmount());
            // The coupon line is printed only when the coupon amount is greater than zero.
            if (data.CouponAmount.CompareTo(0M) == 1)
            {
                temp["couponAmount"].Value = DecimalUtil.decimal2String(data.CouponAmount);
            }
            else
            {
                temp["couponAmount"].IsPrint = false;
            }
            temp["incomeAmount"].Value = DecimalUtil.decimal2String(data.getGasIncomeAmount());
            if (data.PayType.Equals("member_wallet"))
            {
                temp["principalBaseCash"].Value = DecimalUtil.decimal2String(data.PrincipalBaseCash);
                temp["principalGiftCash"].Value = DecimalUtil.decimal2String(data.PrincipalGiftCash);
            }
            else
            {
                temp["principalBaseCash"].IsPrint = false;
                temp["principalGiftCash"].IsPrint = false;
            }
            temp["payType"].Value = data.getRealPayTypeText();
            // Print time uses the same full format as the payment receipt.
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            temp["remark"].Value = data.Remark;
            temp["remark"].CheckPrint = data.Remark;
            //会员信息
            var memberInfo = data.MemberInfo;
            // The member lines follow the same rules as printPay, including the visit count shown
            // for pay and become_member modules.
            if (memberInfo != null)
            {
                temp["memberName"].Value = $"{memberInfo.Nickname}{(((data.Module.Equals("pay")) || (data.Module.Equals("become_member"))) && data.ConsumeCount > 0 ? $" [第{data.ConsumeCount}次消费]" : "")}";
                temp["memberCarNumber"].Value = memberInfo.CardNumber;
                temp["entityCardNumber"].Value = memberInfo.EntityCardNumber;
                temp["memberLevel"].Value = memberInfo.LevelName;
                temp["memberPhone"].Value = memberInfo.Cellphone;
                temp["remainPoint"].Value = DecimalUtil.decimal2String_0(memberInfo.RemainPoint);
                temp["remainAmount"].Value = DecimalUtil.decimal2String(memberInfo.RemainAmount);
                if (data.WalletRecord != null && data.WalletRecord.CardRemainAmount != null)
                {
                    temp["cardRemainAmount"].Value = data.WalletRecord.CardRemainAmount;
                }
                else
                {
                    temp["cardRemainAmount"].IsPrint = false;
                }
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberCarNumber"].IsPrint = false;
                temp["entityCardNumber"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["remainPoint"].IsPrint = false;
                temp["remainAmount"].IsPrint = false;
                temp["cardRemainAmount"].IsPrint = false;
            }
            temp["subbranchPhone"].Value = loginResult.ShopInfo.Telephone;
            temp["address"].Value = loginResult.ShopInfo.Address;
            // As in printPay, tName's content comes from the OEM support text in its Text part.
            temp["tName"].Value = "";
            AgentInfo agent = loginResult.AgentInfo;
            // The fuel template has an extra space entry that is shown and hidden together with
            // the agent lines.
            if (agent.IsPrint != 1)
            {
                temp["space"].IsPrint = false;
                temp["tName"].IsPrint = false;
                temp["agent"].IsPrint = false;
                temp["agentPhone"].IsPrint = false;
            }
            else
            {
                temp["space"].IsPrint = true;
                temp["tName"].IsPrint = true;
                temp["agent"].IsPrint = true;
                temp["agentPhone"].IsPrint = true;
                if (agent.PrintJson != null)
                {
                    if (!string.IsNullOrEmpty(agent.PrintJson.PrintPhone) || !string.IsNullOrEmpty(agent.PrintJson.PrintShortName))
                    {
                        temp["agent"].Value = agent.PrintJson.PrintShortName;
                        temp["agentPhone"].Value = agent.PrintJson.PrintPhone;
                    }
                    else
                    {
                        temp["agent"].Value = agent.AgentName;
                        temp["agentPhone"].Value = agent.Telephone;
                    }
                }
                else
                {
                    temp["agent"].Value = agent.AgentName;
                    temp["agentPhone"].Value = agent.Telephone;
                }
                // The phone line hides itself when the chosen phone is empty, as in printPay.
                temp["agentPhone"].CheckPrint = temp["agentPhone"].Value;
            }
            if (string.IsNullOrEmpty(loginResult?.OemInfo?.PrintSupportText))
            {
                temp["tName"].IsPrint = false;
            }
            else
            {
                // The support text becomes the label of tName, as in printPay.
                temp["tName"].Text = loginResult?.OemInfo?.PrintSupportText; 
            }
            // The invoice title and QR code are hidden when there is no invoice URL.
            if (data.InvoiceUrl == null)
            {
                // The invoice title is hidden only here. When a URL exists, it keeps the
                // template's visibility.
                temp["invoiceTitle"].IsPrint = false;
                temp["qrCode"].IsPrint = false;
            }
            else
            {
                temp["qrCode"].Value = data.InvoiceUrl;
                // The invoice QR code uses the shared size and error level from the print
                // settings.
                temp["qrCode"].Width = PrintTemplate.getQrCodeWith();
                temp["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }

            // Unlike the payment receipt, this opens the cash drawer on reprints too, whenever the
            // setting is on.
            temp["openCashBox"].IsPrint = CashierPool.printSetting.IsOpenCashBox;

            // On 80 mm paper, operator and module, pump and product, card number and level, and
            // balance and points share lines at 24 columns each. On 58 mm paper each field gets
            // its own line.
            if (!CashierPool.printSetting.TemplateSetting.IsCheckoutGasUse58)
            {
                temp["operator"].Width = 24;
                temp["module"].Width = 24;
                temp["gunName"].Width = 24;
                temp["spuName"].Width = 24;
                temp["memberCarNumber"].Width = 24;
                temp["memberLevel"].Width = 24;
                temp["remainPoint"].Width = 24;
                temp["remainAmount"].Width = 24;
                temp["operator"].IsLn = false;
                temp["module"].IsLn = true;
                temp["gunName"].IsLn = false;
                temp["spuName"].IsLn = true;
                temp["memberCarNumber"].IsLn = false;
                temp["memberLevel"].IsLn = true;
                temp["remainAmount"].IsLn = false;
                temp["remainPoint"].IsLn = true;
            }
            else
            {
                temp["operator"].Width = 0;
                temp["module"].Width = 0;
                temp["gunName"].Width = 0;
                temp["spuName"].Width = 0;
                temp["memberCarNumber"].Width = 0;
                temp["memberLevel"].Width = 0;
                temp["remainPoint"].Width = 0;
                temp["remainAmount"].Width = 0;
                temp["operator"].IsLn = true;
                temp["module"].IsLn = true;
                temp["gunName"].IsLn = true;
                temp["spuName"].IsLn = true;
                temp["memberCarNumber"].IsLn = true;
                temp["memberLevel"].IsLn = true;
                temp["remainAmount"].IsLn = true;
                temp["remainPoint"].IsLn = true;
            }

            // The fuel ticket has its own 58 mm setting, IsCheckoutGasUse58, separate from the
            // payment receipt's.
            print(temp, count, callBack, null, CashierPool.printSetting.TemplateSetting.IsCheckoutGasUse58 ? EscPos.COLUMNS_58 : EscPos.COLUMNS_80);
        }

        /// <summary>
        /// 退款打印
        /// </summary>
        /// <param name="refundData">退款信息</param>
        /// <param name="tradeData">所选的交易信息</param>
        /// <param name="memberData">会员信息</param>
        /// <param name="printCount">打印份数</param>
        public void printRefund(RefundData refundData, TradeData tradeData, MemberData memberData, CallBack callBack = null, int printCount = 1)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // Refund tickets take their layout from PrintTemplate.Refund, not from the stored
            // template settings. There is no paper choice here, so print uses its default 58 mm
            // column count.
            Dictionary<string, PrintData> temp = PrintTemplate.Refund();
            // Type 0 and the default branch produce the same text. Only POS types 3 and 5 carry
            // the POS type text.
            switch (refundData.PosType)
            {
                case 0:
                    {
                        temp["title"].Value = "退款凭证";
                        temp["module"].Value = "退款";
                        break;
                    }
                case 3:
                case 5:
                    {
                        temp["title"].Value = refundData.PosTypeText;
                        temp["module"].Value = $"退款[{refundData.PosTypeText}]";
                        break;
                    }
                default:
                    {
                        temp["title"].Value = "退款凭证";
                        temp["module"].Value = "退款";
                        break;
                    }
            }
            // Shown whenever the refund record has been printed before. This does not depend on a
            // reprint flag.
            temp["isRePrint"].IsPrint = refundData.PrintCount > 0;
            // The shop name always comes from the login data here, with no per-record fallback.
            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // refundData.UserInfo must be set, because its Realname is read without a null check.
            temp["operator"].Value = refundData.UserInfo.Realname;
            // The number printed is the original trade's id, taken from tradeData rather than from
            // the refund record.
            temp["refundId"].Value = tradeData.TradeId.ToString();
            // The refund method shown is the original trade's real pay type text.
            temp["refundType"].Value = tradeData.getRealPayTypeText();
            // The refund amount goes through the same money formatter as the payment receipts.
            temp["refundAmount"].Value = DecimalUtil.decimal2String(refundData.RefundAmount);
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            temp["subbranchPhone"].Value = loginResult.ShopInfo.Telephone;
            temp["address"].Value = loginResult.ShopInfo.Address;
            // The remark line gets the same hide rule from its own value as the remark lines on
            // other tickets.
            temp["remark"].Value = refundData.Remark;
            temp["remark"].CheckPrint = refundData.Remark;
            // The member comes from its own parameter, not from the trade, so the member lines
            // show whatever the caller supplied.
            if (memberData != null)
            {
                temp["memberName"].Value = memberData.Nickname;
                temp["memberLevel"].Value = memberData.LevelName;
                temp["memberPhone"].Value = memberData.Cellphone;
                // Points use decimal2String_0 and the balance uses decimal2String, as on the
                // payment receipt.
                temp["memberPoint"].Value = DecimalUtil.decimal2String_0(memberData.RemainPoint);
                temp["remainAmount"].Value = DecimalUtil.decimal2String(memberData.RemainAmount);
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["memberPoint"].IsPrint = false;
                temp["remainAmount"].IsPrint = false;
            }
            // The copy count comes from the caller, with a default of one, and no settings value
            // is read.
            print(temp, printCount, callBack);
        }

        /// <summary>
        /// 发票打印
        /// </summary>
        /// <param name="trade"></param>
        /// <param name="url"></param>
        public void printInvoice(TradeData trade, string url, string fee = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // The invoice layout comes from PrintTemplate.Invoice, not from the stored template
            // settings.
            Dictionary<string, PrintData> temp = PrintTemplate.Invoice();
            // Assigning through the indexer creates these two entries with their labels, or
            // replaces entries of the same keys if the template already has them.
            temp["cardNumber"] = new PrintData("会员卡号：");
            temp["nickname"] = new PrintData("会员名称：");
            // Both member lines are hidden when the trade has no member.
            if (trade.MemberInfo == null)
            {
                temp["cardNumber"].IsPrint = false;
                temp["nickname"].IsPrint = false;
            }
            else
            {
                temp["cardNumber"].Value = trade.MemberInfo.CardNumber;
                temp["nickname"].Value = trade.MemberInfo.Nickname;
            }
            temp["shopName"].Value = loginResult.ShopInfo.ShopName;
            // A fee string, when given, replaces the trade income as the invoice amount. It is
            // converted with DecimalUtil.getDecimal and then formatted like other money values.
            temp["invoiceAmount"].Value = DecimalUtil.decimal2String(fee == null ? trade.IncomeAmount : DecimalUtil.getDecimal(fee));
            temp["operator"].Value = loginResult.UserInfo.Realname;
            // The print time here has no seconds, unlike the payment receipts.
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm");
            // The invoice link passed in is printed as the QR value as given.
            temp["qrCode"].Value = url;
            // One copy is sent to the default printer with 58 mm columns and no callback.
            print(temp, 1);
        }

        /// <summary>
        /// 打印测试小票
        /// </summary>
        public void printTest(PrinterDevice config, CallBack callBack = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // The test layout is chosen by the device's instruction type, so devices of different
            // instruction types get different test tickets.
            Dictionary<string, PrintData> temp = PrintTemplate.Test(config.InstructType);
            temp["subbranchName"].Value = CashierPool.loginResult.ShopInfo.ShopName;
            // The device's own name is printed, so the ticket shows which configured printer
            // produced it.
            temp["printer"].Value = config.Name;
            // The device passed in is used instead of the default printer setting.
            print(temp, 1, null, config);
        }

        /// <summary>
        /// 打印优惠券
        /// </summary>
        public void printDiscount(MemberCouponsData data, CallBack callBack = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            Dictionary<string, PrintData> temp = PrintTemplate.MemberCouponCard();
            // The coupon title is printed as the ticket's name line.
            temp["name"].Value = data.Title;
            // The coupon QR code is a link built from the OEM domain, the merchant id, the user id
            // and the card id.
            var getCouponLink = $"{loginResult.OemInfo.Domain}/mobile/Card/getCard?mId={loginResult.MerchantInfo.MerchantId}&merchantUserId={loginResult.UserInfo.UserId}&cardInfoId={data.CardInfoId}&type=wx ";
            // The link is printed as a QR code. It is built from the OEM domain and the logged-in
            // merchant and user, so OemInfo and MerchantInfo must be set.
            temp["qrCode"].Value = getCouponLink;
            // One copy, with the caller's callback passed on.
            print(temp, 1, callBack);
        }

        /// <summary>
        /// 打印发卡小票
        /// </summary>
        public void printGrant(string content, CallBack callBack = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            Dictionary<string, PrintData> temp = PrintTemplate.SendCard();
            // The content string is printed as the QR value as given.
            temp["qrCode"].Value = content;
            // One copy on the default printer, with the caller's callback.
            print(temp, 1, callBack);
        }

        /// <summary>
        /// 核销小票
        /// </summary>
        /// <param name="verifyRecord"></param>
        /// <param name="printCount"></param>
        public void verifyCard(MemberCouponsData verifyRecord, int printCount = 1)
        {
            // The layout comes from PrintTemplate.VerifyCard.
            Dictionary<string, PrintData> temp = PrintTemplate.VerifyCard();
            LoginResult loginResult = CashierPool.loginResult;
            //会员信息
            MemberData member = verifyRecord.MemberInfo;
            //门店名称
            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // The operator is the staff name stored on the record, not the logged-in user.
            temp["operator"].Value = verifyRecord.UserRealname;
            temp["verifyName"].Value = verifyRecord.Title;
            // The card info id and consume count are printed in their plain ToString form.
            temp["verifyId"].Value = verifyRecord.CardInfoId.ToString();
            temp["consumeNum"].Value = verifyRecord.ConsumeNum.ToString();
            // The print time here has no seconds.
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm");
            temp["subbranchPhone"].Value = loginResult.ShopInfo.Telephone;
            temp["address"].Value = loginResult.ShopInfo.Address;
            // The member comes from the record itself, and all five member lines are hidden when
            // it is null.
            if (member != null)
            {
                temp["memberName"].Value = member.Nickname;
                temp["memberLevel"].Value = member.LevelName;
                temp["memberPhone"].Value = member.Cellphone;
                // Unlike most tickets in this file, points here go through decimal2String, the
                // same formatter as the money balance.
                temp["memberPoint"].Value = DecimalUtil.decimal2String(member.RemainPoint);
                temp["memberRemainAmount"].Value = DecimalUtil.decimal2String(member.RemainAmount);
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["memberPoint"].IsPrint = false;
                temp["memberRemainAmount"].IsPrint = false;
            }
            // The copy count comes from the caller, with a default of one.
            print(temp, printCount);
        }


        /// <summary>
        /// 积分变动小票
        /// </summary>
        /// <param name="record"></param>
        /// <param name="memberData"></param>
        public void changePoint(MemberPointData record, MemberData memberData)
        {
            // A setting of zero turns point tickets off entirely. The check runs before any layout
            // is built.
            int printCount = CashierPool.printSetting.PointPrintCount;
            if (printCount == 0)
            {
                return;
            }
            Dictionary<string, PrintData> temp = PrintTemplate.ChangePoint();
            LoginResult loginResult = CashierPool.loginResult;
            // Only a null shop name falls back to the logged-in shop. An empty string is printed
            // as it is.
            temp["subbranchName"].Value = record.ShopName == null ? loginResult.ShopInfo.ShopName : record.ShopName;
            // Only a null user name falls back to the logged-in user's real name.
            temp["operator"].Value = record.Username == null ? CashierPool.loginResult.UserInfo.Realname : record.Username;
            temp["fromType"].Value = record.FromTypeText;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm");
            // The change text is printed as given by the record.
            temp["operatePoint"].Value = record.PointRecordText;
            // The remark line is hidden only when the remark is null. It does not use the
            // hide-on-empty rule.
            if (record.Remark == null)
            {
                temp["remark"].IsPrint = false;
            }
            else
            {
                temp["remark"].Value = record.Remark;
            }
            // The consume name line is likewise hidden only when the name is null.
            if (record.ConsumeName == null)
            {
                temp["consumeName"].IsPrint = false;
            }
            else
            {
                temp["consumeName"].Value = record.ConsumeName;
            }
            if (memberData != null)
            {
                temp["memberName"].Value = memberData.Nickname;
                temp["memberLevel"].Value = memberData.LevelName;
                temp["memberPhone"].Value = memberData.Cellphone;
                // Points use decimal2String here, while the payment receipts use decimal2String_0.
                temp["remainPoint"].Value = DecimalUtil.decimal2String(memberData.RemainPoint);
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["remainPoint"].IsPrint = false;
            }
            // The copy count is the point-ticket setting read above, not a parameter.
            print(temp, printCount);
        }

        /// <summary>
        /// 抵扣券小票
        /// </summary>
        /// <param name="record"></param>
        /// <param name="memberData"></param>
        public void changeDeduction(MemberDeductionData record, MemberData memberData, int printCount = 1)
        {
            // The layout comes from PrintTemplate.ChangeDeduction.
            Dictionary<string, PrintData> temp = PrintTemplate.ChangeDeduction();
            LoginResult loginResult = CashierPool.loginResult;
            // The shop and operator fallbacks work as in changePoint: only null values are
            // replaced.
            temp["subbranchName"].Value = record.ShopName == null ? loginResult.ShopInfo.ShopName : record.ShopName;
            temp["operator"].Value = record.Username == null ? CashierPool.loginResult.UserInfo.Realname : record.Username;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm");
            // The deduction change text is printed as given by the record.
            temp["operateDeduction"].Value = record.DeductionRecord;
            // The remark line is hidden only when the remark is null.
            if (record.Remark == null)
            {
                temp["remark"].IsPrint = false;
            }
            else
            {
                temp["remark"].Value = record.Remark;
            }
            if (memberData != null)
            {
                temp["memberName"].Value = memberData.Nickname;
                temp["memberLevel"].Value = memberData.LevelName;
                temp["memberPhone"].Value = memberData.Cellphone;
                // The remaining deduction is printed as given, without any formatter.
                temp["remainDeduction"].Value = memberData.RemainDeduction;
            }
            else
            {
                temp["memberName"].IsPrint = false;
                temp["memberLevel"].IsPrint = false;
                temp["memberPhone"].IsPrint = false;
                temp["remainDeduction"].IsPrint = false;
            }
            // The copy count comes from the caller, with a default of one.
            print(temp, printCount);
        }

        /// <summary>
        /// 计次类凭证打印
        /// </summary>
        public void printMeasuredCardRecord(TimesCardRecordData data, CallBack callBack = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            Dictionary<string, PrintData> temp = PrintTemplate.MeasuredCard();
            // Here the reprint line shows the stored print count itself, not the count plus one.
            temp["repeatPrint"].Value = $"重打印第{data.PrintCount}次";
            // The reprint line appears once the record has a print count above zero. Example: a
            // count of 2 prints 重打印第2次.
            temp["repeatPrint"].IsPrint = data.PrintCount > 0;
            // The card title fills the name line.
            temp["name"].Value = data.Title;
            temp["memberName"].Value = data.Nickname;
            temp["memberPhone"].Value = data.MemberCellphone;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm");
            temp["subbranchPhone"].Value = loginResult.ShopInfo.Telephone;
            temp["address"].Value = loginResult.ShopInfo.Address;
            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // times holds the plain count at first. Both branches below then replace it with
            // labelled text.
            temp["times"].Value = data.Num.ToString();
            temp["verifyTime"].Value = data.CreateTime;
            // Status 1 builds a 充天 or 充次 ticket that adds days or times. Any other status builds a
            // 扣天 or 扣次 ticket that takes them off.
            if (data.Status == 1)
            {
                // IsInfinite 1 switches the ticket from times to days. Example: TypeText X with
                // Day 30 gives X天数：+30.
                if (data.IsInfinite == 1)
                {
                    temp["subbranchName"].Text = "充天门店：";
                    temp["title"].Value = "充天凭证";
                    temp["times"].Value = $"{data.TypeText}天数：+{data.Day}";
                }
                else
                {
                    temp["subbranchName"].Text = "充次门店：";
                    temp["title"].Value = "充次凭证";
                    temp["times"].Value = $"{data.TypeText}次数：+{data.Num}";
                }
                // In this branch the operator line shows the member nickname. The other branch
                // shows the staff real name.
                temp["operator"].Value = data.Nickname;
                temp["trade"].Value = data.TradeId.ToString();
                // The trade number line is shown only when TradeId is positive.
                temp["trade"].IsPrint = data.TradeId > 0;
                // IncomeAmount is printed as given here and converted with getDecimal only for the
                // hide check below it.
                temp["payAmount"].Value = data.IncomeAmount;
                // The paid amount and payment method lines are shown only when the amount is above
                // zero and a payment method is present.
                temp["payAmount"].IsPrint = DecimalUtil.getDecimal(data.IncomeAmount).CompareTo(0M) == 1;
                temp["payMethod"].Value = data.PayTypeText;
                temp["payMethod"].IsPrint = data.PayTypeText != null;
                // The remaining-times line is always hidden on these tickets.
                temp["remainTimes"].IsPrint = false;
            }
            else
            {
                // The same IsInfinite switch applies to the deduction tickets.
                if (data.IsInfinite == 1)
                {
                    temp["title"].Value = "扣天凭证";
                    // For day-based cards, consume records show the times used with no minus sign.
                    // Other records show days taken off.
                    if (data.Type.Equals("consume"))
                    {
                        temp["times"].Value = $"{data.TypeText}次数：{data.Num}";
                    }
                    else
                    {
                        temp["times"].Value = $"{data.TypeText}天数：-{data.Day}";
                    }
                }
                else
                {
                    temp["title"].Value = "扣次凭证";
                    // Example: TypeText X with Num 2 prints X次数：-2, or X次数：2 for a consume record.
                    temp["times"].Value = $"{data.TypeText}次数：{(data.Type.Equals("consume") ? "" : "-")}{data.Num}";
                }
                temp["operator"].Value = data.Realname;
                temp["subbranchName"].Text = "消费门店：";
                // RemainTimes is filled in every deduction case but shown only for time-based
                // cards, as set below.
                temp["remainTimes"].Value = data.RemainTimes.ToString();
                temp["trade"].IsPrint = false;
                temp["payAmount"].IsPrint = false;
                temp["payMethod"].IsPrint = false;
                // Remaining times are printed only for time-based cards.
                temp["remainTimes"].IsPrint = data.IsInfinite == 0;
            }
            // One copy on the default printer, with the caller's callback.
            print(temp, 1, callBack);
        }

        /// <summary>
        /// 统计数据
        /// </summary>
        /// <param name="settleAccountResult"></param>
        public void printSettlement(SettleAccountResult settleAccountResult)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // The settlement layout comes from PrintTemplate.Settlement.
            Dictionary<string, PrintData> temp = PrintTemplate.Settlement();
            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // The cashier line is the logged-in user, not a name from the settlement result.
            temp["cashier"].Value = loginResult.UserInfo.Realname;
            // The start and end times come from the settlement result itself.
            temp["startTime"].Value = settleAccountResult.StartTime;
            temp["endTime"].Value = settleAccountResult.EndTime;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            // The settlement type text from the result is printed as given.
            temp["settleType"].Value = settleAccountResult.AcountTypeText;
            AgentInfo agent = loginResult.AgentInfo;

            // The agent lines follow the same rules as on the payment receipt: hidden unless the
            // flag is 1, with custom print fields preferred.
            if (agent.IsPrint != 1)
            {
                temp["tName"].IsPrint = false;
                temp["agent"].IsPrint = false;
                temp["agentPhone"].IsPrint = false;
            }
            else
            {
                temp["tName"].IsPrint = true;
                temp["agent"].IsPrint = true;
                temp["agentPhone"].IsPrint = true;
                if (agent.PrintJson != null)
                {
                    if (!string.IsNullOrEmpty(agent.PrintJson.PrintPhone) || !string.IsNullOrEmpty(agent.PrintJson.PrintShortName))
                    {
                        temp["agent"].Value = agent.PrintJson.PrintShortName;
                        temp["agentPhone"].Value = agent.PrintJson.PrintPhone;
                    }
                    else
                    {
                        temp["agent"].Value = agent.AgentName;
                        temp["agentPhone"].Value = agent.Telephone;
                    }
                }
                else
                {
                    temp["agent"].Value = agent.AgentName;
                    temp["agentPhone"].Value = agent.Telephone;
                }
                temp["agentPhone"].CheckPrint = temp["agentPhone"].Value;
            }
            // CodeId 0 prints a plain 结算单 with no cash desk line. Any other id prints a 款台结算单 and
            // looks the desk name up in the cached desk list.
            if (settleAccountResult.CodeId == 0)
            {
                temp["title"].Text = "结算单";
                temp["cashDesk"].IsPrint = false;
            }
            else
            {
                temp["title"].Text = "款台结算单";
                String codeName = string.Empty;
                // When the desk list has not been loaded or holds no matching id, codeName stays
                // empty and the desk line is hidden.
                if (CashierPool.cashDeskResult != null)
                {
                    foreach (CashDesk cashDesk in CashierPool.cashDeskResult.CodeList)
                    {
                        if (cashDesk.CodeId == settleAccountResult.CodeId)
                        {
                            codeName = cashDesk.CodeName;
                            break;
                        }
                    }
                }
                // The desk value here is the bare name, so its label comes from the template.
                temp["cashDesk"].IsPrint = !string.IsNullOrEmpty(codeName);
                temp["cashDesk"].Value = codeName;
            }
            // Record groups are appended after any rows the template's list already holds, because
            // this list is not cleared.
            List<PrintData> tempList = temp["list"].ListData;
            // Each record group prints a dashed title. Its subtitle and detail rows are laid out
            // as three columns, 12 + 8 + 12 = 32 wide, to fill a 58 mm line. Every row's JSON must
            // hold at least three strings.
            foreach (Dictionary<string, object> dic in settleAccountResult.RecordList)
            {
                // Each group title is centred in a dashed rule 32 columns wide. Example: 商品 gives
                // 14 dashes on each side.
                tempList.Add(new PrintData(appendLine(dic["title"].ToString(), 32), align: Align.CENTER));
                // The item field is read through ToString and parsed as a JSON array of objects,
                // so it must hold JSON text. A missing key throws inside this method.
                List<Dictionary<string, object>> items = Json.parseArray<Dictionary<string, object>>(dic["item"].ToString());
                // One list entry holds all the rows of a group.
                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (Dictionary<string, object> item in items)
                {
                    // The first row of each item is its subtitle triple, laid out in the same
                    // three columns as the detail rows.
                    List<string> titles = Json.parseArray<string>(item["subTitle"].ToString());
                    listData.ListData.Add(new PrintData(titles[0], "", width: 12));
                    listData.ListData.Add(new PrintData(titles[1], "", align: Align.CENTER, width: 8));
                    listData.ListData.Add(new PrintData(titles[2], "", isLn: true, align: Align.right, width: 12));
                    // Each detail entry is itself parsed as a string array, so every entry must be
                    // a JSON array of at least three strings.
                    List<object> detail = Json.parseArray<object>(item["detail"].ToString());
                    foreach (object jTitle in detail)
                    {
                        List<string> titles2 = Json.parseArray<string>(jTitle.ToString());
                        listData.ListData.Add(new PrintData(titles2[0], "", width: 12));
                        listData.ListData.Add(new PrintData(titles2[1], "", align: Align.CENTER, width: 8));
                        listData.ListData.Add(new PrintData(titles2[2], "", isLn: true, align: Align.right, width: 12));
                    }
                }
                // The group's list is added after its title, so each title prints above its own
                // rows.
                tempList.Add(listData);
            }
            // One copy on the default printer at 58 mm columns, which matches the 32-wide rows.
            print(temp);
        }

        /// <summary>
        /// Shift handover ticket. Each total is printed with a currency sign only when its show
        /// flag is set; otherwise the line is hidden. The rest follows the settlement report.
        /// </summary>
        public void offDuty(SettleAccountResult settleAccountResult, string startTime, string endTime, bool repeatPrint = false)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // The handover layout comes from PrintTemplate.OffDuty.
            Dictionary<string, PrintData> temp = PrintTemplate.OffDuty();
            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            temp["cashier"].Value = loginResult.UserInfo.Realname;
            // The shift window printed is the one passed in, not the times in the result.
            temp["startTime"].Value = startTime;
            temp["endTime"].Value = endTime;
            // The settlement type text is printed as given, as in printSettlement.
            temp["settleType"].Value = settleAccountResult.AcountTypeText;
            // Agent name and phone are filled here first. The agent block below may hide them or
            // replace them with the custom print fields.
            temp["agent"].Value = loginResult.AgentInfo.AgentName;
            temp["agentPhone"].Value = loginResult.AgentInfo.Telephone;
            // The reprint line is shown only when the caller passes true. No print count is read.
            temp["repeatPrint"].IsPrint = repeatPrint;
            if (settleAccountResult.SumInfo.IsShowOrderAmount)
            {
                // Totals are inserted after the yuan sign as they are, with no formatter. Example:
                // a TotalOrderAmount whose text is 120.5 prints ￥120.5.
                temp["allOrderAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalOrderAmount}";
            }
            else
            {
                temp["allOrderAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowRefundAmount)
            {
                temp["refundAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalRefundAmount}";
            }
            else
            {
                temp["refundAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowCouponAmount)
            {
                temp["discountAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalCouponAmount}";
            }
            else
            {
                temp["discountAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowIncomeAmount)
            {
                temp["incomeAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalIncomeAmount}";
            }
            else
            {
                temp["incomeAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowPoundageAmount)
            {
                temp["poundageAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalPoundageAmount}";
            }
            else
            {
                temp["poundageAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowSettlementAmount)
            {
                temp["settleAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalSettleAmount}";
            }
            else
            {
                temp["settleAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowChannelIncome)
            {
                temp["channelIncome"].Value = $"￥{settleAccountResult.SumInfo.TotalChannelIncomeAmount}";
            }
            else
            {
                temp["channelIncome"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowChannelSettlement)
            {
                temp["channelSettlement"].Value = $"￥{settleAccountResult.SumInfo.TotalChannelSettlementAmount}";
            }
            else
            {
                temp["channelSettlement"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowRechargeAmount)
            {
                temp["rechargeAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalRechargeAmount}";
            }
            else
            {
                temp["rechargeAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowRechargeGiftAmount)
            {
                temp["rechargeGiftAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalRechargeGiftAmount}";
            }
            else
            {
                temp["rechargeGiftAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowMemberRemainAmount)
            {
                temp["memberRemainAmount"].Value = $"￥{settleAccountResult.SumInfo.TotalMemberRemainAmount}";
            }
            else
            {
                temp["memberRemainAmount"].IsPrint = false;
            }
            if (settleAccountResult.SumInfo.IsShowMemberRemainPoint)
            {
                // Points are printed without a yuan sign.
                temp["memberRemainPoint"].Value = settleAccountResult.SumInfo.TotalMemberRemainPoint;
            }
            else
            {
                temp["memberRemainPoint"].IsPrint = false;
            }

            AgentInfo agent = loginResult.AgentInfo;

            // Same agent rules as in printSettlement.
            if (agent.IsPrint != 1)
            {
                temp["tName"].IsPrint = false;
                temp["agent"].IsPrint = false;
                temp["agentPhone"].IsPrint = false;
            }
            else
            {
                temp["tName"].IsPrint = true;
                temp["agent"].IsPrint = true;
                temp["agentPhone"].IsPrint = true;
                if (agent.PrintJson != null)
                {
                    if (!string.IsNullOrEmpty(agent.PrintJson.PrintPhone) || !string.IsNullOrEmpty(agent.PrintJson.PrintShortName))
                    {
                        temp["agent"].Value = agent.PrintJson.PrintShortName;
                        temp["agentPhone"].Value = agent.PrintJson.PrintPhone;
                    }
                    else
                    {
                        temp["agent"].Value = agent.AgentName;
                        temp["agentPhone"].Value = agent.Telephone;
                    }
                }
                else
                {
                    temp["agent"].Value = agent.AgentName;
                    temp["agentPhone"].Value = agent.Telephone;
                }
                temp["agentPhone"].CheckPrint = temp["agentPhone"].Value;
            }
            // CodeId 0 prints 员工交班单 with no desk line. Any other id prints 款台交班单 and looks the
            // desk name up.
            if (settleAccountResult.CodeId == 0)
            {
                temp["title"].Text = "员工交班单";
                temp["cashDesk"].IsPrint = false;
            }
            else
            {
                temp["title"].Text = "款台交班单";
                String codeName = string.Empty;
                if (CashierPool.cashDeskResult != null)
                {
                    foreach (CashDesk cashDesk in CashierPool.cashDeskResult.CodeList)
                    {
                        if (cashDesk.CodeId == settleAccountResult.CodeId)
                        {
                            codeName = cashDesk.CodeName;
                            break;
                        }
                    }
                }
                // The desk line is hidden when no matching desk name was found.
                temp["cashDesk"].IsPrint = !string.IsNullOrEmpty(codeName);
                // Unlike the settlement report, the desk value here carries its own label text.
                temp["cashDesk"].Value = $"款 台 码: {codeName}";
            }
            List<PrintData> tempList = temp["list"].ListData;
            // The record groups are laid out exactly as in printSettlement, in 12, 8 and 12
            // columns.
            foreach (Dictionary<string, object> dic in settleAccountResult.RecordList)
            {
                tempList.Add(new PrintData(appendLine(dic["title"].ToString(), 32), align: Align.CENTER));
                List<Dictionary<string, object>> items = Json.parseArray<Dictionary<string, object>>(dic["item"].ToString());
                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (Dictionary<string, object> item in items)
                {
                    List<string> titles = Json.parseArray<string>(item["subTitle"].ToString());
                    listData.ListData.Add(new PrintData(titles[0], "", width: 12));
                    listData.ListData.Add(new PrintData(titles[1], "", align: Align.CENTER, width: 8));
                    listData.ListData.Add(new PrintData(titles[2], "", isLn: true, align: Align.right, width: 12));
                    List<object> detail = Json.parseArray<object>(item["detail"].ToString());
                    foreach (object jTitle in detail)
                    {
                        List<string> titles2 = Json.parseArray<string>(jTitle.ToString());
                        listData.ListData.Add(new PrintData(titles2[0], "", width: 12));
                        listData.ListData.Add(new PrintData(titles2[1], "", align: Align.CENTER, width: 8));
                        listData.ListData.Add(new PrintData(titles2[2], "", isLn: true, align: Align.right, width: 12));
                    }
                }
                tempList.Add(listData);
            }
            // One copy on the default printer with 58 mm columns.
            print(temp);
        }

        /// <summary>
        /// 订单小票
        /// </summary>
        /// <param name="data"></param>
        public void printOrder(OrderData data, PrinterCateData printer = null)
        {
            LoginResult loginResult = CashierPool.loginResult;
            // A kitchen printer entry, when given, is turned into a device. getPrinterDevice
            // returns null for a bad entry, and print then falls back to the default printer.
            PrinterDevice printerDevice = printer == null ? null : getPrinterDevice(printer);
            Dictionary<string, PrintData> temp = new Dictionary<string, PrintData>();
            //复制一份模版文件
            SettingPrint print = CashierPool.printSetting;
            // The stored order template is cloned entry by entry, so the list rows cleared and
            // refilled below belong to this copy only, as far as clone copies them.
            foreach (KeyValuePair<string, PrintData> item in print.TemplateSetting.OrderTemplate)
            {
                temp.Add(item.Key, item.Value.clone());
            }
            // use58 and isPrintOrderPrice are read once and drive every width below.
            bool use58 = print.TemplateSetting.IsOrderUse58;
            // isPrintOrderPrice decides whether a price column exists. Without it, the name column
            // takes over the price column's width.
            bool isPrintOrderPrice = print.TemplateSetting.IsPrintOrderPrice;
            // A positive PrintCount means the order has been printed before, so only one copy is
            // made and the reprint mark is shown.
            int printCount = (data.PrintCount > 0 ? 1 : print.ShopPrintCount);
            // The reprint mark follows the stored print count, which the success callback at the
            // end raises.
            temp["repeatPrint"].IsPrint = data.PrintCount > 0;
            // Modules other than these three leave moduleOrder, bookTime and address at their
            // template values.
            switch (data.Module)
            {
                case "eatIn":
                    // The order header combines the daily serial number with the order kind. Only
                    // delivery orders show the address.
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}{"店内订单"}";
                    temp["bookTime"].IsPrint = false;
                    temp["address"].IsPrint = false;
                    break;
                case "takeOut":
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}{"外送订单"}";
                    temp["bookTime"].Text = "送达时间：";
                    // The arrival time is printed as given.
                    temp["bookTime"].Value = data.ExpecteArriveTime;
                    temp["address"].Value = $"{data.Province}{data.City}{data.Area}{data.Address}";
                    // The delivery address line is hidden when the arrival time is empty, not when
                    // the address is empty.
                    temp["address"].CheckPrint = data.ExpecteArriveTime;
                    break;
                case "selfTake":
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}{"自取订单"}";
                    // Self-pickup hides the time line when no booking time is set. The label and
                    // value are still filled.
                    if (string.IsNullOrEmpty(data.BookingTime))
                    {
                        temp["bookTime"].IsPrint = false;
                    }
                    // Label and value are set even when the line was hidden just above.
                    temp["bookTime"].Text = "自取时间：";
                    temp["bookTime"].Value = data.BookingTime;
                    temp["address"].IsPrint = false;
                    break;
            }

            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // The area or table block name hides itself when empty.
            temp["blockName"].Value = data.AreaBlockName;
            temp["blockName"].CheckPrint = data.AreaBlockName;
            // A PayStatus of 1 shows the trade's pay type followed by 已支付. Any other value shows
            // 未支付. TradeInfo must be set, because it is read here and again for the amounts and
            // discounts.
            temp["payStatus"].Value = data.PayStatus == 1 ? $"{data.TradeInfo.PayTypeText}(已支付)" : "未支付";
            temp["remark"].Value = data.Remark;
            temp["remark"].CheckPrint = data.Remark;

            // Customer name, phone and nickname each hide themselves when empty.
            temp["userName"].Value = data.Username;
            temp["userName"].CheckPrint = data.Username;
            // The order id is printed in its plain ToString form.
            temp["orderNum"].Value = data.OrderId.ToString();
            temp["orderTime"].Value = data.CreateTime;
            // The income amount comes from the trade info, not from the order record.
            temp["incomeAmount"].Value = DecimalUtil.decimal2String(data.TradeInfo.IncomeAmount);
            temp["payTypeText"].Value = data.TradeInfo.PayTypeText;
            temp["phone"].Value = data.Telephone;
            temp["phone"].CheckPrint = data.Telephone;
            // Example: member level L and OrderTimes 3 give [L-第3次下单]. Without a member it is
            // [第3次下单].
            temp["lightInfo"].Value = $"[{(data.MemberInfo == null ? "" : data.MemberInfo.LevelName + "-")}第{data.OrderTimes}次下单]";
            temp["nickName"].Value = data.Nickname;
            temp["nickName"].CheckPrint = data.Nickname;
            // The group lines get their hide rule from whether group info exists, not from their
            // text.
            temp["groupName"].CheckPrint = data.GroupInfo != null;
            temp["groupAddress"].CheckPrint = data.GroupInfo != null;
            if (data.GroupInfo != null)
            {
                // Example: group name N with phone P gives 团购点信息：N(P).
                temp["groupName"].Value = $"团购点信息：{data.GroupInfo.Name}({data.GroupInfo.Phone})";
                temp["groupAddress"].Value = data.GroupInfo.groupAddress();
            }

            // On 80 mm paper the rules are redrawn at 48 columns, and the amount lines are widened
            // to match.
            if (!use58)
            {
                // Example: a 48-wide rule around 商品 has 22 dashes on each side.
                temp["line0"].Text = appendLine("", 48);
                temp["line"].Text = appendLine("", 48);
                temp["line2"].Text = appendLine("", 48);
                temp["line3"].Text = appendLine("", 48);
                temp["lbProduct"].Text = appendLine("商品", 48);
                temp["lbRefundProduct"].Text = appendLine("退款商品", 48);
                // The income and pay type lines are widened to the full 80 mm line.
                temp["incomeAmount"].Width = 48;
                temp["payTypeText"].Width = 48;
            }

            // detailList's existing rows serve as style samples and are replaced by real product
            // rows below.
            List<PrintData> tempList = temp["detailList"].ListData;
            //保留模版商品项
            PrintData itemData0 = null;
            PrintData itemData1 = null;
            PrintData itemData2 = null;
            PrintData itemData3 = null;
            PrintData itemData4 = null;
            // The template list holds five sample rows that carry the style for the product name,
            // the spec line, the form lines, the barcode break and the barcode. They are read only
            // when exactly five exist, and then cleared.
            if (tempList.Count == 5)
            {
                itemData0 = tempList[0];
                itemData1 = tempList[1];
                itemData2 = tempList[2];
                itemData3 = tempList[3];
                itemData4 = tempList[4];
            }
            // The list is cleared even when it did not hold exactly five rows. In that case every
            // product row keeps the plain defaults of a new PrintData.
            tempList.Clear();

            // Collects items with cancelled units, which are printed again in the refund section.
            List<OrderDetailData> removeList = new List<OrderDetailData>();
            foreach (OrderDetailData item in data.DetailList)
            {
                // Items with cancelled units still print in the main list with their full count.
                // They are also collected for the refund section.
                if (item?.CancelCount > 0)
                {
                    removeList.Add(item);
                }
                // Text and Value are joined before measuring, so the length covers whichever of
                // the two the constructor filled.
                PrintData productData0 = new PrintData(item.SpuName);
                if (itemData0 != null)
                {
                    productData0.Font = itemData0.Font;
                    productData0.IsPrint = itemData0.IsPrint;
                }
                string productString = productData0.Text + productData0.Value;
                int productLength = 0;
                // Name width is measured in GBK bytes and scaled by the font size. This matches
                // how the printer counts columns.
                productLength = Encoding.GetEncoding("GBK").GetBytes(productString).Length;
                // The template font is applied before this switch, so the scale matches the font
                // used. Example: five Chinese characters are 10 GBK bytes, 20 in CU_SIZE and 30 in
                // biggest.
                switch (productData0.Font)
                {
                    case Font.CU_SIZE:
                        productLength *= 2;
                        break;
                    case Font.biggest:
                        productLength *= 3;
                        break;
                    default:
                        break;
                }
                // A name that fits stays on the count's line. The name column is 16 on 58 mm or 24
                // on 80 mm paper, plus the price column width when prices are not printed.
                // Example: 80 mm without prices allows 24 + 12 = 36 bytes.
                if (productLength <= ((use58 ? 16 : 24) + (isPrintOrderPrice ? 0 : (use58 ? 8 : 12))))
                {
                    productData0.IsLn = false;
                    // The widths add up to a full line. Example: 58 mm with prices gives 16 + 8 +
                    // 8 = 32, and 80 mm without prices gives 36 + 12 = 48.
                    productData0.Width = (use58 ? 16 : 24) + (isPrintOrderPrice ? 0 : (use58 ? 8 : 12));
                }
                // The count cell shows x and the ordered quantity. Example: 2 gives x2.
                PrintData productData1 = new PrintData($"x{item.Count}");
                if (itemData0 != null)
                {
                    productData1.Font = itemData0.Font;
                    productData1.IsPrint = itemData0.IsPrint;
                }
                // With prices, the count is centred and the price follows on the same line.
                // Without prices, the count is right aligned and ends the line.
                productData1.Align = isPrintOrderPrice ? Align.CENTER : Align.right;
                productData1.IsLn = !isPrintOrderPrice;
                productData1.Width = use58 ? 8 : 12;



                // PriceTotal is printed as given, right aligned in a column of 8 or 12.
                PrintData productData2 = new PrintData(item.PriceTotal);
                if (itemData0 != null)
                {
                    productData2.Font = itemData0.Font;
                    productData2.IsPrint = itemData0.IsPrint;
                }
                productData2.Align = Align.right;
                productData2.Width = use58 ? 8 : 12;

                // The item remark gets its own bracketed line, shown only when the remark is not
                // empty.
                PrintData remarkData = new PrintData($"【备注：{item.Remark}】");
                remarkData.IsPrint = !string.IsNullOrEmpty(item.Remark);


                // The spec line takes its style from the second template row.
                PrintData _productData3 = new PrintData();
                if (itemData1 != null)
                {
                    _productData3.Font = itemData1.Font;
                    _productData3.IsPrint = itemData1.IsPrint;
                }
                // Example: properties P and spec S give 【P,S】. Only one of them gives it alone in
                // brackets, and neither hides the line.
                if (!string.IsNullOrEmpty(item.PropertiesText) && !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{item.PropertiesText},{item.SkuSpecString}】";
                }
                else if (!string.IsNullOrEmpty(item.PropertiesText) || !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{(!string.IsNullOrEmpty(item.PropertiesText) ? item.PropertiesText : item.SkuSpecString)}】";
                }
                else
                {
                    _productData3.IsPrint = false;
                }


                // The BAR_CODE entry takes its visibility from template row 3, and the plain-text
                // copy of the code takes its style from row 4.
                PrintData productData3 = new PrintData();
                PrintData _productData4 = new PrintData(PrintDataType.BAR_CODE, 0);
                if (!string.IsNullOrEmpty(item.SkuBarCode))
                {
                    // A missing template row counts as shown, so both barcode entries print
                    // whenever the item has a barcode.
                    _productData4.IsPrint = itemData3?.IsPrint ?? true;
                    _productData4.Value = item.SkuBarCode;
                    productData3.IsPrint = itemData4?.IsPrint ?? true;
                    productData3.Font = itemData4?.Font ?? productData3.Font;
                    productData3.Value = item.SkuBarCode;
                    // The barcode is left aligned unless the break before it is printed, in which
                    // case the template's alignment is used.
                    productData3.Align = _productData4.IsPrint && itemData4 != null ? itemData4.Align : Align.LEFT;
                }
                else
                {
                    productData3.IsPrint = false;
                    _productData4.IsPrint = false;
                }

                // Each item's form fields are grouped in their own list entry, so they print
                // together under the item.
                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (ExtendFormData formData in item.ExtendForm)
                {
                    // Form lines take only the font from the template. Their hide-on-empty rule
                    // comes from their own value.
                    PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                    PrintData.CheckPrint = formData.Value;
                    if (itemData2 != null)
                    {
                        PrintData.Font = itemData2.Font;
                        // Template visibility is applied only when the value is not empty, so an
                        // empty field stays hidden.
                        if (PrintData.IsPrint)
                        {
                            PrintData.IsPrint = itemData2.IsPrint;
                        }
                    }
                    listData.ListData.Add(PrintData);
                }


                // Rows are appended in print order: name, optional spacer, count, optional price,
                // spec, remark, forms, barcode, and the barcode text.
                tempList.Add(productData0);
                // A name too long for its column takes its own line. A blank cell of the name
                // width then keeps the count and price in their columns on the next line.
                if (productData0.IsLn)
                {
                    PrintData _productData0 = new PrintData();
                    _productData0.Width = (use58 ? 16 : 24);
                    _productData0.IsLn = false;
                    tempList.Add(_productData0);
                }
                tempList.Add(productData1);
                // This reads the same setting as isPrintOrderPrice, so the price cell is added
                // only when a price column was reserved.
                if (print.TemplateSetting.IsPrintOrderPrice)
                {
                    tempList.Add(productData2);
                }
                tempList.Add(_productData3);
                tempList.Add(remarkData);
                tempList.Add(listData);
                tempList.Add(_productData4);
                tempList.Add(productData3);

            }

            // The refund section's sample rows are cleared, and this section does not read them as
            // styles.
            tempList = temp["refundList"].ListData;
            tempList.Clear();
            // The refund heading and list are shown only when some item has cancelled units.
            temp["lbRefundProduct"].IsPrint = removeList.Count > 0;
            temp["refundList"].IsPrint = removeList.Count > 0;
            foreach (OrderDetailData item in removeList)
            {
                // Refund rows reuse the main list's style samples and the same width rules.
                PrintData productData0 = new PrintData(item.SpuName);
                string productString = productData0.Text + productData0.Value;
                int productLength = 0;
                // Here the length is measured before the font is applied, but the scaling switch
                // runs after, so the result is the same as in the main list.
                productLength = Encoding.GetEncoding("GBK").GetBytes(productString).Length;
                if (itemData0 != null)
                {
                    productData0.Font = itemData0.Font;
                    productData0.IsPrint = itemData0.IsPrint;
                }
                switch (productData0.Font)
                {
                    case Font.CU_SIZE:
                        productLength *= 2;
                        break;
                    case Font.biggest:
                        productLength *= 3;
                        break;
                    default:
                        break;
                }
                // Same fit test as the main list: the name stays on the count's line when it fits
                // the name column.
                if (productLength <= ((use58 ? 16 : 24) + (isPrintOrderPrice ? 0 : (use58 ? 8 : 12))))
                {
                    productData0.IsLn = false;
                    productData0.Width = (use58 ? 16 : 24) + (isPrintOrderPrice ? 0 : (use58 ? 8 : 12));
                }
                // Refund rows print the cancelled count, not the ordered count.
                PrintData productData1 = new PrintData($"x{item.CancelCount}");
                if (itemData0 != null)
                {
                    productData1.Font = itemData0.Font;
                    productData1.IsPrint = itemData0.IsPrint;
                }
                productData1.Align = isPrintOrderPrice ? Align.CENTER : Align.right;
                productData1.IsLn = !isPrintOrderPrice;
                productData1.Width = use58 ? 8 : 12;



                // The price cell shows the item's full PriceTotal, even though the count shows
                // only the cancelled units.
                PrintData productData2 = new PrintData(item.PriceTotal);
                if (itemData0 != null)
                {
                    productData2.Font = itemData0.Font;
                    productData2.IsPrint = itemData0.IsPrint;
                }
                productData2.Align = Align.right;
                productData2.Width = use58 ? 8 : 12;

                PrintData remarkData = new PrintData($"【备注：{item.Remark}】");
                remarkData.IsPrint = !string.IsNullOrEmpty(item.Remark);


                PrintData _productData3 = new PrintData();
                if (itemData1 != null)
                {
                    _productData3.Font = itemData1.Font;
                    _productData3.IsPrint = itemData1.IsPrint;
                }
                if (!string.IsNullOrEmpty(item.PropertiesText) && !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{item.PropertiesText},{item.SkuSpecString}】";
                }
                else if (!string.IsNullOrEmpty(item.PropertiesText) || !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{(!string.IsNullOrEmpty(item.PropertiesText) ? item.PropertiesText : item.SkuSpecString)}】";
                }
                else
                {
                    _productData3.IsPrint = false;
                }


                PrintData productData3 = new PrintData();
                PrintData _productData4 = new PrintData(PrintDataType.BAR_CODE, 0);
                if (!string.IsNullOrEmpty(item.SkuBarCode))
                {
                    _productData4.IsPrint = itemData3?.IsPrint ?? true;
                    _productData4.Value = item.SkuBarCode;
                    productData3.IsPrint = itemData4?.IsPrint ?? true;
                    productData3.Font = itemData4?.Font ?? productData3.Font;
                    productData3.Value = item.SkuBarCode;
                    productData3.Align = _productData4.IsPrint && itemData4 != null ? itemData4.Align : Align.LEFT;
                }
                else
                {
                    productData3.IsPrint = false;
                    _productData4.IsPrint = false;
                }

                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (ExtendFormData formData in item.ExtendForm)
                {
                    PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                    PrintData.CheckPrint = formData.Value;
                    if (itemData2 != null)
                    {
                        PrintData.Font = itemData2.Font;
                        if (PrintData.IsPrint)
                        {
                            PrintData.IsPrint = itemData2.IsPrint;
                        }
                    }
                    listData.ListData.Add(PrintData);
                }


                tempList.Add(productData0);
                if (productData0.IsLn)
                {
                    PrintData _productData0 = new PrintData();
                    _productData0.Width = (use58 ? 16 : 24);
                    _productData0.IsLn = false;
                    tempList.Add(_productData0);
                }
                tempList.Add(productData1);
                if (print.TemplateSetting.IsPrintOrderPrice)
                {
                    tempList.Add(productData2);
                }
                tempList.Add(_productData3);
                tempList.Add(remarkData);
                tempList.Add(listData);
                tempList.Add(_productData4);
                tempList.Add(productData3);

            }

            // Only the first template row of the order-level form list is kept as a style. All its
            // rows are then replaced by the order's own form fields.
            List<PrintData> tempList2 = temp["extendFormList"].ListData;
            itemData0 = null;
            if (tempList2.Count > 0)
            {
                itemData0 = tempList2[0];
            }
            tempList2.Clear();
            // Order-level form lines hide themselves when their value is empty.
            foreach (ExtendFormData formData in data.ExtendForm)
            {
                PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                if (itemData0 != null)
                {
                    PrintData.IsPrint = itemData0.IsPrint;
                    PrintData.Font = itemData0.Font;
                }
                PrintData.CheckPrint = formData.Value;
                tempList2.Add(PrintData);
            }
            // The amount rows span the whole line: 32 columns on 58 mm or 48 on 80 mm.
            int width = use58 ? 32 : 48;
            tempList2 = temp["otherList"].ListData;
            tempList2.Clear();
            // The product subtotal has no hide rule, so it prints even when zero.
            PrintData tempData = new PrintData("商品小计", align: Align.LEFT_SIDE, width: width);
            tempData.Value = data.ProductAmount;
            tempList2.Add(tempData);

            tempData = new PrintData("包装费", align: Align.LEFT_SIDE, width: width);
            tempData.Value = data.PackageAmount;
            tempData.CheckPrint = data.PackageAmount;
            // The decimal form replaces the string just set, so zero fees hide the line.
            tempData.CheckPrint = DecimalUtil.getDecimal(data.PackageAmount);
            tempList2.Add(tempData);

            // Freight and postage follow the same pattern as the packing fee: the decimal hide
            // rule replaces the string one.
            tempData = new PrintData("运费", align: Align.LEFT_SIDE, width: width);
            tempData.Value = data.Freight;
            tempData.CheckPrint = data.Freight;
            tempData.CheckPrint = DecimalUtil.getDecimal(data.Freight);
            tempList2.Add(tempData);

            tempData = new PrintData("邮费", align: Align.LEFT_SIDE, width: width);
            tempData.Value = data.Postage;
            tempData.CheckPrint = data.Postage;
            tempData.CheckPrint = DecimalUtil.getDecimal(data.Postage);
            tempList2.Add(tempData);

            tempData = new PrintData("会员优惠", align: Align.LEFT_SIDE, width: width);
            // Discounts print with a leading minus before the formatted amount, and each line
            // hides itself when its amount is zero.
            tempData.Value = $"-{DecimalUtil.decimal2String(data.TradeInfo.MemberCoupon)}";
            tempData.CheckPrint = data.TradeInfo.MemberCoupon;
            tempList2.Add(tempData);

            tempData = new PrintData("活动优惠", align: Align.LEFT_SIDE, width: width);
            tempData.Value = $"-{DecimalUtil.decimal2String(data.TradeInfo.ActivityCoupon)}";
            tempData.CheckPrint = data.TradeInfo.ActivityCoupon;
            tempList2.Add(tempData);

            tempData = new PrintData("卡券优惠", align: Align.LEFT_SIDE, width: width);
            tempData.Value = $"-{DecimalUtil.decimal2String(data.TradeInfo.CardCoupon)}";
            tempData.CheckPrint = data.TradeInfo.CardCoupon;
            tempList2.Add(tempData);

            tempData = new PrintData("积分抵扣", align: Align.LEFT_SIDE, width: width);
            tempData.Value = $"-{DecimalUtil.decimal2String(data.TradeInfo.PointDeduction)}";
            tempData.CheckPrint = data.TradeInfo.PointDeduction;
            tempList2.Add(tempData);


            // Without prices, the whole amounts section and its rule are dropped.
            if (!print.TemplateSetting.IsPrintOrderPrice)
            {
                // The rows were built first and are discarded here, so the price setting controls
                // the whole section.
                tempList2.Clear();
                temp["line2"].IsPrint = false;
            }

            //发票
            if (data.TradeInfo.InvoicePrintData == null)
            {
                // With no invoice data, the invoice rule, work time, expiry time and QR code are
                // all hidden.
                temp["invoiceLine"].IsPrint = false;
                temp["workTime"].IsPrint = false;
                temp["outOfTime"].IsPrint = false;
                temp["qrCode"].IsPrint = false;
            }
            else
            {
                // Invoice work time and expiry time are printed as given. The QR code carries the
                // invoice link.
                temp["workTime"].Value = data.TradeInfo.InvoicePrintData.WorkTime;
                temp["outOfTime"].Value = data.TradeInfo.InvoicePrintData.ExpiresTime;
                temp["qrCode"].Value = data.TradeInfo.InvoicePrintData.QrcodeUrl;
                temp["qrCode"].Width = PrintTemplate.getQrCodeWith();
                temp["qrCode"].QrErrorLevel = CashierPool.printSetting.QrErrorLevel;
            }
            // The stored print count is raised only after every copy succeeds. This drives the
            // reprint mark and the single-copy rule next time.
            this.print(temp, printCount, (isSucess) =>
            {
                if (isSucess)
                {
                    // The order object's count is raised in memory first, and the same value is
                    // then sent to the server. The server call's result is not checked here.
                    data.PrintCount++;
                    HttpAction.updateOrderPrintCount(data.OrderId, data.PrintCount);
                }
            }, printerDevice, use58 ? EscPos.COLUMNS_58 : EscPos.COLUMNS_80);
        }
        /// <summary>
        /// 预约订单小票
        /// </summary>
        /// <param name="data"></param>
        public void printBookOrder(ReserveOrderData data, bool repeatPrint = false, CallBack callBack = null)
        {
            // loginResult is read without a null check, so a user must be logged in.
            LoginResult loginResult = CashierPool.loginResult;
            Dictionary<string, PrintData> temp = PrintTemplate.ReserveOrder();
            // A reprint makes one copy. Otherwise the shop copy-count setting applies, and a
            // setting of 0 prints nothing.
            int printCount = repeatPrint ? 1 : CashierPool.printSetting.ShopPrintCount;
            temp["repeatPrint"].IsPrint = repeatPrint;

            // Example: ReserveIndex 7 gives #7预约订单.
            temp["moduleOrder"].Value = $"#{data.ReserveIndex}{"预约订单"}";

            temp["subbranchName"].Value = loginResult.ShopInfo.ShopName;
            // Example: PayFrom 1 with PayStatus 2 gives 线上支付(已支付). Any other PayFrom gives 到店支付,
            // and any other status gives 未支付.
            temp["payStatus"].Value = $"{(data.PayFrom == 1 ? "线上支付" : "到店支付")}({(data.PayStatus == 2 ? "已支付" : "未支付")})";
            temp["remark"].Value = data.Remark;
            temp["remark"].CheckPrint = data.Remark;
            temp["orderNum"].Value = data.OrderId.ToString();
            temp["reserveTime"].Value = data.ReserveTime;
            temp["createTime"].Value = data.CreateTime;
            temp["finishTime"].Value = data.FinishTime;
            // The finish time line is shown only for order status 3.
            temp["finishTime"].IsPrint = data.OrderStatus == 3;
            // A paid booking shows PayPrice labelled 实付. Otherwise it shows TotalPrice labelled
            // 应付.
            temp["incomeAmount"].Text = data.PayStatus == 2 ? "实付" : "应付";
            temp["incomeAmount"].Value = DecimalUtil.decimal2String(data.PayStatus == 2 ? data.PayPrice : data.TotalPrice);
            temp["payTypeText"].Value = data.PayStyleTxt;
            // The pay type line appears only on paid bookings.
            temp["payTypeText"].IsPrint = data.PayStatus == 2;
            temp["phone"].Value = data.Tel;
            // Phone and member name hide themselves when empty.
            temp["phone"].CheckPrint = data.Tel;
            temp["nickName"].Value = data.MemberName;
            temp["nickName"].CheckPrint = data.MemberName;

            // Unlike printOrder, the template's detail rows are not cleared, and the widths are
            // fixed for 58 mm: 16 + 8 + 8 = 32.
            List<PrintData> tempList = temp["detailList"].ListData;

            // A booking has a single product, so only one row is built.
            PrintData productData = new PrintData(data.ReserveProductName);
            string productString = productData.Text + productData.Value;
            int productLength = 0;
            productLength = Encoding.GetEncoding("GBK").GetBytes(productString).Length;
            switch (productData.Font)
            {
                case Font.CU_SIZE:
                    productLength *= 2;
                    break;
                case Font.biggest:
                    productLength *= 3;
                    break;
                default:
                    break;
            }
            //58 固定16
            if (productLength <= (16))
            {
                // A name of 16 bytes or less shares the line with the count and price. A longer
                // one keeps the default line break.
                productData.IsLn = false;
                productData.Width = 16;
            }
            // The count is centred in 8 columns and does not end the line, so the price follows
            // it.
            PrintData productData1 = new PrintData($"x{data.OrderNum}");
            productData1.Align = Align.CENTER;
            productData1.IsLn = false;
            productData1.Width = 8;

            // The line total is the unit booking price times the quantity. Example: 12.50 × 3
            // gives 37.50.
            string reservePriceString = DecimalUtil.decimal2String(decimal.Multiply(data.ReservePrice, DecimalUtil.getDecimal(data.OrderNum.ToString())));
            PrintData productData2 = new PrintData(reservePriceString);
            productData2.Align = Align.right;
            productData2.Width = 8;

            tempList.Add(productData);
            tempList.Add(productData1);
            tempList.Add(productData2);

            // Form rows are appended after any rows the template's form list already holds.
            tempList = temp["formList"].ListData;

            foreach (FormData formData in data.ReserveFormData)
            {
                string formValue = string.Empty;
                // List values are joined with ";" with no trailing separator. Plain string values
                // are printed as they are, and any other type prints as empty.
                if (formData.Value is Newtonsoft.Json.Linq.JArray)
                {
                    // An empty array leaves formValue empty, and the length check below then skips
                    // the trim.
                    foreach (String form in Json.parseArray<string>(formData.Value.ToString()))
                    {
                        formValue += form + ";";
                    }
                    if (formValue.Length > 0)
                    {
                        formValue = formValue.Substring(0, formValue.Length - 1);
                    }
                }
                // A JArray value is never a String, so at most one of the two checks can apply.
                if (formData.Value is String)
                {
                    formValue = (String)formData.Value;
                }
                PrintData formPrintData = new PrintData($"{formData.FormName}：{formValue}");
                tempList.Add(formPrintData);
            }


            // The subtotal is the computed line total, not a separate amount from the booking
            // record.
            tempList = temp["otherList"].ListData;
            PrintData tempData = new PrintData("商品小计", align: Align.LEFT_SIDE, width: 32);
            tempData.Value = reservePriceString;
            tempList.Add(tempData);
            // The card discount line prints with a minus and hides itself when the discount is
            // zero.
            tempData = new PrintData("卡券优惠", align: Align.LEFT_SIDE, width: 32);
            tempData.Value = $"-{DecimalUtil.decimal2String(data.CardDiscount)}";
            tempData.CheckPrint = data.CardDiscount;
            tempList.Add(tempData);
            // No paper setting is read, so print uses its default 58 mm column count.
            print(temp,printCount,callBack);
        }
        /// <summary>
        /// One kitchen slip for a single order item. Instruction type 0 prints one slip with the
        /// count. Label printers print one label per unit, numbered as total-position.
        /// </summary>
        public void printOrderSplit(OrderData data, OrderDetailData detailData, int scaleType, int printCount,PrinterDevice ip,bool isRepeat = false)
        {
            // A null device ends the call before any layout is built.
            if (ip == null)
            {
                return;
            }
                // The template is chosen by both the scale type and the device's instruction type.
                Dictionary<string, PrintData> temp = PrintTemplate.OrderSplit(scaleType, ip.InstructType);


                // Instruction type 0 prints one slip with the count. Every other type takes the
                // label branch.
                if (ip.InstructType == 0)
                {
                    switch (data.Module)
                    {
                        case "eatIn":
                            // Example: serial 12 with block A gives #12  A, with two spaces
                            // between them.
                            temp["areaName"].Value = $"#{data.DailySerialNumber}  {data.AreaBlockName}";
                            temp["bookTime"].IsPrint = false;
                            break;
                        case "takeOut":
                            temp["areaName"].Value = $"#{data.DailySerialNumber}{"外卖订单"}";
                            temp["bookTime"].Text = "送达时间：";
                            temp["bookTime"].Value = data.ExpecteArriveTime;
                            break;
                        case "selfTake":
                            temp["areaName"].Value = $"#{data.DailySerialNumber}{"自取订单"}";
                            temp["bookTime"].Text = "自取时间：";
                            temp["bookTime"].Value = data.BookingTime;
                            break;
                    }
                    // The reprint line follows the caller's flag.
                    temp["repeatPrint"].IsPrint = isRepeat;
                    // Example: SpuName N with spec S and properties P gives N[S][P]. An empty part
                    // adds nothing.
                    temp["productName"].Value = $"{detailData.SpuName}{(string.IsNullOrEmpty(detailData.SkuSpecString) ? "" : string.Format("[{0}]", detailData.SkuSpecString))}{(string.IsNullOrEmpty(detailData.PropertiesText) ? "" : string.Format("[{0}]", detailData.PropertiesText))}";
                    temp["orderId"].Value = data.OrderId.ToString();
                    temp["createTime"].Value = data.CreateTime;
                    // The count is printed with a capital X. Example: 3 gives X3.
                    temp["count"].Value = string.Format("X{0}", detailData.Count);
                    temp["remark"].Value = detailData.Remark;
                    temp["remark"].CheckPrint = detailData.Remark;
                    List<PrintData> tempList = temp["extendFormList"].ListData;

                    // Item form lines are appended after any rows the template list already holds,
                    // and each hides itself when its value is empty.
                    foreach (ExtendFormData formData in detailData.ExtendForm)
                    {
                        PrintData extendFormData = new PrintData($"{formData.Name}：{formData.Value}");
                        extendFormData.CheckPrint = formData.Value;
                        tempList.Add(extendFormData);
                    }

                    // scaleType 1 selects 80 mm columns. Any other value prints at 58 mm columns.
                    this.print(temp, printCount,null, ip, scaleType == 1 ? EscPos.COLUMNS_80 : EscPos.COLUMNS_58);

                }
                else
                {
                    switch (data.Module)
                    {
                        case "eatIn":
                            temp["areaName"].Value = "区域："+data.AreaBlockName;
                            // Only eat-in labels show an area line, and it is hidden when the
                            // block name is empty.
                            temp["areaName"].IsPrint = !string.IsNullOrEmpty(data.AreaBlockName);
                            // Example: serial 12 gives 堂食：#12.
                            temp["order"].Value = "堂食：#" + data.DailySerialNumber;
                            break;
                        case "takeOut":
                            temp["order"].Value = "外送：#" + data.DailySerialNumber;
                            break;
                        case "selfTake":
                            temp["order"].Value = "自取：#" + data.DailySerialNumber;
                            break;
                    }
                    // The label splits the product name and its spec and properties onto separate
                    // lines.
                    temp["productName"].Value = detailData.SpuName;
                    temp["property"].Value = $"{(string.IsNullOrEmpty(detailData.SkuSpecString) ? "" : string.Format("[{0}]", detailData.SkuSpecString))}{(string.IsNullOrEmpty(detailData.PropertiesText) ? "" : string.Format("[{0}]", detailData.PropertiesText))}";
                    // The property line hides itself when the item has neither spec nor
                    // properties.
                    temp["property"].CheckPrint = temp["property"].Value;
                    // Price gets a yuan sign in front and no formatter.
                    temp["price"].Value = "￥" + detailData.Price;

                    temp["subbranchName"].Value = CashierPool.loginResult.ShopInfo.ShopName;
                    // The shop phone gets the prefix 电话:.
                    temp["phone"].Value = "电话:" + CashierPool.loginResult.ShopInfo.Telephone;
                    // Keeps "MM-dd HH:mm" from the full timestamp, which fits the narrow label.
                    temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss").Substring(5, 11);
                    temp["remark"].Value = detailData.Remark;
                    temp["remark"].CheckPrint = detailData.Remark;
                    List<PrintData> tempList = temp["extendFormList"].ListData;
                    foreach (ExtendFormData formData in detailData.ExtendForm)
                    {
                        // Form lines on labels are 24 columns wide.
                        PrintData extendFormList = new PrintData($"{formData.Name}：{formData.Value}", width: 24);
                        extendFormList.CheckPrint = formData.Value;
                        tempList.Add(extendFormList);
                    }
                    // Each unit gets its own cloned template, because the index value changes on
                    // each pass. Example: total 5 and start index 2 give labels "5-3", "5-4" and
                    // so on.
                    for (int i = 0; i < detailData.Count; i++)
                    {
                        // Items outside the numbered areas have PrintAllCount 0, so their labels
                        // keep the template's index value.
                        if (detailData.PrintAllCount > 0)
                        {
                            // Example with a unit: total 5, start index 2 and unit U give 5-3(U)
                            // on the first pass.
                            temp["index"].Value = $"{detailData.PrintAllCount}-{detailData.PrintIndex + i + 1}{(string.IsNullOrEmpty(detailData.Unit) ? "" : "(" + detailData.Unit + ")")}";
                        }
                        Dictionary<string, PrintData> temps = new Dictionary<string, PrintData>();
                        foreach (KeyValuePair<string, PrintData> item in temp)
                        {
                            temps.Add(item.Key, item.Value.clone());
                        }
                        // Each label is sent with the full copy count. Example: a quantity of 2
                        // with printCount 2 prints four labels. No column count is passed, so the
                        // 58 mm default applies.
                        this.print(temps, printCount, null, ip);
                    }
                }

        }

        /// <summary>
        /// Combined kitchen slip for several items. Scale type 0 uses 58 mm widths and any other
        /// value uses 1.5 times those widths for 48 columns. Label printers are refused.
        /// </summary>
        public void printOrderAll(OrderData data, List<OrderDetailData> detailList, int scalType, int printCount,PrinterDevice ip, bool isRepeat = false)
        {
            Dictionary<string, PrintData> temp = new Dictionary<string, PrintData>();
            // The stored combined-slip template is cloned so its sample rows can be cleared and
            // refilled for this order only.
            foreach (KeyValuePair<string, PrintData> item in CashierPool.printSetting.TemplateSetting.OrderAllTemplate)
            {
                temp.Add(item.Key, item.Value.clone());
            }
            // Scale type 0 keeps 58 mm widths. Any other value multiplies them by 1.5, so 16
            // becomes 24 and 8 becomes 12.
            double scale = 1;
            switch (scalType)
            {
                case 0:
                    scale = 1;
                    break;
                default:
                    scale = 1.5;
                    break;
            }

            // Modules other than these three leave the header and time line at their template
            // values.
            switch (data.Module)
            {
                case "eatIn":
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}  {data.AreaBlockName}";
                    temp["bookTime"].IsPrint = false;
                    break;
                case "takeOut":
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}{"外卖订单"}";
                    temp["bookTime"].Text = "送达时间：";
                    temp["bookTime"].Value = data.ExpecteArriveTime;
                    break;
                case "selfTake":
                    temp["moduleOrder"].Value = $"#{data.DailySerialNumber}{"自取订单"}";
                    temp["bookTime"].Text = "自取时间：";
                    temp["bookTime"].Value = data.BookingTime;
                    // Only the self-pickup slip hides its time line on an empty time. The delivery
                    // slip always keeps it.
                    temp["bookTime"].CheckPrint = data.BookingTime;
                    break;
            }
            // The reprint line follows the caller's flag.
            temp["repeatPrint"].IsPrint = isRepeat;
            temp["remark"].Value = data.Remark;
            temp["remark"].CheckPrint = data.Remark;
            temp["orderNum"].Value = data.OrderId.ToString();
            temp["orderTime"].Value = data.CreateTime;
            // The five sample rows here style the name, count, price, spec line and forms, in that
            // order.
            List<PrintData> tempList = temp["detailList"].ListData;

            //保留模版商品项
            PrintData itemData0 = null;
            PrintData itemData1 = null;
            PrintData itemData2 = null;
            PrintData itemData3 = null;
            PrintData itemData4 = null;
            if (tempList.Count == 5)
            {
                itemData0 = tempList[0];
                itemData1 = tempList[1];
                itemData2 = tempList[2];
                itemData3 = tempList[3];
                itemData4 = tempList[4];
            }
            tempList.Clear();
            List<OrderDetailData> removeList = new List<OrderDetailData>();
            foreach (OrderDetailData item in detailList)
            {
                if (item?.CancelCount > 0)
                {
                    removeList.Add(item);
                }
                // The name fit test uses the same GBK byte and font scaling as printOrder.
                PrintData productData0 = new PrintData(item.SpuName);
                string productString = productData0.Text + productData0.Value;
                int productLength = 0;
                productLength = Encoding.GetEncoding("GBK").GetBytes(productString).Length;
                if (itemData0 != null)
                {
                    productData0.Font = itemData0.Font;
                    productData0.IsPrint = itemData0.IsPrint;
                }
                switch (productData0.Font)
                {
                    case Font.CU_SIZE:
                        productLength *= 2;
                        break;
                    case Font.biggest:
                        productLength *= 3;
                        break;
                    default:
                        break;
                }
                // Example: on 80 mm, scale 1.5 gives a 24-column name cell, and 24 + 12 + 12 = 48.
                if (productLength <= (16 * scale))
                {
                    productData0.IsLn = false;
                    productData0.Width = (int)(16 * scale);
                }
                // The count is centred and does not end the line, so the price follows on the same
                // line.
                PrintData _productData1 = new PrintData($"x{item.Count}");
                _productData1.Align = Align.CENTER;
                _productData1.IsLn = false;
                _productData1.Width = (int)(8 * scale);

                // The price cell shows the item's PriceTotal as given.
                PrintData _productData2 = new PrintData(item.PriceTotal);

                // The count and price styles come from template rows 1 and 2. Hiding one of them
                // widens the name to 24 scaled columns and puts the remaining value at the end of
                // the line. Hiding both puts the name on its own line.
                if (itemData2 != null)
                {
                    _productData1.Font = itemData1.Font;
                    _productData2.Font = itemData2.Font;
                    _productData1.IsPrint = itemData1.IsPrint;
                    _productData2.IsPrint = itemData2.IsPrint;
                    if (!itemData1.IsPrint && !itemData2.IsPrint)
                    {
                        productData0.IsLn = true;
                        productData0.Width = 0;
                    }
                    else if (!itemData1.IsPrint || !itemData2.IsPrint)
                    {
                        productData0.Width = (int)(24 * scale);
                        // Each remaining cell ends the line only if it is shown, so whichever of
                        // the two prints closes the row.
                        _productData1.IsLn = itemData1.IsPrint;
                        _productData1.Align = Align.right;
                        _productData2.IsLn = itemData2.IsPrint;
                    }
                }
                // The price is right aligned in 8 scaled columns whichever branch ran.
                _productData2.Align = Align.right;
                _productData2.Width = (int)(8 * scale);

                PrintData remarkData = new PrintData($"【备注：{item.Remark}】");
                remarkData.IsPrint = !string.IsNullOrEmpty(item.Remark);


                // Here template row 3 styles the spec line and row 4 the form lines. This slip has
                // no barcode rows.
                PrintData _productData3 = new PrintData();
                if (itemData3 != null)
                {
                    _productData3.Font = itemData3.Font;
                    _productData3.IsPrint = itemData3.IsPrint;
                }
                if (!string.IsNullOrEmpty(item.PropertiesText) && !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{item.PropertiesText},{item.SkuSpecString}】";
                }
                else if (!string.IsNullOrEmpty(item.PropertiesText) || !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{(!string.IsNullOrEmpty(item.PropertiesText) ? item.PropertiesText : item.SkuSpecString)}】";
                }
                else
                {
                    _productData3.IsPrint = false;
                }


                // The item's form fields are grouped in one list entry under the item.
                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (ExtendFormData formData in item.ExtendForm)
                {
                    PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                    // The template's font and visibility are applied first, then the hide-on-empty
                    // rule from the value.
                    if (itemData4 != null)
                    {
                        PrintData.Font = itemData4.Font;
                        PrintData.IsPrint = itemData4.IsPrint;
                    }
                    PrintData.CheckPrint = formData.Value;
                    listData.ListData.Add(PrintData);
                }


                tempList.Add(productData0);
                // The spacer is added only when both count and price are shown, so a name on its
                // own line is followed by the two values in their columns.
                if (productData0.IsLn && (_productData1.IsPrint && _productData2.IsPrint))
                {
                    PrintData _productData0 = new PrintData();
                    _productData0.Width = (int)(16 * scale);
                    _productData0.IsLn = false;
                    tempList.Add(_productData0);
                }
                tempList.Add(_productData1);
                tempList.Add(_productData2);
                tempList.Add(_productData3);
                tempList.Add(remarkData);
                tempList.Add(listData);

            }

            // The refund section's sample rows are cleared before the cancelled items are added.
            tempList = temp["refundList"].ListData;
            tempList.Clear();
            // line3 is the refund heading rule, shown together with the refund list.
            temp["line3"].IsPrint = removeList.Count > 0;
            temp["refundList"].IsPrint = removeList.Count > 0;
            foreach (OrderDetailData item in removeList)
            {
                PrintData productData0 = new PrintData(item.SpuName);
                string productString = productData0.Text + productData0.Value;
                int productLength = 0;
                productLength = Encoding.GetEncoding("GBK").GetBytes(productString).Length;
                if (itemData0 != null)
                {
                    productData0.Font = itemData0.Font;
                    productData0.IsPrint = itemData0.IsPrint;
                }
                switch (productData0.Font)
                {
                    case Font.CU_SIZE:
                        productLength *= 2;
                        break;
                    case Font.biggest:
                        productLength *= 3;
                        break;
                    default:
                        break;
                }
                if (productLength <= (16 * scale))
                {
                    productData0.IsLn = false;
                    productData0.Width = (int)(16 * scale);
                }
                // Refund rows show the cancelled count, not the ordered count.
                PrintData _productData1 = new PrintData($"x{item.CancelCount}");
                _productData1.Align = Align.CENTER;
                _productData1.IsLn = false;
                _productData1.Width = (int)(8 * scale);

                PrintData _productData2 = new PrintData(item.PriceTotal);

                if (itemData2 != null)
                {
                    _productData1.Font = itemData1.Font;
                    _productData2.Font = itemData2.Font;
                    _productData1.IsPrint = itemData1.IsPrint;
                    _productData2.IsPrint = itemData2.IsPrint;
                    if (!itemData1.IsPrint && !itemData2.IsPrint)
                    {
                        productData0.IsLn = true;
                        productData0.Width = 0;
                    }
                    else if (!itemData1.IsPrint || !itemData2.IsPrint)
                    {
                        productData0.Width = (int)(24 * scale);
                        _productData1.IsLn = itemData1.IsPrint;
                        _productData1.Align = Align.right;
                        _productData2.IsLn = itemData2.IsPrint;
                    }
                }
                _productData2.Align = Align.right;
                _productData2.Width = (int)(8 * scale);

                PrintData remarkData = new PrintData($"【备注：{item.Remark}】");
                remarkData.IsPrint = !string.IsNullOrEmpty(item.Remark);


                PrintData _productData3 = new PrintData();
                if (itemData3 != null)
                {
                    _productData3.Font = itemData3.Font;
                    _productData3.IsPrint = itemData3.IsPrint;
                }
                if (!string.IsNullOrEmpty(item.PropertiesText) && !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{item.PropertiesText},{item.SkuSpecString}】";
                }
                else if (!string.IsNullOrEmpty(item.PropertiesText) || !string.IsNullOrEmpty(item.SkuSpecString))
                {
                    _productData3.Value = $"【{(!string.IsNullOrEmpty(item.PropertiesText) ? item.PropertiesText : item.SkuSpecString)}】";
                }
                else
                {
                    _productData3.IsPrint = false;
                }


                PrintData listData = new PrintData(PrintDataType.LIST, 0);
                foreach (ExtendFormData formData in item.ExtendForm)
                {
                    PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                    if (itemData4 != null)
                    {
                        PrintData.Font = itemData4.Font;
                        PrintData.IsPrint = itemData4.IsPrint;
                    }
                    PrintData.CheckPrint = formData.Value;
                    listData.ListData.Add(PrintData);
                }


                tempList.Add(productData0);
                if (productData0.IsLn && (_productData1.IsPrint && _productData2.IsPrint))
                {
                    PrintData _productData0 = new PrintData();
                    _productData0.Width = (int)(16 * scale);
                    _productData0.IsLn = false;
                    tempList.Add(_productData0);
                }
                tempList.Add(_productData1);
                tempList.Add(_productData2);
                tempList.Add(_productData3);
                tempList.Add(remarkData);
                tempList.Add(listData);

            }

            // Order-level form lines are appended after any rows the template list holds, and each
            // hides itself when empty.
            List<PrintData> tempList2 = temp["extendFormList"].ListData;
            foreach (ExtendFormData formData in data.ExtendForm)
            {
                PrintData PrintData = new PrintData($"{formData.Name}：{formData.Value}");
                PrintData.CheckPrint = formData.Value;
                tempList2.Add(PrintData);
            }

            // On 58 mm the rules use appendLine's default width of 32. Other scale types use 48.
            if (scalType == 0)
            {
                temp["line"].Text = appendLine("");
                temp["line2"].Text = appendLine("商品");
                temp["line3"].Text = appendLine("退款商品");
                temp["line4"].Text = appendLine("");
            }
            else
            {
                temp["line"].Text = appendLine("", 48);
                temp["line2"].Text = appendLine("商品", 48);
                temp["line3"].Text = appendLine("退款商品", 48);
                temp["line4"].Text = appendLine("", 48);
            }

            // The layout is built before the printer check, so a null printer silently prints
            // nothing.
            if (ip == null)
            {
                // A null device returns here after the layout was built.
                return;
            }

            // Instruction type 1 gets a toast and no slip. Other non-zero types go on to print.
            if (ip.InstructType == 1)
            {
                DialogManage.getInstance().showToast("标签机暂不支持打印总单", 2);
                return;
            }

            // Scale type 0 prints at 58 mm columns and any other value at 80 mm, the reverse test
            // of printOrderSplit's scaleType 1 check.
            this.print(temp, printCount,null,ip, scalType == 0 ? EscPos.COLUMNS_58 : EscPos.COLUMNS_80);
        }

        /// <summary>
        /// 订单打印到后厨
        /// </summary>
        /// <param name="data"></param>
        public void PrintCateOrder(OrderData data)
        {
            // The kitchen print setting is cached in CashierPool.
            PrintCateSetting printSetting = CashierPool.printCateSetting;
            if (printSetting == null)
            {
                // Without a cached setting, the setting is requested and this order is not
                // printed. Nothing here prints the order once the setting arrives.
                HttpAction.getCatePrintSetting(null);
                return;
            }
            // Kitchen printing needs a logged-in user, the setting switched on with IsOpen 1, and
            // the setting belonging to that user.
            if (CashierPool.loginResult == null || printSetting.IsOpen != 1 || printSetting.MerchantUserId != CashierPool.loginResult.UserInfo.UserId)
            {
                return;
            }
            // Items are grouped by MakingId, which is matched against the area ids listed on each
            // template.
            Dictionary<long, List<OrderDetailData>> details = new Dictionary<long, List<OrderDetailData>>();
            // areaList holds each area id once.
            List<long> areaList = new List<long>();
            // The label numbering covers only items whose area goes to a single-item template on a
            // non-default instruction type.
            foreach (PrinterCateData printer in printSetting.DeviceList.Where(item => item.InstructType != 0))
            {
                foreach (TemplateData template in printer.TemplateList.Where(item => item.Type == 0))
                {
                    // The id filter skips ids already collected, so an area used by several
                    // templates is counted once.
                    foreach (long id in template.Area.Where(id => areaList.IndexOf(id) == -1))
                    {
                        areaList.Add(id);
                    }
                }
            }


            // The running unit count, used as each numbered item's start index.
            int productIndex = 0;
            // Items with making id 0 have no kitchen area and are never printed here.
            foreach (OrderDetailData item in data.DetailList.Where(item => item.MakingId != 0))
            {
                if (!details.ContainsKey(item.MakingId))
                {
                    details.Add(item.MakingId, new List<OrderDetailData>());
                }
                details[item.MakingId].Add(item);
                // Each counted item starts at the running unit count, so label numbers run across
                // items. Example: counts 2 and 3 give start indexes 0 and 2, with a total of 5.
                if (areaList.Contains(item.MakingId))
                {
                    item.PrintIndex = productIndex;
                    productIndex += item.Count;
                }
            }

            // The total is set only after all items are counted, so every label shows the same
            // total.
            foreach (OrderDetailData item in data.DetailList.Where(item => item.MakingId != 0 && areaList.Contains(item.MakingId)))
            {
                item.PrintAllCount = productIndex;
            }




            // Every printer and every template is visited, so an area listed on two printers
            // prints on both.
            foreach (PrinterCateData printer in printSetting.DeviceList)
            {
                foreach (TemplateData template in printer.TemplateList)
                {
                    // Template types other than 0 and 1 are ignored.
                    switch (template.Type)
                    {
                        //默认单品打印
                        case 0:
                            // An item prints once for each matching area entry in the template, on
                            // that template's scale and copy count.
                            foreach (long area in template.Area)
                            {
                                if (details.ContainsKey(area))
                                {
                                    foreach (OrderDetailData detail in details[area])
                                    {
                                        // Each printer entry builds a new device. Type 0 templates
                                        // print each item separately.
                                        printOrderSplit(data, detail, template.ScaleType, template.PrintCount, getPrinterDevice(printer));
                                    }
                                }
                            }
                            break;
                        // 总单打印
                        case 1:
                            // The combined slip gathers the items of all the template's areas, in
                            // the order the areas are listed.
                            List<OrderDetailData> detailList = new List<OrderDetailData>();
                            foreach (long area in template.Area)
                            {
                                if (details.ContainsKey(area))
                                {
                                    detailList.AddRange(details[area]);
                                }
                            }
                            // Combined slips are skipped when none of the template's areas have
                            // items.
                            if (detailList.Count > 0)
                            {
                                // The device is built anew for each template. A bad entry gives
                                // null, and printOrderAll then returns without printing.
                                printOrderAll(data, detailList, template.ScaleType, template.PrintCount, getPrinterDevice(printer));
                            }
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// 储存小票
        /// </summary>
        /// <param name="detailData"></param>
        public void printSaveResult(SaveOrderDetailData detailData)
        {
            // The storage layout comes from PrintTemplate.PrintSaveResult.
            Dictionary<string, PrintData> temp = PrintTemplate.PrintSaveResult();
            temp["shopName"].Value = CashierPool.loginResult.ShopInfo.ShopName;
            temp["nickName"].Value = detailData.Nickname;
            temp["creatTime"].Value = detailData.CreateTime;
            // Box name and remark come from the first product only, so ProductList must hold at
            // least one item.
            temp["boxName"].Value = detailData.ProductList[0].BoxName;
            temp["operator"].Value = CashierPool.loginResult.UserInfo.Realname;
            temp["remark"].Value = detailData.ProductList[0].Remark;
            temp["remark"].CheckPrint = detailData.ProductList[0].Remark;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            foreach (SaveItemData item in detailData.ProductList)
            {
                // Example: product P with specs S and count 2 in unit U gives P(S) on the left and
                // 2U as the value.
                PrintData tempData = new PrintData($"{item.ProductName}({item.Specs})");
                tempData.Value = $"{item.ProductNum}{item.Unit}";
                tempData.Align = Align.LEFT_SIDE;
                // Each product row spans the 32 columns of a 58 mm line.
                tempData.Width = 32;
                temp["productList"].ListData.Add(tempData);
            }
            // One copy on the default printer with 58 mm columns.
            print(temp);
        }

        /// <summary>
        /// 提取小票
        /// </summary>
        /// <param name="recordData"></param>
        public void printGetRecord(GetRecordData recordData)
        {
            // The retrieval layout comes from PrintTemplate.PrintGetRecord.
            Dictionary<string, PrintData> temp = PrintTemplate.PrintGetRecord();
            temp["shopName"].Value = CashierPool.loginResult.ShopInfo.ShopName;
            temp["warehouse"].Value = recordData.Warehouse;
            temp["boxName"].Value = recordData.BoxName;
            temp["nickName"].Value = recordData.MemberNickName;
            temp["phone"].Value = recordData.Cellphone;
            temp["category"].Value = recordData.ProductCategoryName;
            // Example: product P with specs S prints P(S).
            temp["productName"].Value = $"{recordData.ProductName}({recordData.Specs})";
            // Counts before, taken and after each get the unit appended. Example: 10 with unit U
            // gives 10U.
            temp["preNum"].Value = $"{recordData.PreNum}{recordData.Unit}";
            temp["operateNum"].Value = $"{recordData.OperateNum}{recordData.Unit}";
            temp["saveNum"].Value = $"{recordData.AfterNum}{recordData.Unit}";
            temp["createTime"].Value = recordData.CreateTime;
            temp["username"].Value = recordData.MerchantUserName;
            temp["printTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            // One copy on the default printer with 58 mm columns.
            print(temp);
        }

        /// <summary>
        /// 领水票
        /// </summary>
        /// <param name="pointNum"></param>
        /// <param name="qrcodeUrl"></param>
        public void printPointTicket(int pointNum, string qrcodeUrl)
        {
            // The ticket layout comes from PrintTemplate.PrintPointTicket.
            Dictionary<string, PrintData> temp = PrintTemplate.PrintPointTicket();
            temp["shopName"].Value = CashierPool.loginResult.ShopInfo.ShopName;
            temp["createTime"].Value = DateTimeUtil.getCurrentDate("yyyy-MM-dd HH:mm:ss");
            // The user name tolerates a missing user, but the shop name above is read without null
            // checks.
            temp["username"].Value = CashierPool.loginResult?.UserInfo?.Realname;
            // The point count is printed in its plain ToString form.
            temp["pointNum"].Value = pointNum.ToString();
            // The QR code carries the URL passed in, as given.
            temp["qrCode"].Value = qrcodeUrl;
            print(temp);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="map">小票模板参数</param>
        /// <param name="printCount">打印份数</param>
        /// <param name="printerDevice">使用打印机，为null则使用默认打印机</param>
        /// <param name="lineWidth">整行列数：58mm 纸 32，80mm 纸 48</param>
        private void print(Dictionary<string, PrintData> map, int printCount = 1, CallBack callBack = null, PrinterDevice printerDevice = null, int lineWidth = EscPos.COLUMNS_58)
        {
            // A count of zero or less prints nothing and never raises the callback. Callers pass
            // configured copy counts straight in, so zero copies is a normal case here.
            if (printCount <= 0)
            {
                return;
            }
            // A null device means the default printer from the print settings. Kitchen, label and
            // test tickets pass their own device instead.
            if (printerDevice == null)
            {
                // Callers that pass no device get the current default printer from the print
                // settings at the moment of the call.
                printerDevice = CashierPool.printSetting.Printer;
            }
            // A device of type none or with no port name stops the job with a toast, and no
            // callback is raised.
            if (printerDevice.Type == PrinterType.none || string.IsNullOrEmpty(printerDevice.Name))
            {
                DialogManage.getInstance().showToast("打印失败，请设置打印机！");
                return;
            }
            // A serial printer that forwards to another port is never written to directly. The job
            // goes to the forwarding target, and every check below then runs against that target's
            // settings.
            if (printerDevice.Type == PrinterType.com && printerDevice.UseTranspond)
            {
                if (printerDevice.TranspondPrinter != null)
                {
                    // The forwarded call runs the whole method again, so the target's own type,
                    // forwarding flag and settings are checked in turn.
                    this.print(map, printCount, callBack, printerDevice.TranspondPrinter, lineWidth);
                    return;
                }
                else
                {
                    // A forwarding device with no target stops the job with a toast and no
                    // callback.
                    DialogManage.getInstance().showToast("打印失败，转发端口有误，请重新设置！");
                    return;
                }
            }
            // PrinterUtil.ConfigToPrinter builds the printer object, and a null result stops the
            // job before any task starts.
            BasePrinter printer = PrinterUtil.ConfigToPrinter(printerDevice);
            if (printer == null)
            {
                DialogManage.getInstance().showToast("打印失败，打印机设置有误！key为空。");
                return;
            }
            // The column count is set on the printer object before the task runs, so it applies to
            // every attempt of this copy.
            printer.LineWidth = lineWidth;
            // Printing runs on a worker task so the cashier screen does not wait. The shared lock
            // keeps jobs for all printers, including forwarded serial data, from interleaving. It
            // also makes them queue behind the pause in intervalPrint.
            Task.Factory.StartNew(() =>
            {
                lock (lockObject)
                {
                    // Label printers skip the status query and are always treated as ready. Every
                    // other type is asked for its port state before any data is sent.
                    PrinterStatus status = printerDevice.Type == PrinterType.label ? PrinterStatus.success : printer.getStatus();

                    // The four port errors end the job after a toast and a missed-ticket tip. A
                    // status other than success or offline is reported as an unknown error.
                    // Offline is not reported here; it still goes on to the send attempts below.
                    switch (status)
                    {
                        // Each of the four port errors shows a toast and a missed-ticket tip with
                        // its error code, then skips all send attempts.
                        case PrinterStatus.port_set_error:
                            DialogManage.getInstance().showToast($"打印失败，错误码：{PrinterStatus.port_set_error}。{"ip/串口 设置错误"}");
                            DialogManage.getInstance().showTips("打印漏单提醒", $"打印失败，错误码：{PrinterStatus.port_set_error}。{"ip/串口 设置错误"}", 5);
                            break;
                        case PrinterStatus.port_not_open:
                            DialogManage.getInstance().showToast($"打印失败，错误码：{PrinterStatus.port_not_open}。{"端口已打开"}");
                            DialogManage.getInstance().showTips("打印漏单提醒", $"打印失败，错误码：{PrinterStatus.port_not_open}。{"端口已打开"}", 5);
                            break;
                        case PrinterStatus.port_para_error:
                            DialogManage.getInstance().showToast($"打印失败，错误码：{PrinterStatus.port_para_error}。{"端口参数错误"}");
                            DialogManage.getInstance().showTips("打印漏单提醒", $"打印失败，错误码：{PrinterStatus.port_para_error}。{"端口参数错误"}", 5);
                            break;
                        case PrinterStatus.port_access_denied:
                            DialogManage.getInstance().showToast($"打印失败，错误码：{PrinterStatus.port_access_denied}。{"端口拒绝访问"}");
                            DialogManage.getInstance().showTips("打印漏单提醒", $"打印失败，错误码：{PrinterStatus.port_access_denied}。{"端口拒绝访问"}", 5);
                            break;
                        default:
                            // Success and offline fall through silently here, and any other status
                            // is reported as an unknown error.
                            if ((status != PrinterStatus.success) && (status != PrinterStatus.printer_offline))
                            {
                                DialogManage.getInstance().showToast($"打印失败，错误码：{status}。{"未知错误"}");
                                DialogManage.getInstance().showTips("打印漏单提醒", $"打印失败，错误码：{status}。{"未知错误"}", 5);
                            }
                            break;
                    }
                    // The data is sent to an offline printer as well. The offline state only
                    // changes the wording of the final error if all attempts fail.
                    if (status == PrinterStatus.success || status == PrinterStatus.printer_offline)
                    {
                        // Up to five send attempts are made. On success i is set to 10, which ends
                        // the loop and also keeps the i == 5 failure branch from running.
                        int i = 0;
                        // The pause runs once before the first attempt, not between retries.
                        intervalPrint(printer.PrinterName);
                        while (i < 5)
                        {
                            // The template values are copied into a new list on every attempt.
                            // Their order follows the dictionary's enumeration order, so the
                            // layout depends on the order the template was built in.
                            if (printer.printData(map.Values.ToArray().ToList(), CashierPool.printSetting?.LabelPrinterParams))
                            {
                                // Records when this printer last finished a job. intervalPrint
                                // uses this time to space out the next job on the same printer.
                                devicesPrintTime[printer.PrinterName] = DateTimeUtil.getTimestamp();
                                // Setting i to 10 leaves the loop at once and keeps the failure
                                // branch below from running.
                                i = 10;
                                // printCount counts down by one per successful copy. Example: 3
                                // copies run as jobs of 3, 2 and 1, and only the job at 1 raises
                                // the callback.
                                if (printCount > 1)
                                {
                                    // This copy is sent from inside the lock. The next copy starts
                                    // a new task, which waits for this lock to be released.
                                    this.print(map, printCount - 1, callBack, printerDevice, lineWidth);
                                }
                                else
                                {
                                    // Only the last copy reports success, so the callback fires
                                    // once for the whole job.
                                    callBack?.Invoke(true);
                                }
                            }
                            else
                            {
                                // Each failed attempt is logged with its attempt number before the
                                // next try.
                                i++;
                                Program.WriteLog(null, $"打印重试次数：{i}。", false);
                            }
                        }
                        // Only reached when all five attempts failed. i is exactly 5 in that case.
                        if (i == 5)
                        {
                            // The callback gets false before the error toast, so the caller learns
                            // of the failure even if the dialogs are slow.
                            callBack?.Invoke(false);
                            // An offline status gives the offline message with its code. Any other
                            // failure gives the general check-connection message.
                            string errorMsg = status == PrinterStatus.printer_offline ? $"打印失败，错误码：{PrinterStatus.printer_offline}。{"打印机脱机/没找到端口"}" : "打印失败，请检查打印机是否正确连接，并注意小票的漏单情况。";
                            DialogManage.getInstance().showToast(errorMsg);
                            DialogManage.getInstance().showTips("打印漏单提醒", errorMsg, 5);
                            Program.WriteLog(null, $"打印失败，错误码：{status}。可能会出现漏单", false);
                        }
                    }
                    else
                    {
                        // The port errors were already shown above, so this branch only writes the
                        // log.
                        Program.WriteLog(null, $"打印失败，错误码：{status}。可能会出现漏单", false);
                    }
                }
            }).ContinueWith(t =>
            {
                // An exception inside the task is only logged, and the callback is not raised in
                // that case.
                Program.WriteLog(t.Exception, "TaskException：打印", false);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// Closes any existing forwarding port, then opens a new one if the default printer is a
        /// serial printer with forwarding switched on. Data received on that port is sent on to the
        /// forwarding target, which may be a serial or a parallel printer.
        /// </summary>
        public void initTraspondPrinter()
        {
            // Forwarding is set up only for the default printer in the print settings.
            PrinterDevice printerDevice = CashierPool.printSetting.Printer;
            if (printerDevice == null)
            {
                // With no default printer, any earlier forwarding port is left as it is.
                return;
            }
            // Closes the previous forwarding port before opening a new one, so calling this again
            // after a settings change does not leave the old port holding the device. Errors on
            // close are ignored.
            if (serialPort != null)
            {
                // A failed close is swallowed, so a new port is opened even when closing the old
                // one failed.
                try
                {
                    serialPort.Close();
                }
                catch (Exception e)
                {

                }
            }
            // Forwarding starts only for a serial default printer with forwarding on and a target
            // set.
            if (printerDevice.Type == PrinterType.com && printerDevice.UseTranspond && printerDevice.TranspondPrinter != null)
            {
                // This listens on the serial port named in the default printer's settings; it does
                // not print to it.
                var printer = new ComPrinter(printerDevice.Name, printerDevice.Param);
                // Only com and LPT targets are built into printer objects.
                BasePrinter Transpond = null;
                if (printerDevice.TranspondPrinter.Type == PrinterType.com)
                {
                    Transpond = new ComPrinter(printerDevice.TranspondPrinter.Name, printerDevice.TranspondPrinter.Param);
                }
                else if (printerDevice.TranspondPrinter.Type == PrinterType.LPT)
                {
                    Transpond = new LPTPrinter(printerDevice.TranspondPrinter.Name);
                }
                // The handler runs once for each block of data received. Each block becomes its
                // own task and takes the same lock as normal printing, so forwarded data never
                // interleaves with a receipt being printed.
                serialPort = printer.StartTraspond((data) =>
                {
                    Task.Factory.StartNew(() =>
                   {
                       lock (lockObject)
                       {
                           // Forwarded blocks are spaced like normal jobs, keyed by the target's
                           // printer name.
                           intervalPrint(Transpond.PrinterName);
                           if (Transpond is ComPrinter)
                           {
                               // A serial target is wrapped before sending. A parallel target
                               // sends the raw bytes directly.
                               BasePrinter basePrinter = new ComApiPrinter((ComPrinter)Transpond);
                               // The serial target is wrapped in a ComApiPrinter for this block,
                               // and the raw bytes are sent through it.
                               if (!basePrinter.SendCommand(data))
                               {
                                   // A failed forward only shows a toast, and the block is not
                                   // retried.
                                   DialogManage.getInstance().showToast("打印转发失败");
                               }
                           }
                           else if (Transpond is LPTPrinter)
                           {
                               // A parallel target sends the received bytes as they are.
                               if (!((LPTPrinter)Transpond).SendCommand(data))
                               {
                                   DialogManage.getInstance().showToast("打印转发失败");
                               }
                           }
                       }
                   }).ContinueWith(t =>
                   {
                       Program.WriteLog(t.Exception, "TaskException：打印转发", false);
                   }, TaskContinuationOptions.OnlyOnFaulted);


                });
                // Only reports that the port did not open. The cashier system keeps running
                // without forwarding.
                if (!serialPort.IsOpen)
                {
                    // A failure to open is only reported, and the old port, if any, has already
                    // been closed above.
                    DialogManage.getInstance().showToast("开启串口转发打印失败！");
                }
            }
        }

        /// <summary>
        /// Centres text in a dashed rule that is width columns wide. Width is counted in GBK bytes,
        /// so a Chinese character takes two columns. Example: "商品" is 4 bytes, so width 32 leaves
        /// 28 dashes, 14 on each side. An odd remainder puts the extra dash on the right. Text
        /// longer than the width gets no dashes.
        /// </summary>
        public static string appendLine(string s, int width = 32)
        {
            StringBuilder line = new StringBuilder();
            int size = 0;

            // Counting GBK bytes makes each Chinese character two columns wide, matching the
            // printer's column count.
            size = Encoding.GetEncoding("GBK").GetBytes(s).Length;

            int lineCount = width - size;
            // Integer division puts the smaller half on the left. Example: 29 dashes give 14 left
            // and 15 right.
            int leftLine = lineCount / 2; //左边横线数
            int rightLine = lineCount - leftLine;//右边横线数

            for (int i = 0; i < leftLine; i++)
            {
                line.Append("-");
            }
            line.Append(s);
            for (int i = 0; i < rightLine; i++)
            {
                line.Append("-");
            }
            return line.ToString();
        }

        /// <summary>
        /// Builds a printer device from a kitchen printer entry. Only the port name, type, baud
        /// rate, forwarding flag and instruction type are carried over. It returns null and shows a
        /// toast when the tag is empty or the type is none.
        /// </summary>
        public static PrinterDevice getPrinterDevice(PrinterCateData printer)
        {
            // A null entry or an empty printer tag gives a toast and no device.
            if(printer == null || string.IsNullOrEmpty(printer.PrinterTag))
            {
                DialogManage.getInstance().showToast("打印机参数有误");
                return null;
            }
            PrinterDevice printerDevice = new PrinterDevice();
            // The printer tag becomes the port name that print later checks for emptiness.
            printerDevice.Name = printer.PrinterTag;
            // The numeric type is cast straight to PrinterType, so its numbers must match the
            // enum's values.
            printerDevice.Type = (PrinterType)printer.Type;
            // Kitchen printing needs an external port. The built-in printer type is refused.
            if (printerDevice.Type == PrinterType.none)
            {
                DialogManage.getInstance().showToast("不支持内置打印机");
                return null;
            }
            PortPrinterParams param = new PortPrinterParams();
            // Only the baud rate is set on the port parameters. The other fields keep the defaults
            // of a new PortPrinterParams.
            param.Rate = printer.ComRate;
            printerDevice.Param = param;
            // Forwarding is on only when the entry's flag is exactly 1.
            printerDevice.UseTranspond = printer.UseTranspond == 1;
            // The instruction type is copied as given. printOrderSplit and printOrderAll branch on
            // it.
            printerDevice.InstructType = printer.InstructType;
            return printerDevice;
        }
        /// <summary>
        /// Shared by every print task and by forwarded serial data, and held for the whole status
        /// check, pause and send attempts of a copy.
        /// </summary>
        private Object lockObject = new Object();
        /// <summary>
        /// Millisecond timestamps of each printer's last successful job, keyed by printer name. It
        /// is read and written only while lockObject is held.
        /// </summary>
        Dictionary<string, long> devicesPrintTime = new Dictionary<string, long>();
        /// <summary>
        /// Holds a job until at least PrintInterval seconds have passed since the same printer's
        /// last job. Timestamps are compared in milliseconds, which is why the setting is
        /// multiplied by 1000. Example: with a 3 s interval and the last job 1200 ms ago, the
        /// thread sleeps 1800 ms. Called only under the print lock, so it blocks every other
        /// printer too.
        /// </summary>
        private void intervalPrint(string printerName)
        {
            // An interval of zero or less turns off all waiting, including the first-job delay.
            int intervalTime = (int)CashierPool.printSetting.PrintInterval;
            // The cast to int drops any fractional seconds, so an interval of 2.5 would count as
            // 2.
            if (intervalTime > 0)
            {
                // Both stored and current times are millisecond timestamps from
                // DateTimeUtil.getTimestamp.
                long currenTime = DateTimeUtil.getTimestamp();
                // A printer seen for the first time is recorded with the current time. It waits a
                // full interval only when the first-job delay is switched on.
                if (!devicesPrintTime.ContainsKey(printerName))
                {
                    // The printer is recorded at this moment, so if its first job then fails, the
                    // next job is still spaced from this time.
                    devicesPrintTime.Add(printerName, currenTime);
                    if (CashierPool.printSetting.IsFirstDelayPrint)
                    {
                        Thread.Sleep(intervalTime * 1000);
                    }
                }

                else
                {
                    // Example: last job at 1000 ms and now at 2200 ms give a difference of 1200
                    // ms.
                    long difTime = currenTime - devicesPrintTime[printerName]; ;
                    // Waits only for the rest of the interval. A difference of zero or less, as
                    // when the clock moves backwards, skips this wait and falls to the first-job
                    // delay rule below.
                    if (difTime < (intervalTime * 1000) && difTime > 0)
                    {
                        long realCurrenTime = (intervalTime * 1000) - difTime;
                        try
                        {
                            // The remaining time is below the interval in milliseconds, so the
                            // cast to int keeps its value.
                            Thread.Sleep((int)realCurrenTime);
                        }
                        catch (Exception e)
                        {
                            //异常
                        }
                    }
                    else if (CashierPool.printSetting.IsFirstDelayPrint)
                    {
                        // This branch also runs when the interval has fully passed. With the
                        // first-job delay on, every job after an idle gap therefore waits a full
                        // interval.
                        Thread.Sleep(intervalTime * 1000);
                    }

                }
            }
        }
    }
}
