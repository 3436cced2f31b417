/*
 * Bundles a DiscountParams, a CardData, a MemberInfo and a pay type string into one public result,
 * each held by reference and null until set.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class PayCardResult
    {
        private DiscountParams discountParams;
        private CardData cardData;
        private MemberInfo memberInfo;
        /// <summary>
        /// A free string; nothing here limits which pay type values are accepted.
        /// </summary>
        private string payType;
        public DiscountParams DiscountParams
        {
            get { return this.discountParams; }
            set { this.discountParams = value; }
        }
        public CardData CardData
        {
            get { return this.cardData; }
            set { this.cardData = value; }
        }
        public MemberInfo MemberInfo
        {
            get { return this.memberInfo; }
            set { this.memberInfo = value; }
        }
        public string PayType
        {
            get { return this.payType; }
            set { this.payType = value; }
        }
    }
}
