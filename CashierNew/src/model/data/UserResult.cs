/*
 * Wraps a list of UserInfo entries; UserList stays null until assigned.
 */
using System.Collections.Generic;
namespace CashierNew.application.model.data
{
	internal class UserResult
	{
		private List<UserInfo> userList;
		public List<UserInfo> UserList
		{
			get
			{
				return this.userList;
			}
			set
			{
				this.userList = value;
			}
		}
	}
}
