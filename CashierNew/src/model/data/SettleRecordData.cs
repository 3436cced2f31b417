/*
 * Describes one daily settlement record: the merchant, shop and user ids, the operator's names and
 * phone, the start, end and creation times, the print count, the total amount and the detailed
 * StatInfo result. All ids start at 0 and all text fields start null. Times and amounts are kept
 * as strings exactly as assigned.
 */
using System;

namespace CashierNew.application.model.data
{
  public   class SettleRecordData
    {
      /// <summary>
      /// Starts at 0, because nothing is counted as printed until it is set.
      /// </summary>
      private int printCount;

      public int PrintCount
      {
          get { return printCount; }
          set { printCount = value; }
      }
      private int type=0;

        /// <summary>
        /// 区分当前日结统计的类型 1手动 2自动
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
      /// <summary>
      /// All ids start at an explicit 0, which is the same value a long would get without an
      /// initializer.
      /// </summary>
      private long statRecordId = 0;

      public long StatRecordId
      {
          get { return statRecordId; }
          set { statRecordId = value; }
      }

      private long merchantId = 0;

      public long MerchantId
      {
          get { return merchantId; }
          set { merchantId = value; }
      }

      private long shopId = 0;

      public long ShopId
      {
          get { return shopId; }
          set { shopId = value; }
      }

      private long userid = 0;

      public long Userid
      {
          get { return userid; }
          set { userid = value; }
      }

      private long codeId = 0;

      public long CodeId
      {
          get { return codeId; }
          set { codeId = value; }
      }

      /// <summary>
      /// Start, end and creation times are plain strings, so they must be parsed before they can be
      /// ordered or compared as times.
      /// </summary>
      private string startTime;

      public string StartTime
      {
          get { return startTime; }
          set { startTime = value; }
      }

      private string endTime;

      public string EndTime
      {
          get { return endTime; }
          set { endTime = value; }
      }

      private string createTime;

      public string CreateTime
      {
          get { return createTime; }
          set { createTime = value; }
      }

      private string realname;

      public string Realname
      {
          get { return realname; }
          set { realname = value; }
      }

      private string username;

      public string Username
      {
          get { return username; }
          set { username = value; }
      }

      private string number;

      public string Number
      {
          get { return number; }
          set { number = value; }
      }

      private string cellphone;

      public string Cellphone
      {
          get { return cellphone; }
          set { cellphone = value; }
      }

      /// <summary>
      /// Holds the status, the message and the SettleAccountResult payload, and stays null until
      /// assigned.
      /// </summary>
      private StatInfo statInfo;

      public StatInfo StatInfo
      {
          get { return statInfo; }
          set { statInfo = value; }
      }

      /// <summary>
      /// Kept as a string, so it must be parsed before any arithmetic.
      /// </summary>
      private string allAmount;

      public string AllAmount
      {
          get { return allAmount; }
          set { allAmount = value; }
      }

    }
}
