/*
 * Returns both the updated member data and the point record produced by a point change. Either may
 * be null. MemberInfo is a separate reference from the MemberData held inside PointRecord.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// 积分消费返回数据结构
    /// </summary>
    public class ModifyPointResult
    {
        private MemberData memberInfo;
        private MemberPointData pointRecord;

        public MemberPointData PointRecord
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

        public MemberData MemberInfo
        {
            get
            {
                return memberInfo;
            }

            set
            {
                memberInfo = value;
            }
        }
    }
}
