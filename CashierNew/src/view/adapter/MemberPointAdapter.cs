using CashierNew.application.model.data;
using CashierNew.application.view.widget;
using System.Windows.Forms;

namespace CashierNew.application.view.adapter
{
    /// <summary>
    /// 会员积分记录适配器：与储值记录同一行，第二列是积分。A null value binds the header row.
    /// </summary>
    class MemberPointAdapter : MemberWalletAdapter
    {
        public override Control onBindViewHolder(MxListView<object> list, object value, int index, int itemType)
        {
            MemberPointData data = (MemberPointData)value;
            return data == null ? bind(index, true, "积分", null, null, null) : bind(index, false, getPointText(data), data.FromTypeText, data.CreateTime, data.Remark);
        }

        /// <summary>
        /// RecordType 1 is an increase and anything else a decrease, as the point receipt prints it.
        /// A text the server already signed is shown as it is.
        /// </summary>
        private static string getPointText(MemberPointData data)
        {
            if (!string.IsNullOrEmpty(data.PointRecordText))
            {
                return data.PointRecordText;
            }
            string record = string.IsNullOrEmpty(data.PointRecord) ? CommonLib.DecimalUtil.decimal2String_0(data.Point) : data.PointRecord;
            if (record.StartsWith("-") || record.StartsWith("+"))
            {
                return record;
            }
            return (data.RecordType == 1 ? "+" : "-") + record;
        }
    }
}
