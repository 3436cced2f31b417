/*
 * Holds one point verification record: a long task id, a decimal remaining point value and nine
 * strings such as username, shop name, level name, consume name, nickname, cellphone, point record
 * and remark. Every member is a plain field-backed property with no validation, so strings stay
 * null and numbers stay zero until set.
 */
namespace CashierNew.application.model.net
{
    class VerifyPointRecord
    {
        /// <summary>
        /// With no access modifier this field is private like the others, and it is exposed through
        /// TaskId further down.
        /// </summary>
        long taskId;
        private string fromTypeText;
        private string username;
        private string shopName;
        private string levelName;
        private string consumeName;
        private string nickname;
        private string cellphone;
        private string pointRecord;
        private string remark;
        /// <summary>
        /// Decimal keeps exact decimal digits, so a value such as 12.5 is stored as written, while
        /// a double would carry binary rounding.
        /// </summary>
        private decimal remainPoint;

        public decimal RemainPoint
        {
            get { return this.remainPoint; }
            set { this.remainPoint = value; }
        }
        public string Nickname
        {
            get { return this.nickname; }
            set { this.nickname = value; }
        }
        public string PointRecord
        {
            get { return this.pointRecord; }
            set { this.pointRecord = value; }
        }
        public string Cellphone
        {
            get { return this.cellphone; }
            set { this.cellphone = value; }
        }
        public string LevelName
        {
            get { return this.levelName; }
            set { this.levelName = value; }
        }
        public string ShopName
        {
            get { return this.shopName; }
            set { this.shopName = value; }
        }
        public string Username
        {
            get { return this.username; }
            set { this.username = value; }
        }
        public string FromTypeText
        {
            get { return this.fromTypeText; }
            set { this.fromTypeText = value; }
        }
        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }

        public string ConsumeName
        {
            get { return this.consumeName; }
            set { this.consumeName = value; }
        }
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }
}
