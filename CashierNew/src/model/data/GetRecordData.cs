/*
 * Carries one take-out record of deposited goods as plain field-backed properties, filled from
 * server data and shown on the take-out slip.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// One take-out of deposited goods (the take-out slip).
    /// </summary>
    public class GetRecordData
    {
        /// <summary>
        /// None of the setters check anything. Null strings, negative counts and any text in
        /// CreateTime are stored as given.
        /// </summary>
        private long id;

        /// <summary>
        /// 记录id（取消提取时作 recordId 发送）
        /// </summary>
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string warehouse;

        public string Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

        private string boxName;

        public string BoxName
        {
            get { return boxName; }
            set { boxName = value; }
        }

        private string memberNickName;

        public string MemberNickName
        {
            get { return memberNickName; }
            set { memberNickName = value; }
        }

        private string cellphone;

        public string Cellphone
        {
            get { return cellphone; }
            set { cellphone = value; }
        }

        private string productCategoryName;

        public string ProductCategoryName
        {
            get { return productCategoryName; }
            set { productCategoryName = value; }
        }

        private string productName;

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        private string specs;

        public string Specs
        {
            get { return specs; }
            set { specs = value; }
        }

        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The three counts are plain ints that default to 0 when the data does not set them. This
        /// class does not check how they relate to each other.
        /// </summary>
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

        private string merchantUserName;

        public string MerchantUserName
        {
            get { return merchantUserName; }
            set { merchantUserName = value; }
        }

        /// <summary>
        /// Kept as text, with no parsing here, so the time shows in whatever format the server
        /// sent.
        /// </summary>
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
    }
}
