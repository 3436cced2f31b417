/*
 * Holds one user's cashier preferences as int codes, each with a built-in default that stays in
 * effect until its setter runs. cloneUserSetting returns a memberwise copy. Since every field is
 * an int, the copy shares nothing with the source and can be changed without touching it.
 */
namespace CashierNew.application.model.data
{
internal class UserSetting
{
	/// <summary>
	/// Initial values: autoPrint, voiceTips, selfConsumeVoiceTips, printCount, rechargePrintCount,
	/// autoAcceptOrder, acceptOrderAutoPrint and acceptOrderPrintCount start at 1. autoCheckout,
	/// newOrderVoiceTips, takeOutAutoAcceptOrder, selfTakeAutoAcceptOrder, showMemberCoupon and
	/// printTradeBarcode start at 2, and the two window times start at 3.
	/// </summary>
	private int autoPrint = 1;
	private int autoCheckout = 2;
	private int voiceTips = 1;
	private int selfConsumeVoiceTips = 1;
	private int printCount = 1;
	private int rechargePrintCount = 1;
	private int autoAcceptOrder = 1;
	private int acceptOrderAutoPrint = 1;
	private int acceptOrderPrintCount = 1;
	private int newOrderVoiceTips = 2;
	private int orderWindowTime = 3;
	private int consumeWindowTime = 3;
	private int takeOutAutoAcceptOrder = 2;
	private int selfTakeAutoAcceptOrder = 2;
	private int showMemberCoupon = 2;
	/// <summary>
	/// This is the only field here without an initializer, so a new instance holds 0 rather than a
	/// set default.
	/// </summary>
	private int supportRefundByCode;
	private int printTradeBarcode = 2;
	public int AcceptOrderAutoPrint
	{
		get
		{
			return this.acceptOrderAutoPrint;
		}
		set
		{
			this.acceptOrderAutoPrint = value;
		}
	}
	public int AcceptOrderPrintCount
	{
		get
		{
			return this.acceptOrderPrintCount;
		}
		set
		{
			this.acceptOrderPrintCount = value;
		}
	}
	public int AutoAcceptOrder
	{
		get
		{
			return this.autoAcceptOrder;
		}
		set
		{
			this.autoAcceptOrder = value;
		}
	}
	public int AutoCheckout
	{
		get
		{
			return this.autoCheckout;
		}
		set
		{
			this.autoCheckout = value;
		}
	}
	public int AutoPrint
	{
		get
		{
			return this.autoPrint;
		}
		set
		{
			this.autoPrint = value;
		}
	}
	public int ConsumeWindowTime
	{
		get
		{
			return this.consumeWindowTime;
		}
		set
		{
			this.consumeWindowTime = value;
		}
	}
	public int NewOrderVoiceTips
	{
		get
		{
			return this.newOrderVoiceTips;
		}
		set
		{
			this.newOrderVoiceTips = value;
		}
	}
	public int OrderWindowTime
	{
		get
		{
			return this.orderWindowTime;
		}
		set
		{
			this.orderWindowTime = value;
		}
	}
	public int PrintCount
	{
		get
		{
			return this.printCount;
		}
		set
		{
			this.printCount = value;
		}
	}
	public int PrintTradeBarcode
	{
		get
		{
			return this.printTradeBarcode;
		}
		set
		{
			this.printTradeBarcode = value;
		}
	}
	public int RechargePrintCount
	{
		get
		{
			return this.rechargePrintCount;
		}
		set
		{
			this.rechargePrintCount = value;
		}
	}
	public int SelfConsumeVoiceTips
	{
		get
		{
			return this.selfConsumeVoiceTips;
		}
		set
		{
			this.selfConsumeVoiceTips = value;
		}
	}
	public int SelfTakeAutoAcceptOrder
	{
		get
		{
			return this.selfTakeAutoAcceptOrder;
		}
		set
		{
			this.selfTakeAutoAcceptOrder = value;
		}
	}
	public int ShowMemberCoupon
	{
		get
		{
			return this.showMemberCoupon;
		}
		set
		{
			this.showMemberCoupon = value;
		}
	}
	public int SupportRefundByCode
	{
		get
		{
			return this.supportRefundByCode;
		}
		set
		{
			this.supportRefundByCode = value;
		}
	}
	public int TakeOutAutoAcceptOrder
	{
		get
		{
			return this.takeOutAutoAcceptOrder;
		}
		set
		{
			this.takeOutAutoAcceptOrder = value;
		}
	}
	public int VoiceTips
	{
		get
		{
			return this.voiceTips;
		}
		set
		{
			this.voiceTips = value;
		}
	}
	/// <summary>
	/// MemberwiseClone copies every int field by value, so a later setter call on either instance
	/// leaves the other unchanged.
	/// </summary>
	public UserSetting cloneUserSetting()
	{
		return (UserSetting)base.MemberwiseClone();
	}
}
}
