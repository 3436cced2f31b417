/*
 * Describes a wallet card: several ids, the card and product types with their texts, the remaining
 * amount and an optional car number. ToString builds the display line from the wallet name, the
 * card type text, the car number when present, and the balance.
 */
namespace CashierNew.application.model.data
{
    public class WalletCardData
    {
        private int cardType;
        private int productType;
        private long walletCardId;
        private long id;
        private long relationId;

        private long walletCardRelationId;

        public long WalletCardRelationId
        {
            get { return walletCardRelationId; }
            set { walletCardRelationId = value; }
        }

        public long WalletCardId
        {
            get { return walletCardId; }
            set { walletCardId = value; }
        }

        public override string ToString()
        {
            // Adds the car number segment only when it is non-empty; null or empty falls through
            // to the shorter form. For example, name A, type text B, car number C1 and balance 10
            // give A-B-C1（余额￥10）, and with no car number the result is A-B（余额￥10）. Any null part
            // is concatenated as empty text.
            if (!string.IsNullOrEmpty(carNumber))
            {
                return walletName + "-" + cardTypeText + "-" + carNumber + "（余额￥" + remainAmount + "）";
            }
            else
            {
                return walletName + "-" + cardTypeText + "（余额￥" + remainAmount + "）";
            }
        }

        private string walletName;

        public string WalletName
        {
            get { return walletName; }
            set { walletName = value; }
        }
        /// <summary>
        /// 适用于个人还是企业 1=个人 2=企业
        /// </summary>

        public int ProductType
        {
            get { return productType; }
            set { productType = value; }
        }
        private string walletColor;

        private string productTypeText;

        private string cardTypeText;

        public string CardTypeText
        {
            get { return cardTypeText; }
            set { cardTypeText = value; }
        }
        /// <summary>
        /// 1=储值卡 2=次卡
        /// </summary>
        public int CardType
        {
            get { return cardType; }
            set { cardType = value; }
        }

        /// <summary>
        /// A string that goes into ToString exactly as stored, with no number formatting.
        /// </summary>
        private string remainAmount;

        public string RemainAmount
        {
            get { return remainAmount; }
            set { remainAmount = value; }
        }

    

        public string CarNumber
        {
            get { return carNumber; }
            set { carNumber = value; }
        }

        private string carNumber;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public long RelationId
        {
            get { return relationId; }
            set { relationId = value; }
        }
    }
}
