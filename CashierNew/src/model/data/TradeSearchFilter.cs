/*
 * Holds four independent FilterInfo lists, for pay types, pos types, pay statuses and spu entries.
 * Each stays null until it is assigned. The getters return the stored list itself, so a change
 * made through one reference shows up for every holder.
 */
using System.Collections.Generic;
namespace CashierNew.application.model.data
{
	internal class TradeSearchFilter
	{
		private List<FilterInfo> payTypeList;
		private List<FilterInfo> posTypeList;
		private List<FilterInfo> payStatusList;
		private List<FilterInfo> spuList;
		public List<FilterInfo> PayStatusList
		{
			get
			{
				return this.payStatusList;
			}
			set
			{
				this.payStatusList = value;
			}
		}
		public List<FilterInfo> PayTypeList
		{
			get
			{
				return this.payTypeList;
			}
			set
			{
				this.payTypeList = value;
			}
		}
		public List<FilterInfo> PosTypeList
		{
			get
			{
				return this.posTypeList;
			}
			set
			{
				this.posTypeList = value;
			}
		}
		public List<FilterInfo> SpuList
		{
			get
			{
				return this.spuList;
			}
			set
			{
				this.spuList = value;
			}
		}
	}
}
