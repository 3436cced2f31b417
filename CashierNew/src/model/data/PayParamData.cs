/*
 * Bundles options passed to a payment call: a pre-authorisation flag, a cash-pay flag, an
 * instalment count and a code string. All are pass-through properties with default values of
 * false, false, 0 and null.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 调用支付传入参数结构
    /// </summary>
    public class PayParamData
    {
        private bool isPreAuth;
        /// <summary>
        /// The two flags are independent and default to false. Nothing prevents both being true at
        /// once.
        /// </summary>
        private bool isCashPay;
        /// <summary>
        /// The instalment count reads 0 by default. Any int is stored, with no check against the
        /// counts on offer.
        /// </summary>
        private int hbFqNum;
        /// <summary>
        /// A code string, null until assigned.
        /// </summary>
        private String code;
        /// <summary>
        /// 是否是预授权订单
        /// </summary>
        public bool IsPreAuth
        {
            get
            {
                return isPreAuth;
            }

            set
            {
                isPreAuth = value;
            }
        }

        public bool IsCashPay
        {
            get
            {
                return isCashPay;
            }

            set
            {
                isCashPay = value;
            }
        }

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

        public string Code
        {
            get
            {
                return code;
            }

            set
            {
                code = value;
            }
        }
    }
}
