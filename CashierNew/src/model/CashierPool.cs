/*
 * Program-wide state kept in static fields of one class with no methods: login, user and
 * permission results, the trade, member, refund and settle records in use, the settings objects,
 * module and payment flags, and lookup maps. Any code can read or replace these fields directly. A
 * value set in one place is what every later reader sees until something overwrites it.
 */
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.model.result;
using System.Collections.Generic;
using System.Timers;
using System.Drawing;

namespace CashierNew.application.model {
    class CashierPool {
        public static LoginResult loginResult = null;
        public static List<string> permissionList;
        public static UserResult userResult = null;
        public static UserResult userQrCodeResult = null;
        public static PermissionResult permissionResult = null;
        public static TradeSearchFilter tradeSearchFilter = null;
        public static InvoiceSettingData invoiceSettingData = null;
        public static InvoicePrintData invoicePrintData = null;
        public static List<MemberLevelData> memberLevelList = null;
        /// <summary>
        /// This list, orderHistoryID, timers, wxCouponSkuMap, selectWxCouponSkuDatas and
        /// gasLimitPayTypeMaps are created at class load, so they start empty rather than null.
        /// </summary>
        public static List<CardCouponData> cardList = new List<CardCouponData>();
        public static TradeData CUR_TRADE;
        /// <summary>
        /// CUR_MEMBER and curMember further down are two distinct fields; assigning one leaves the
        /// other unchanged.
        /// </summary>
        public static MemberData CUR_MEMBER;
        public static string deviceCode = null;
        public static CashDeskResult cashDeskResult = null;
        public static string remark = null;
        public static TimesCardData timesCardData;
        public static MemberData curRechargeMember = null;
        public static TradeData curRefundTrade = null;
        public static SettleRecordData curSettleRecordData = null;
        public static RecognitionData curRecognitionData = null;
        public static CaptureData curCaptureData = null;

        public static string lastUuid;
        /// <summary>
        /// Unlike orderHistoryID below, this map has no initializer and stays null until assigned,
        /// so it must be assigned before anything is added.
        /// </summary>
        public static Dictionary<long, long> broadcastHistoryID;
        public static Dictionary<long, long> orderHistoryID = new Dictionary<long, long>();
        /// <summary>
        /// Timer here is System.Timers.Timer, whose Elapsed events run on a thread-pool thread
        /// rather than the UI thread.
        /// </summary>
        public static Dictionary<string, Timer> timers = new Dictionary<string, Timer>();
        public static MemberData curMember = null;

        /// <summary>
        /// Starts as an empty string, not null, so string operations on it work before any search
        /// has set it.
        /// </summary>
        public static string MEMBER_SEARCH_VALUE = "";

        public static SettingPrint printSetting;
        public static SettingCheckout checkoutSetting;
        public static SettingScan scanSetting;
        public static SettingIdentify identifySetting;
        public static SettingAutoCheckout autoCheckoutSetting;
        public static SettingSystem systemSetting;
        public static SettingOrder orderSetting;
        public static PrintCateSetting printCateSetting;

        public static TemplateSettingDialog templateSettingDialog;

        public static bool isAuthorizationTrade = false;
        public static bool isBackTrade = false;
        public static bool isBackSettleRecord = false;

        public static Dictionary<string, WxCouponSkuData> wxCouponSkuMap = new Dictionary<string, WxCouponSkuData>();
        public static List<WxCouponSkuData> selectWxCouponSkuDatas = new List<WxCouponSkuData>();

        public static string amount;
        public static string undiscountAmount;
        public static string publicNetworkIP;
        public static string result;
        public static Bitmap bitmap;
        public static bool isMobileLoginAuth;
        public static bool isRefundOrder = false;

        /// <summary>
        /// Starts true, as do TestUi and isCanSwipCard; every other bool field here starts false.
        /// </summary>
        public static bool isSetTop = true;
        public static bool TestUi = true;

        public static bool isModuleOpen = false;
        public static bool isOpenEatIn = false;
        public static bool isOpenTakeOut = false;
        public static bool isOpenSelfTake = false;
        public static bool isOpenReserveOrder = false;
        public static bool isCanSwipCard = true;

        public static Dictionary<long, List<GasLimitPayType>> gasLimitPayTypeMaps = new Dictionary<long, List<GasLimitPayType>>();

        //聚合支付手机号
        public static int isOpenHbPayMobileCheck;
        /// <summary>
        /// This is a bool, while isOpenHbPayMobileCheck above it is an int that starts at 0.
        /// </summary>
        public static bool hasHbpay = false;

        /// <summary>
        /// Starts at -1 rather than the int default of 0.
        /// </summary>
        public static int isHideAd = -1;
        public static bool isOem = false;
    }
}
