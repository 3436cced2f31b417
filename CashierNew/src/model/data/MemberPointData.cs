/*
 * Describes one member points record. It holds an embedded member object, two type codes (record
 * type and source type) each with its own display text, a status code, six long ids, shop and user
 * names, a remark, a creation time string, a record string with its validity text, a consume name
 * and a decimal point amount. Every property is a plain pass-through, so codes and texts are
 * stored exactly as assigned and are never checked against each other.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 会员积分数据
    /// </summary>
    public class MemberPointData
    {
        /// <summary>
        /// An embedded member object, null unless set. It is separate from the MemberId field, and
        /// nothing here keeps the two in agreement.
        /// </summary>
        private MemberData memberData;
        /// <summary>
        /// 1增加，2消费
        /// </summary>
        private int recordType;
        /// <summary>
        /// A source type code that pairs with FromTypeText. Both are stored as given.
        /// </summary>
        private int fromType;
        /// <summary>
        /// 状态0未生效，1生效，2无效
        /// </summary>
        private int status;

        /// <summary>
        /// The ids are longs that read 0 until assigned. Nothing checks that they refer to existing
        /// records.
        /// </summary>
        private long pointId;
        private long merchantId;
        private long memberId;
        private long shopId;
        private long userId;
        /// <summary>
        /// Links the point change to a trade. It stays 0 when unset.
        /// </summary>
        private long tradeId;

        private String shopName;
        private String username;
        private String remark;
        /// <summary>
        /// The creation time is kept as text and never parsed here.
        /// </summary>
        private String createTime;
        private String fromTypeText;
        /// <summary>
        /// Display text for RecordType. The int and its text are set independently.
        /// </summary>
        private String recordTypeText;
        /// <summary>
        /// A point record string held separately from the numeric Point amount. Neither is derived
        /// from the other.
        /// </summary>
        private String pointRecord;
        /// <summary>
        /// A consume name string, independent of ShopName and Username.
        /// </summary>
        private String consumeName;
        /// <summary>
        /// 有效期文本"永久"
        /// </summary>
        private String pointRecordText;

        /// <summary>
        /// The amount is a decimal, so fractional points can be stored. No sign or range check is
        /// made.
        /// </summary>
        private decimal point;

        public MemberData MemberData
        {
            get
            {
                return memberData;
            }

            set
            {
                memberData = value;
            }
        }

        /// <summary>
        /// Accepts any int. Values other than the documented 1 and 2 are stored unchanged.
        /// </summary>
        public int RecordType
        {
            get
            {
                return recordType;
            }

            set
            {
                recordType = value;
            }
        }

        public int FromType
        {
            get
            {
                return fromType;
            }

            set
            {
                fromType = value;
            }
        }

        /// <summary>
        /// Accepts any int. Values beyond the three documented states are not rejected.
        /// </summary>
        public int Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public long PointId
        {
            get
            {
                return pointId;
            }

            set
            {
                pointId = value;
            }
        }

        public long MerchantId
        {
            get
            {
                return merchantId;
            }

            set
            {
                merchantId = value;
            }
        }

        public long MemberId
        {
            get
            {
                return memberId;
            }

            set
            {
                memberId = value;
            }
        }

        public long ShopId
        {
            get
            {
                return shopId;
            }

            set
            {
                shopId = value;
            }
        }

        public long UserId
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        public long TradeId
        {
            get
            {
                return tradeId;
            }

            set
            {
                tradeId = value;
            }
        }

        public string ShopName
        {
            get
            {
                return shopName;
            }

            set
            {
                shopName = value;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }

            set
            {
                username = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }

        public string CreateTime
        {
            get
            {
                return createTime;
            }

            set
            {
                createTime = value;
            }
        }

        public decimal Point
        {
            get
            {
                return point;
            }

            set
            {
                point = value;
            }
        }

        public string FromTypeText
        {
            get
            {
                return fromTypeText;
            }

            set
            {
                fromTypeText = value;
            }
        }

        public string RecordTypeText
        {
            get
            {
                return recordTypeText;
            }

            set
            {
                recordTypeText = value;
            }
        }

        public string PointRecordText
        {
            get
            {
                return pointRecordText;
            }

            set
            {
                pointRecordText = value;
            }
        }

        public string PointRecord
        {
            get
            {
                return pointRecord;
            }

            set
            {
                pointRecord = value;
            }
        }

        public string ConsumeName
        {
            get
            {
                return consumeName;
            }

            set
            {
                consumeName = value;
            }
        }
    }
}
