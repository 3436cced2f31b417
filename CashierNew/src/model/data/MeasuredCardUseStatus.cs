/*
 * Usage state of a measured card: its title, the times it started with and the times left. Nothing
 * here checks that the remaining times stay at or below the original times.
 */
namespace CashierNew.application.model.data
{
    public class MeasuredCardUseStatus
    {
        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private int originTimes;
        public int OriginTimes
        {
            get { return originTimes; }
            set { originTimes = value; }
        }
        private int remainTimes;
        public int RemainTimes
        {
            get { return remainTimes; }
            set { remainTimes = value; }
        }
    }   

}
