/*
 * Holds one cashier user's account, contact fields, three endpoint addresses and two mode codes as
 * settable properties, with no checks or conversion. TerminalPermission is the only field with an
 * initializer. It reads as an empty string on a new instance, while every other string reads null
 * until it is assigned.
 */
using System;
namespace CashierNew.application.model.data
{
	public class UserInfo
	{
		private long userId;
		private string username;
		private string password;
		private string realname;
		private string number;
		private string cellphone;
		private string wechatId;
		private string terminalPermission = "";
		private int type;
		/// <summary>
		/// PayUrl, GasUrl and MemberUrl are separate values, and none falls back to another when it
		/// is null or empty.
		/// </summary>
		private string payUrl;
		private string gasUrl;
		private string memberUrl;
		/// <summary>
		/// PrintModel and BroacastModel are int codes stored as given. Neither is range-checked
		/// here, and both read 0 until they are set.
		/// </summary>
		private int printModel;
		private int broacastModel;
		public int BroacastModel
		{
			get
			{
				return this.broacastModel;
			}
			set
			{
				this.broacastModel = value;
			}
		}
		public int PrintModel
		{
			get
			{
				return this.printModel;
			}
			set
			{
				this.printModel = value;
			}
		}
		public string PayUrl
		{
			get
			{
				return this.payUrl;
			}
			set
			{
				this.payUrl = value;
			}
		}
		public string GasUrl
		{
			get
			{
				return this.gasUrl;
			}
			set
			{
				this.gasUrl = value;
			}
		}
		public string MemberUrl
		{
			get
			{
				return this.memberUrl;
			}
			set
			{
				this.memberUrl = value;
			}
		}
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
		public string Username
		{
			get
			{
				return this.username;
			}
			set
			{
				this.username = value;
			}
		}
		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}
		public string Realname
		{
			get
			{
				return this.realname;
			}
			set
			{
				this.realname = value;
			}
		}
		public string Number
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}
		public string Cellphone
		{
			get
			{
				return this.cellphone;
			}
			set
			{
				this.cellphone = value;
			}
		}
		public string WechatId
		{
			get
			{
				return this.wechatId;
			}
			set
			{
				this.wechatId = value;
			}
		}
		public string TerminalPermission
		{
			get
			{
				return this.terminalPermission;
			}
			set
			{
				this.terminalPermission = value;
			}
		}
		public int Type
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
	}
}
