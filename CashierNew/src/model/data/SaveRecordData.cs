/*
 * Records one take-out or change of a deposited item as the quantity before, the amount operated
 * and the quantity after, together with the unit, operator, time and a remark. The class does not
 * check that the three quantities agree, so a balance read from AfterNum and one recomputed from
 * PreNum and OperateNum need not match.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// One take-out or change of a deposited item.
    /// </summary>
    public class SaveRecordData
    {
        private long id;

        /// <summary>
        /// 记录id（取消提取时作 recordId 发送）
        /// </summary>
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Numeric kind of record, shown through RecordTypeText; the two are set separately, and
        /// nothing here keeps them in step.
        /// </summary>
        private int recordType;

        public int RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        private string recordTypeText;

        public string RecordTypeText
        {
            get { return recordTypeText; }
            set { recordTypeText = value; }
        }

        private int preNum;

        public int PreNum
        {
            get { return preNum; }
            set { preNum = value; }
        }

        private int operateNum;

        public int OperateNum
        {
            get { return operateNum; }
            set { operateNum = value; }
        }

        private int afterNum;

        public int AfterNum
        {
            get { return afterNum; }
            set { afterNum = value; }
        }

        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private string merchantUserName;

        public string MerchantUserName
        {
            get { return merchantUserName; }
            set { merchantUserName = value; }
        }

        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
