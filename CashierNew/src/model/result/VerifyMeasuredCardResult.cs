/*
 * Pairs a TimesCardRecordData under RecordInfo with a TimesCardData under CardInfo; both are
 * references set from outside and may be null.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model.result
{
    public class VerifyMeasuredCardResult
    {
        private TimesCardRecordData recordInfo;
        private TimesCardData cardInfo;

        public TimesCardRecordData RecordInfo
        {
            get { return this.recordInfo; }
            set { this.recordInfo = value; }
        }
        public TimesCardData CardInfo
        {
            get { return this.cardInfo; }
            set { this.cardInfo = value; }
        }
    }
}
