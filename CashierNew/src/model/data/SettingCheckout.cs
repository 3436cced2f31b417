/*
 * Holds checkout preferences: whether and how payments check out on their own, what is spoken
 * after a payment or gas payment, how long result windows stay open, where the cursor starts, the
 * DecimalUtil rule, how products with several SKUs are added, and display, printing and voice
 * switches. Only fields and defaults live here; the type does no loading or saving itself. Fields
 * without an initializer start false or zero.
 */
using CommonLib;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// Checkout settings, kept locally (CashierConfig key checkout_setting).
    /// </summary>
    class SettingCheckout
    {
        /// <summary>
        /// What is spoken after a payment. NONE (0) speaks nothing.
        /// </summary>
        public enum VoidType
        {
            /// <summary>
            /// Values follow declaration order, so NONE is 0 and ORDER_AMOUNT is 5; inserting a
            /// member would shift the numbers of every member after it and change what any value
            /// kept as a number means.
            /// </summary>
            NONE,//不播报
            TIPS,//支付成功
            TIPS_AMOUNT,//收款xx元
            ACCOUNT_AMOUNT,//实收金额
            ACCOUNT_AMOUNT_COUPON,//订单金额及优惠金额
            ORDER_AMOUNT//订单金额
        }

        /// <summary>
        /// What is spoken after a gas payment. NONE (0) speaks nothing.
        /// </summary>
        public enum GasVoiceType
        {
            /// <summary>
            /// Numbered from 0 in the same way, up to 4 for GUN_PAY_TYPE_COUPON; names shared with
            /// VoidType do not share numbers, since ACCOUNT_AMOUNT is 3 there and 1 here.
            /// </summary>
            NONE,//不播报
            ACCOUNT_AMOUNT,//实收金额
            ACCOUNT_AMOUNT_COUPON,//实收金额及优惠金额
            GUN_PAY_TYPE,//油枪号及支付方式
            GUN_PAY_TYPE_COUPON//油枪号、支付方式及优惠金额
        }

        /// <summary>
        /// How a scanned product with several SKUs is added.
        /// </summary>
        public enum SkuType
        {
            /// <summary>
            /// SKU_SCAN is 0, so a zeroed value also means SKU_SCAN.
            /// </summary>
            SKU_SCAN,//扫码直接添加
            SKU_SELECT//选择规格
        }

        /// <summary>
        /// Off by default, and AutoCheckoutModel starts at 0, the first of the two modes in its
        /// comment.
        /// </summary>
        private bool isAutoCheckout;

        public bool IsAutoCheckout
        {
            get { return isAutoCheckout; }
            set { isAutoCheckout = value; }
        }

        private int autoCheckoutModel;

        /// <summary>
        /// 0 普通模式, 1 押金模式.
        /// </summary>
        public int AutoCheckoutModel
        {
            get { return autoCheckoutModel; }
            set { autoCheckoutModel = value; }
        }

        /// <summary>
        /// Defaults to TIPS_AMOUNT rather than NONE, so a new instance speaks after a payment while
        /// the gas voice below stays silent.
        /// </summary>
        private VoidType voiceCheckout = VoidType.TIPS_AMOUNT;

        public VoidType VoiceCheckout
        {
            get { return voiceCheckout; }
            set { voiceCheckout = value; }
        }

        private GasVoiceType gasVoice = GasVoiceType.NONE;

        public GasVoiceType GasVoice
        {
            get { return gasVoice; }
            set { gasVoice = value; }
        }

        private int checkoutWindowTime = 3;

        /// <summary>
        /// Seconds until the payment result window closes by itself; 0 or less closes it at once.
        /// </summary>
        public int CheckoutWindowTime
        {
            get { return checkoutWindowTime; }
            set { checkoutWindowTime = value; }
        }

        /// <summary>
        /// Another 3-second default alongside CheckoutWindowTime; no range is enforced here, so
        /// zero or negative values pass through to whatever reads them.
        /// </summary>
        private int checkoutSuspendTime = 3;

        public int CheckoutSuspendTime
        {
            get { return checkoutSuspendTime; }
            set { checkoutSuspendTime = value; }
        }

        /// <summary>
        /// Also 3 by default, and equally unchecked.
        /// </summary>
        private int selfConsumWindowTime = 3;

        public int SelfConsumWindowTime
        {
            get { return selfConsumWindowTime; }
            set { selfConsumWindowTime = value; }
        }

        /// <summary>
        /// Zero by default, which is the amount field; values outside 0 to 2 are not rejected here.
        /// </summary>
        private int cursorPosition;

        /// <summary>
        /// Where the cursor starts: 0 amount, 1 non-discountable amount, 2 pay code.
        /// </summary>
        public int CursorPosition
        {
            get { return cursorPosition; }
            set { cursorPosition = value; }
        }

        /// <summary>
        /// Explicitly starts at DecimalUtil's RULE_NONE.
        /// </summary>
        private DecimalUtil.DecimalRule molingSettingType = DecimalUtil.DecimalRule.RULE_NONE;

        public DecimalUtil.DecimalRule MolingSettingType
        {
            get { return molingSettingType; }
            set { molingSettingType = value; }
        }

        private bool isOpenSkuProduct;

        public bool IsOpenSkuProduct
        {
            get { return isOpenSkuProduct; }
            set { isOpenSkuProduct = value; }
        }

        private SkuType skuProductType = SkuType.SKU_SCAN;

        public SkuType SkuProductType
        {
            get { return skuProductType; }
            set { skuProductType = value; }
        }

        /// <summary>
        /// One of four switches that start true, along with IsUseCouponCard, VerifyCardVoice and
        /// VerifyPointVoice; every other bool here starts false.
        /// </summary>
        private bool isClearAmount = true;

        public bool IsClearAmount
        {
            get { return isClearAmount; }
            set { isClearAmount = value; }
        }

        private bool isSmallWindow;

        public bool IsSmallWindow
        {
            get { return isSmallWindow; }
            set { isSmallWindow = value; }
        }

        private bool isHideModel;

        public bool IsHideModel
        {
            get { return isHideModel; }
            set { isHideModel = value; }
        }

        private bool isUseCouponCard = true;

        public bool IsUseCouponCard
        {
            get { return isUseCouponCard; }
            set { isUseCouponCard = value; }
        }

        private bool isPrintTradeCoupon;

        public bool IsPrintTradeCoupon
        {
            get { return isPrintTradeCoupon; }
            set { isPrintTradeCoupon = value; }
        }

        private bool isChooseOperator;

        public bool IsChooseOperator
        {
            get { return isChooseOperator; }
            set { isChooseOperator = value; }
        }

        private bool isAmountKeyBoardSound;

        public bool IsAmountKeyBoardSound
        {
            get { return isAmountKeyBoardSound; }
            set { isAmountKeyBoardSound = value; }
        }

        /// <summary>
        /// Independent of IsPayBroadcatsStaffNumber below; both start false.
        /// </summary>
        private bool isBroadcatsStaffNumber;

        public bool IsBroadcatsStaffNumber
        {
            get { return isBroadcatsStaffNumber; }
            set { isBroadcatsStaffNumber = value; }
        }

        private bool isPayBroadcatsStaffNumber;

        public bool IsPayBroadcatsStaffNumber
        {
            get { return isPayBroadcatsStaffNumber; }
            set { isPayBroadcatsStaffNumber = value; }
        }

        private bool isSlowSpeech;

        public bool IsSlowSpeech
        {
            get { return isSlowSpeech; }
            set { isSlowSpeech = value; }
        }

        /// <summary>
        /// Starts true, unlike IsAmountKeyBoardSound and IsSlowSpeech above.
        /// </summary>
        private bool verifyCardVoice = true;

        public bool VerifyCardVoice
        {
            get { return verifyCardVoice; }
            set { verifyCardVoice = value; }
        }

        private bool verifyPointVoice = true;

        public bool VerifyPointVoice
        {
            get { return verifyPointVoice; }
            set { verifyPointVoice = value; }
        }
    }
}
