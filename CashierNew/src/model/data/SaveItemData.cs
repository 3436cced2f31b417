/*
 * Describes one deposited item as plain properties: where it is stored, whose it is, what product
 * it is and how much is left, its state, its times, and two lists of photos and take-out or change
 * history. Times are kept as strings exactly as given, so nothing here parses or compares them,
 * and callers that need a date must parse them. No property is validated, and both lists are null
 * until set.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// One deposited item.
    /// </summary>
    public class SaveItemData
    {
        /// <summary>
        /// Held as an int, so ids beyond Int32.MaxValue do not fit here.
        /// </summary>
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int warehouseId;

        public int WarehouseId
        {
            get { return warehouseId; }
            set { warehouseId = value; }
        }

        private string warehouse;

        public string Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

        private string shopName;

        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }

        private string boxName;

        public string BoxName
        {
            get { return boxName; }
            set { boxName = value; }
        }

        private string cellphone;

        public string Cellphone
        {
            get { return cellphone; }
            set { cellphone = value; }
        }

        private string memberNickname;

        public string MemberNickname
        {
            get { return memberNickname; }
            set { memberNickname = value; }
        }

        private string merchantUserName;

        public string MerchantUserName
        {
            get { return merchantUserName; }
            set { merchantUserName = value; }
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
        /// Quantity still on deposit, in the unit given by Unit; it is not recomputed from
        /// RecordList, so the two can disagree if only one of them is updated.
        /// </summary>
        private int productNum;

        public int ProductNum
        {
            get { return productNum; }
            set { productNum = value; }
        }

        /// <summary>
        /// Numeric state paired with StatusText; the class keeps no mapping between them, so both
        /// must be set together.
        /// </summary>
        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        private string statusText;

        public string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }

        /// <summary>
        /// An int flag; the comment below gives the meaning of 1, and other values carry no meaning
        /// in this class.
        /// </summary>
        private int isGift;

        /// <summary>
        /// 1 赠送
        /// </summary>
        public int IsGift
        {
            get { return isGift; }
            set { isGift = value; }
        }

        private int isTake;

        /// <summary>
        /// 1 已取
        /// </summary>
        public int IsTake
        {
            get { return isTake; }
            set { isTake = value; }
        }

        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        private string depositTime;

        public string DepositTime
        {
            get { return depositTime; }
            set { depositTime = value; }
        }

        private string expiredTime;

        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string ExpiredTime
        {
            get { return expiredTime; }
            set { expiredTime = value; }
        }

        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// Photos of the item; null until set.
        /// </summary>
        private List<ImageData> imgList;

        public List<ImageData> ImgList
        {
            get { return imgList; }
            set { imgList = value; }
        }

        /// <summary>
        /// Each entry is a SaveRecordData with before, operated and after amounts for this item.
        /// </summary>
        private List<SaveRecordData> recordList;

        public List<SaveRecordData> RecordList
        {
            get { return recordList; }
            set { recordList = value; }
        }
    }
}
