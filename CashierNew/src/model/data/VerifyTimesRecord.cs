/*
 * Groups user, member, shop and card-info ids with a type, a start and end time, a system type, a
 * card code and a status, all as plain settable properties. Strings read null and numbers read 0
 * until they are assigned.
 */
using System;
namespace CashierNew.application.model.data
{
	internal class VerifyTimesRecord
	{
		private long userId;
		private long memberId;
		private long shopId;
		private long cardInfoId;
		private string type;
		/// <summary>
		/// StartTime and EndTime are strings, unlike the long StartTime and ExpireTime on
		/// TimesCardData. This class neither parses them nor checks their order.
		/// </summary>
		private string startTime;
		private string endTime;
		private string systemType;
		private string wxCardCode;
		private int status;
		public long UserId
		{
			get
			{
				return this.userId;
			}
			set
			{
				this.userId = value;
			}
		}
		public long MemberId
		{
			get
			{
				return this.memberId;
			}
			set
			{
				this.memberId = value;
			}
		}
		public long ShopId
		{
			get
			{
				return this.shopId;
			}
			set
			{
				this.shopId = value;
			}
		}
		public long CardInfoId
		{
			get
			{
				return this.cardInfoId;
			}
			set
			{
				this.cardInfoId = value;
			}
		}
		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}
		public string StartTime
		{
			get
			{
				return this.startTime;
			}
			set
			{
				this.startTime = value;
			}
		}
		public string EndTime
		{
			get
			{
				return this.endTime;
			}
			set
			{
				this.endTime = value;
			}
		}
		public string SystemType
		{
			get
			{
				return this.systemType;
			}
			set
			{
				this.systemType = value;
			}
		}
		public string WxCardCode
		{
			get
			{
				return this.wxCardCode;
			}
			set
			{
				this.wxCardCode = value;
			}
		}
		public int Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
	}
}
