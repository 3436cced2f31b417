/*
 * Holds the invoice settings: channel, status, QR code timeout, a detail flag, a setting id,
 * remark, tax rate, contact details and receipt text. It also holds a list of InvoiceProduct
 * choices. Both classes are marked Serializable. Clone gives a copy whose product list can be
 * edited without changing the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// One invoice product choice with an id and a name.
    /// </summary>
    [Serializable]
    public class InvoiceProduct
    {
        private long id;
        private string productName;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        /// <summary>
        /// Returns the product name, so lists show the name and not the type name.
        /// </summary>
        public override string ToString()
        {
            return productName;
        }
    }
    [Serializable]
    public class InvoiceSettingData    {
        /// <summary>
        /// Channel and Status are stored as numbers. Their display text is kept separately in
        /// Channel_text and Status_text.
        /// </summary>
        private int channel;

        public int Channel
        {
            get { return channel; }
            set { channel = value; }
        }
        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        private int qrcodeTimeOut;

        public int QrcodeTimeOut
        {
            get { return qrcodeTimeOut; }
            set { qrcodeTimeOut = value; }
        }
        /// <summary>
        /// Kept as an integer flag, not a bool.
        /// </summary>
        private int hasDetail;

        public int HasDetail
        {
            get { return hasDetail; }
            set { hasDetail = value; }
        }
        private long settingId;

        public long SettingId
        {
            get { return settingId; }
            set { settingId = value; }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string productName;

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        /// <summary>
        /// Kept as a string, not a number.
        /// </summary>
        private string taxRate;

        public string TaxRate
        {
            get { return taxRate; }
            set { taxRate = value; }
        }
        private string workTime;

        public string WorkTime
        {
            get { return workTime; }
            set { workTime = value; }
        }
        private string telephone;

        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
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
        private string channel_text;

        public string Channel_text
        {
            get { return channel_text; }
            set { channel_text = value; }
        }
        private string status_text;

        public string Status_text
        {
            get { return status_text; }
            set { status_text = value; }
        }

        /// <summary>
        /// Null until assigned. Clone keeps it null in that case.
        /// </summary>
        private List<InvoiceProduct> productList;

        public List<InvoiceProduct> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        /// <summary>
        /// MemberwiseClone copies the numbers and strings directly, since strings cannot be changed
        /// in place. The product list is then rebuilt with new InvoiceProduct objects. Example: a
        /// list of two products gives the copy two new objects with the same Id and ProductName,
        /// and null entries stay null. Without that step, both objects would share one list and its
        /// products.
        /// </summary>
        public InvoiceSettingData Clone()
        {
            InvoiceSettingData copy = (InvoiceSettingData)MemberwiseClone();
            if (productList != null)
            {
                copy.productList = productList.Select(p => p == null ? null : new InvoiceProduct { Id = p.Id, ProductName = p.ProductName }).ToList();
            }
            return copy;
        }
    }
}
