/*
 * Gathers the parts of a refund response: a long refund id, a RefundData, a UserInfo, a MemberData
 * and three lists of MeasuredCardUseStatus. Every member is a reference or number set from outside
 * with no checks, so any object or list may be null.
 */
using System.Collections.Generic;
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class RefundResult
    {
        private long tradeRefundId;
        private RefundData refundInfo;
        private UserInfo userInfo;
        /// <summary>
        /// Typed as MemberData although the property is named MemberInfo, whereas PayCardResult
        /// uses the MemberInfo type for its member field.
        /// </summary>
        private MemberData memberInfo;
        /// <summary>
        /// All three lists share the element type MeasuredCardUseStatus, so only the property used
        /// tells their entries apart.
        /// </summary>
        private List<MeasuredCardUseStatus> useCardList;
        private List<MeasuredCardUseStatus> giftCardList;
        private List<MeasuredCardUseStatus> useTimesCardList;
        public long TradeRefundId
        {
            get { return this.tradeRefundId; }
            set { this.tradeRefundId = value; }
        }
        public RefundData RefundInfo
        {
            get { return this.refundInfo; }
            set { this.refundInfo = value; }
        }
        public UserInfo UserInfo
        {
            get { return this.userInfo; }
            set { this.userInfo = value; }
        }
        public MemberData MemberInfo
        {
            get { return this.memberInfo; }
            set { this.memberInfo = value; }
        }
        public List<MeasuredCardUseStatus> UseCardList
        {
            get { return this.useCardList; }
            set { this.useCardList = value; }
        }
        public List<MeasuredCardUseStatus> GiftCardList
        {
            get { return this.giftCardList; }
            set { this.giftCardList = value; }
        }
        public List<MeasuredCardUseStatus> UseTimesCardList
        {
            get { return this.useTimesCardList; }
            set { this.useTimesCardList = value; }
        }
    }
}
