/*
 * Pairs a long card consume record id with a MemberCouponsData; both fields lack a modifier, so
 * they are private behind the public properties.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class VerifyResult
    {
        long cardConsumeRecordId;
        MemberCouponsData consumeInfo;

        public long CardConsumeRecordId
        {
            get { return this.cardConsumeRecordId; }
            set { this.cardConsumeRecordId = value; }
        }
        public MemberCouponsData ConsumeInfo
        {
            get { return this.consumeInfo; }
            set { this.consumeInfo = value; }
        }
    }
}
