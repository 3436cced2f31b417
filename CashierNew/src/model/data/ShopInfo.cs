/*
 * Holds a shop's profile: identity, category, contacts, address and coordinates, business times
 * and photos, plus several payment and printing switches. The class only stores values.
 * Coordinates are strings and both lists start null, so readers must check them before converting
 * or iterating. The switches are ints rather than bools, so what their values mean is decided by
 * the code that reads them, and all of them start at 0 except WalletUsePwd.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    class ShopInfo
    {
        private long shopId;
        /// <summary>
        /// 门店ID
        /// </summary>
        public long ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private string shopName;
        /// <summary>
        /// 门店名称
        /// </summary>
        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        private string logoUrl;
        /// <summary>
        /// 门店logo
        /// </summary>
        public string LogoUrl
        {
            get { return logoUrl; }
            set { logoUrl = value; }
        }
        private string category;
        /// <summary>
        /// 门店类别
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        private string subCategory;
        /// <summary>
        /// 门店子类别
        /// </summary>
        public string SubCategory
        {
            get { return subCategory; }
            set { subCategory = value; }
        }
        private string introduction;
        /// <summary>
        /// 门店简介
        /// </summary>
        public string Introduction
        {
            get { return introduction; }
            set { introduction = value; }
        }
        private string contact;
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            get { return contact; }
            set { contact = value; }
        }
        private string telephone;
        /// <summary>
        /// 联系手机
        /// </summary>
        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
        private string cellphone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Cellphone
        {
            get { return cellphone; }
            set { cellphone = value; }
        }
        private string province;
        /// <summary>
        /// 省
        /// </summary>
        public string Province
        {
            get { return province; }
            set { province = value; }
        }
        private string city;
        /// <summary>
        /// 市
        /// </summary>
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        private string area;
        /// <summary>
        /// 区
        /// </summary>
        public string Area
        {
            get { return area; }
            set { area = value; }
        }
        private string address;
        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        /// <summary>
        /// Not created here, so it stays null until assigned.
        /// </summary>
        private List<string> businessTimes;
        /// <summary>
        /// 营业时间
        /// </summary>
        public List<string> BusinessTimes
        {
            get { return businessTimes; }
            set { businessTimes = value; }
        }
        /// <summary>
        /// Longitude and latitude are strings and must be converted to numbers before any location
        /// math.
        /// </summary>
        private string longitude;
        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
        private string latitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        /// <summary>
        /// Not created here either, so it is null until set.
        /// </summary>
        private List<string> photoList;
        /// <summary>
        /// 门店图片
        /// </summary>
        public List<string> PhotoList
        {
            get { return photoList; }
            set { photoList = value; }
        }
        /// <summary>
        /// Stored as a single string value.
        /// </summary>
        private string mpQrcode;
        /// <summary>
        /// 门店微门店二维码
        /// </summary>
        public string MpQrcode
        {
            get { return mpQrcode; }
            set { mpQrcode = value; }
        }
        /// <summary>
        /// An int switch that starts at 0.
        /// </summary>
        private int usePreAuth;
        /// <summary>
        /// 支付宝预授权开关
        /// </summary>
        public int UsePreAuth
        {
            get { return usePreAuth; }
            set { usePreAuth = value; }
        }

        /// <summary>
        /// Starts at 2 instead of 0, the only switch in this class with a non-zero start value.
        /// </summary>
        private int walletUsePwd = 2;

        public int WalletUsePwd
        {
            get { return walletUsePwd; }
            set { walletUsePwd = value; }
        }

        /// <summary>
        /// An int flag that starts at 0.
        /// </summary>
        private int isPrintShopInfo;

        public int IsPrintShopInfo
        {
            get { return isPrintShopInfo; }
            set { isPrintShopInfo = value; }
        }
        /// <summary>
        /// Kept as one string, and nothing here splits it into separate tags.
        /// </summary>
        private string proceedsRemarkTags;

        public string ProceedsRemarkTags
        {
            get { return proceedsRemarkTags; }
            set { proceedsRemarkTags = value; }
        }

        /// <summary>
        /// An int flag that starts at 0.
        /// </summary>
        private int isSmShop;

        public int IsSmShop
        {
            get { return isSmShop; }
            set { isSmShop = value; }
        }

        /// <summary>
        /// An int switch that starts at 0. SettingPrint has its own GasPrintCount and
        /// TemplateSetting its own GasTemplate.
        /// </summary>
        private int gasSwitch;

        public int GasSwitch
        {
            get { return gasSwitch; }
            set { gasSwitch = value; }
        }

        /// <summary>
        /// An int switch for the mobile check that starts at 0.
        /// </summary>
        private int isOpenHbPayMobileCheck;

        public int IsOpenHbPayMobileCheck
        {
            get { return isOpenHbPayMobileCheck; }
            set { isOpenHbPayMobileCheck = value; }
        }
        /// <summary>
        /// Stored as an int, 0 until set.
        /// </summary>
        private int selectPayType;

        public int SelectPayType
        {
            get { return selectPayType; }
            set { selectPayType = value; }
        }
    }
}
