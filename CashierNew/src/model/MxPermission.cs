/*
 * Gives the permission keys used with [CheckPermission] under this class's own names. All but one
 * are aliases of Permission members.
 */
using CashierNew.application.model.data;

namespace CashierNew.application.model
{
    /// <summary>
    /// Permission keys checked by [CheckPermission], named as the server names them; the values
    /// are the Permission constants.
    /// </summary>
    class MxPermission
    {
        /// <summary>
        /// A const can only be set from another constant, so each Permission member used here must
        /// be const itself. Its value is compiled into every place that uses these names.
        /// </summary>
        public const string MEMBER_DETAIL = Permission.MemberDetail;
        public const string MEMBER_MODIFY = Permission.MemberModify;
        /// <summary>
        /// Several names differ from the Permission member they alias, so finding uses of a
        /// permission means searching for both names.
        /// </summary>
        public const string MEMBER_GIVE_MEMBER_CARD = Permission.GiftMemberCard;
        public const string MEMBER_POINT_MODIFY = Permission.MemberPointModify;
        public const string MEMBER_DEDUCTION_MODIFY = Permission.MemberDeductionModify;
        public const string MEMBER_CARD_LOGOUT = Permission.MemberReturnCard;
        public const string MEMBER_CONSUME = Permission.MemberConsume;
        public const string MEMBER_CONSUME_TIMES_CARD = Permission.MemberConsumeTimesCard;
        public const string MEMBER_DISTRIBUTE_CARD = Permission.MemberSendCard;
        /// <summary>
        /// The only key that is a string literal here and not taken from Permission.
        /// </summary>
        public const string MEMBER_WALLET_CASH_RECHARGE_ALLOW_GIVE = "member_wallet_cash_recharge_allow_give";//现金充值允许赠送
        public const string REPORT_LOSS_ENTITY_CARD = Permission.ReportLossEntityCard;
        public const string RESET_WALLET_PWD = Permission.ResetWalletPwd;
        public const string ACCEPT_ORDER = Permission.ACCEPT_ORDER;
        public const string REFUSE_ORDER = Permission.REFUSE_ORDER;
        public const string CANCEL_ORDER = Permission.CANCEL_ORDER;
        public const string COMPLETED_SEND = Permission.FINISH_ORDER;
        public const string RESERVE_ACCEPT = Permission.ACCEPT_BOOK_ORDER;
        public const string RESERVE_CANCEL = Permission.CANCEL_BOOK_ORDER;
        public const string RESERVE_FINISH = Permission.FINISH_BOOK_ORDER;
        public const string DEPOSIT_ORDER_ADD = Permission.AddSaveOrder;
        public const string DEPOSIT_PRODUCT_TAKE = Permission.TakeProduct;
        public const string DEPOSIT_PRODUCT_CANCEL = Permission.CancelSaveProduct;
        public const string DEPOSIT_EXPIRE_TAKE = Permission.TakeExpire;
        public const string DEPOSIT_TAKE_CANCEL = Permission.CancelTakeProduct;
    }
}
