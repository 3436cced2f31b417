/*
 * Holds one times card as settable properties and turns it into a one-line label in ToString. The
 * label takes one of four shapes, chosen by IsGift, CardInfoId and IsInfinite. Every field is an
 * int, long, bool or string, so Clone gives a copy whose edits never reach the original. ToString
 * reads SystemType through ApplicationConfig.get and converts ExpireTime through
 * DateTimeUtil.long2DateTime, so both helpers must be usable whenever the label is built.
 */
using System;
using CommonLib;
using CashierNew.application.app.utils;
namespace CashierNew.application.model.data
{
	public class TimesCardData
	{
		private int cardStatus;
		private int remainTimes;
		private int retainTimes;
		private int num;
		private int timeNum;
		/// <summary>
		/// Zero marks a counted card. ToString treats every other value as unlimited and shows a
		/// fixed literal or a day count in place of a number.
		/// </summary>
		private int isInfinite;
		private int day;
		private int timeDay;
		private long timesId;
		private long memberId;
		private long cardInfoId;
		private long startTime;
		/// <summary>
		/// ToString multiplies this value by 1000 before passing it to DateTimeUtil.long2DateTime,
		/// so it is kept in units a thousand times coarser than that helper's input.
		/// </summary>
		private long expireTime;
		private long recordId;
		private string createTime;
		private string systemType;
		private string title;
		private string cardLogoUrl;
		private string wxCardCode;
		private string timeSalePrice;
		/// <summary>
		/// When this is null or empty, every ToString branch that shows a count uses a fixed
		/// default unit literal instead.
		/// </summary>
		private string unit;
		private bool isGift;
		public int CardStatus
		{
			get
			{
				return this.cardStatus;
			}
			set
			{
				this.cardStatus = value;
			}
		}
		public int RemainTimes
		{
			get
			{
				return this.remainTimes;
			}
			set
			{
				this.remainTimes = value;
			}
		}
		public int RetainTimes
		{
			get
			{
				return this.retainTimes;
			}
			set
			{
				this.retainTimes = value;
			}
		}
		public int Num
		{
			get
			{
				return this.num;
			}
			set
			{
				this.num = value;
			}
		}
		public int TimeNum
		{
			get
			{
				return this.timeNum;
			}
			set
			{
				this.timeNum = value;
			}
		}
		public long TimesId
		{
			get
			{
				return this.timesId;
			}
			set
			{
				this.timesId = value;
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
		public long StartTime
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
		public long ExpireTime
		{
			get
			{
				return this.expireTime;
			}
			set
			{
				this.expireTime = value;
			}
		}
		public long RecordId
		{
			get
			{
				return this.recordId;
			}
			set
			{
				this.recordId = value;
			}
		}
		public string Title
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}
		public string CardLogoUrl
		{
			get
			{
				return this.cardLogoUrl;
			}
			set
			{
				this.cardLogoUrl = value;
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
		public string TimeSalePrice
		{
			get
			{
				return this.timeSalePrice;
			}
			set
			{
				this.timeSalePrice = value;
			}
		}
		public bool IsGift
		{
			get
			{
				return this.isGift;
			}
			set
			{
				this.isGift = value;
			}
		}
		public string CreateTime
		{
			get
			{
				return this.createTime;
			}
			set
			{
				this.createTime = value;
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
		public int IsInfinite
		{
			get
			{
				return this.isInfinite;
			}
			set
			{
				this.isInfinite = value;
			}
		}
		public string Unit
		{
			get
			{
				return this.unit;
			}
			set
			{
				this.unit = value;
			}
		}
		public int Day
		{
			get
			{
				return this.day;
			}
			set
			{
				this.day = value;
			}
		}
		public int TimeDay
		{
			get
			{
				return this.timeDay;
			}
			set
			{
				this.timeDay = value;
			}
		}
		public override string ToString()
		{
			if (this.isGift)
			{
				// A gift with a positive CardInfoId gets the long form: title, the config value
				// for SystemType, the sale price, then TimeNum or the unlimited literal, then the
				// unit. A gift with CardInfoId zero or below shows just the title.
				if (this.cardInfoId > 0L)
				{
					return string.Format("{0}（{1}/{2}元{3}{4}）", new object[]
					{
						this.title,
						ApplicationConfig.get(this.SystemType, ""),
						this.timeSalePrice,
						(this.isInfinite == 0) ? this.timeNum.ToString() : "无限",
						string.IsNullOrEmpty(this.Unit) ? "次" : this.Unit
					});
				}
				return this.title;
			}
			else
			{
				// Counted cards show RetainTimes with the unit; RemainTimes is not used in the
				// label.
				if (this.IsInfinite == 0)
				{
					return string.Format("{0}(剩余{1}{2})", this.title, this.retainTimes, string.IsNullOrEmpty(this.Unit) ? "次" : this.Unit);
				}
				// Days left run from today's midnight to the expiry moment, plus one so the expiry
				// day itself counts. Expiry tomorrow at 10:00 gives 1 day 10 hours, so Days is 1
				// and the label shows 2; expiry today at 18:00 gives Days 0 and a label of 1.
				// TimeSpan.Days truncates toward zero, so an expiry less than a day in the past
				// also shows 1.
				TimeSpan timeSpan = DateTimeUtil.long2DateTime(this.ExpireTime * 1000L).Subtract(DateTime.Now.Date);
				return string.Format("{0}(剩余{1}天)", this.title, timeSpan.Days + 1);
			}
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, but with only value-type and string fields the
		/// copy shares nothing mutable with the source.
		/// </summary>
		public TimesCardData Clone()
		{
			return (TimesCardData)MemberwiseClone();
		}
	}
}
