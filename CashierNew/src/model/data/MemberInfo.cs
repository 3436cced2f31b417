/*
 * A four-field short form of a member: a long id, the card number, the nickname, and a remaining
 * balance held as a string rather than the decimal that MemberData uses. The properties only read
 * and write their fields.
 */
namespace CashierNew.application.model.data
{
    public class MemberInfo
    {
        private long id;
        private string cardNumber;
        private string nickname;
        private string remainAmount;
       

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public string CardNumber
        {
            get { return cardNumber; }
            set { cardNumber = value; }
        }

        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        public string RemainAmount
        {
            get { return remainAmount; }
            set { remainAmount = value; }
        }
    }
}
