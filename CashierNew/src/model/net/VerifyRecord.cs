/*
 * Holds one verification record: an int consume count, long task and card info ids, six strings
 * (title, real name, shop, level, cellphone, nickname) and two decimal balances, remaining point
 * and remaining amount. Each member is a plain property over its own field, so nothing is derived,
 * checked or kept in step between members.
 */
namespace CashierNew.application.model.net
{
    class VerifyRecord
    {
        /// <summary>
        /// An int, so the count stays whole; zero until set, which reads the same as an explicit
        /// zero.
        /// </summary>
        private int consumeNum;
        private long taskId;
        /// <summary>
        /// A second long id kept apart from taskId; the class does not tie the two together.
        /// </summary>
        private long cardInfoId;
        private string title;
        private string userRealname;
        private string shopName;
        private string levelName;
        private string cellphone;
        private string nickname;
        /// <summary>
        /// Both balances are decimal, so an amount such as 10.1 keeps its exact digits where a
        /// double would not.
        /// </summary>
        private decimal remainPoint;
        private decimal remainAmount;
        public int ConsumeNum
        {
            get { return this.consumeNum; }
            set { this.consumeNum = value; }
        }
        public decimal RemainAmount
        {
            get { return this.remainAmount; }
            set { this.remainAmount = value; }
        }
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
        public string UserRealname
        {
            get { return this.userRealname; }
            set { this.userRealname = value; }
        }
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        public long TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }
        public long CardInfoId
        {
            get { return this.cardInfoId; }
            set { this.cardInfoId = value; }
        }
    }
}
