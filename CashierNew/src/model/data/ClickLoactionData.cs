/*
 * One click position. Both coordinates start at -1, which resetData in AutoCheckoutSettingData
 * also uses for steps with no position.
 */
namespace CashierNew.application.model.data
{
    class ClickLoactionData
    {
        private int x = -1;

        public int X
        {
            get { return x; }
            set { x = value; }
        }
        private int y = -1;

        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public ClickLoactionData() { }

    }
}
