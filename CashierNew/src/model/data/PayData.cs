/*
 * Collects the inputs of one payment request: member, operator and trade ids, the scanned auth
 * code, the pay type, amounts as strings, coupons, a product detail, and several integer and
 * boolean switches. Only one property does more than store a value: setting AuthCode also sets
 * IsFromFacePay to 1 when the code matches a fixed 18-digit pattern. Several fields start with
 * non-zero defaults, and FromType is read from the application settings when the object is built,
 * so a new instance already describes a default request before any property is set.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class PayData
    {
        private long rechargeId;
        private long memberId;
        private long operateUserId;
        private long oldTradeId;
        private long codeId;
        private long gunId;
        private long gunCategoryId;
        private long walletCardRelationId;

        private string authCode;
        private string payType;
        private string remark;
        private string message;
        /// <summary>
        /// Amounts are strings and pass through exactly as given; any numeric check or rounding
        /// happens outside this class.
        /// </summary>
        private string payAmount;
        private string unDiscountAmount;
        private string amount;
        private string uuid;
        private string giftAmount;
        private string productAmount;
        private string incomeAmount;
        private string spbillCreateIp;
        private string productName;
        private string payAccount;

        private int checkMember;
        private int posType;
        private int point;
        private List<CardCouponData> cardList;
        private bool isAuthorization;
        /// <summary>
        /// Starts at 0; within this class it becomes 1 only through the AuthCode setter or by
        /// direct assignment.
        /// </summary>
        private int isFromFacePay = 0;
        private CardCouponData cardCouponData;
        private SkuData detail;
        private Boolean isChangeAmount = false;
        /// <summary>
        /// hbFqNum starts at 0 and, like the other int switches, is not range-checked.
        /// </summary>
        private int hbFqNum=0;

        public long RechargeId
        {
            get { return rechargeId; }
            set { rechargeId = value; }
        }


        public long WalletCardRelationId
        {
            get { return walletCardRelationId; }
            set { walletCardRelationId = value; }
        }

        public long MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }

        public long OperateUserId
        {
            get { return operateUserId; }
            set { operateUserId = value; }
        }

        public long OldTradeId
        {
            get { return oldTradeId; }
            set { oldTradeId = value; }
        }

        public string AuthCode
        {
            get { return authCode; }
            set
            {
                // The field is stored first because the pattern test reads the field, not the
                // incoming value.
                authCode = value;
                // The pattern requires the whole string to be 14 followed by exactly 16 digits.
                // For example, an 18-digit code starting with 14 sets IsFromFacePay to 1, while a
                // 17-digit code or one starting with 13 leaves it unchanged. A code that does not
                // match never resets the flag to 0, so a value set by an earlier matching code
                // stays.
                if (CommonLib.RegularUtil.IsMatchRegular(authCode, "^(14)\\d{16}$"))
                {
                    IsFromFacePay = 1;
                }
            }
        }

        public string PayType
        {
            get { return payType; }
            set { payType = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public string PayAmount
        {
            get { return payAmount; }
            set { payAmount = value; }
        }

        public string UnDiscountAmount
        {
            get { return unDiscountAmount; }
            set { unDiscountAmount = value; }
        }

        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }


        public int CheckMember
        {
            get { return checkMember; }
            set { checkMember = value; }
        }

        public int PosType
        {
            get { return posType; }
            set { posType = value; }
        }

        public int Point
        {
            get { return point; }
            set { point = value; }
        }

        /// <summary>
        /// CardList and CardCouponData are separate: one is a list of coupons and the other a
        /// single coupon, and both are null until set.
        /// </summary>
        public List<CardCouponData> CardList
        {
            get { return cardList; }
            set { cardList = value; }
        }

        public bool IsAuthorization
        {
            get { return isAuthorization; }
            set { isAuthorization = value; }
        }

        public string Uuid
        {
            get { return uuid; }
            set { uuid = value; }
        }


        /// <summary>
        /// Backed by payFor, which is declared further down with a default of 1. All field
        /// initializers run when the object is created, so where a field sits in the class does not
        /// change its starting value.
        /// </summary>
        public int PayFor
        {
            get { return payFor; }
            set { payFor = value; }
        }

        public long CodeId
        {
            get { return codeId; }
            set { codeId = value; }
        }

        public CardCouponData CardCouponData
        {
            get { return cardCouponData; }
            set { cardCouponData = value; }
        }

        public int IsFromFacePay
        {
            get { return isFromFacePay; }
            set { isFromFacePay = value; }
        }

        /// <summary>
        /// Defaults to true through usePoint below, so it reads true unless a caller sets it to
        /// false.
        /// </summary>
        public bool UsePoint
        {
            get { return usePoint; }
            set { usePoint = value; }
        }

        public string GiftAmount
        {
            get { return giftAmount; }
            set { giftAmount = value; }
        }

        public SkuData Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public long GunId
        {
            get { return gunId; }
            set { gunId = value; }
        }

        /// <summary>
        /// Defaults to "pay" through the module field.
        /// </summary>
        public string Module
        {
            get { return module; }
            set { module = value; }
        }

        public string ProductAmount
        {
            get { return productAmount; }
            set { productAmount = value; }
        }

        /// <summary>
        /// Defaults to true through isNeedCash.
        /// </summary>
        public bool IsNeedCash
        {
            get
            {
                return isNeedCash;
            }

            set
            {
                isNeedCash = value;
            }
        }

        public string IncomeAmount
        {
            get
            {
                return incomeAmount;
            }

            set
            {
                incomeAmount = value;
            }
        }

        public string SpbillCreateIp
        {
            get
            {
                return spbillCreateIp;
            }

            set
            {
                spbillCreateIp = value;
            }
        }

        public long GunCategoryId
        {
            get
            {
                return gunCategoryId;
            }

            set
            {
                gunCategoryId = value;
            }
        }

        public string ProductName
        {
            get
            {
                return productName;
            }

            set
            {
                productName = value;
            }
        }

        public bool IsChangeAmount
        {
            get
            {
                return isChangeAmount;
            }

            set
            {
                isChangeAmount = value;
            }
        }

        public string PayAccount
        {
            get
            {
                return payAccount;
            }

            set
            {
                payAccount = value;
            }
        }

           /// <summary>
           /// Read from the MxConfig application settings each time a PayData is created, so
           /// changing that setting later affects only objects built afterwards; FromType can still
           /// be overridden on each object.
           /// </summary>
           private string fromType = Properties.MxConfig.Default.APP_TYPE;

        public string FromType
        {
            get
            {
                return fromType;
            }

            set
            {
                fromType = value;
            }
        }

        /// <summary>
        /// These are the starting values behind Module, UsePoint, PayFor and IsNeedCash above.
        /// </summary>
        private string module = "pay";
        private bool usePoint = true;
        private int payFor = 1;
        private bool isNeedCash = true;

        public int HbFqNum
        {
            get
            {
                return hbFqNum;
            }

            set
            {
                hbFqNum = value;
            }
        }

        /// <summary>
        /// isAuthCodeMemberPay starts at -1 rather than the int default of 0, so a value that was
        /// never assigned can be told apart from an assigned 0; notMember starts at 1.
        /// </summary>
        private int isAuthCodeMemberPay = -1;
        private int notMember = 1;

        public int IsAuthCodeMemberPay
        {
            get
            {
                return isAuthCodeMemberPay;
            }

            set
            {
                isAuthCodeMemberPay = value;
            }
        }

        public int NotMember
        {
            get
            {
                return notMember;
            }

            set
            {
                notMember = value;
            }
        }
    }
}
