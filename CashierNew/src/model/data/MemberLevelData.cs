/*
 * Describes one member level with an id, a name, a sort position, a default flag and two decimal
 * amounts. It overrides ToString to return the level name, so any list control or formatting that
 * relies on ToString shows the name.
 */
namespace CashierNew.application.model.data
{
    class MemberLevelData
    {
        /// <summary>
        /// levelId is long here while MemberData.LevelId is int, so assigning this value to that
        /// one needs an explicit cast.
        /// </summary>
        private long levelId;
        private string levelName;
        private int levelSort;

        private int isDefault;
        
        private decimal upgradeAmount;
        private decimal giftAmount;

        public decimal GiftAmount
        {
            get { return giftAmount; }
            set { giftAmount = value; }
        }

        public int IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public long LevelId
        {
            get { return levelId; }
            set { levelId = value; }
        }

        public string LevelName
        {
            get { return levelName; }
            set { levelName = value; }
        }

        public int LevelSort
        {
            get { return levelSort; }
            set { levelSort = value; }
        }

        public decimal UpgradeAmount
        {
            get { return upgradeAmount; }
            set { upgradeAmount = value; }
        }

        /// <summary>
        /// Returns null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return levelName;
        }
    }
}
