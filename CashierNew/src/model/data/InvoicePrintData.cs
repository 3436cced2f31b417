/*
 * Holds the text for a printed invoice slip: shop name, QR code URL, expiry time, product name and
 * fee. It also has the same receipt title, middle and footer text, telephone and work time fields
 * as InvoiceSettingData. Every field is a string, so any formatting, including the fee and expiry
 * time, must happen before the values are set here. Each field is null until assigned.
 */
namespace CashierNew.application.model.data
{
    public class InvoicePrintData
    {
        private string shopName;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        private string qrcodeUrl;

        public string QrcodeUrl
        {
            get { return qrcodeUrl; }
            set { qrcodeUrl = value; }
        }
        private string expiresTime;

        public string ExpiresTime
        {
            get { return expiresTime; }
            set { expiresTime = value; }
        }
        private string productName;

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        private string fee;

        public string Fee
        {
            get { return fee; }
            set { fee = value; }
        }
        private string receiptTitle;

        public string ReceiptTitle
        {
            get { return receiptTitle; }
            set { receiptTitle = value; }
        }
        private string receiptMiddleText;

        public string ReceiptMiddleText
        {
            get { return receiptMiddleText; }
            set { receiptMiddleText = value; }
        }
        private string receiptFooterText;

        public string ReceiptFooterText
        {
            get { return receiptFooterText; }
            set { receiptFooterText = value; }
        }
        private string telephone;

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
        private string workTime;

        public string WorkTime
        {
            get { return workTime; }
            set { workTime = value; }
        }
    }
}
