/*
 * Defines permission keys as string constants in Permission and a per-permission record in
 * PermissionState with a title, key, type, tips and an integer flag. The constants carry no logic;
 * only their string values matter wherever keys are compared. Both classes have no access
 * modifier, so they are internal to the assembly.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// Being const, each value is substituted at compile time wherever it is used; the member name
    /// is only a label, e.g. FINISH_ORDER holds "completed_send", SaveView holds "deposit_view" and
    /// ReportBusiness holds "report_view", so lookups should use the member, not a string guessed
    /// from its name.
    /// </summary>
    class Permission
    {
        public const string Cashier = "cashier";//收银台权限
        /// <summary>
        /// PayRefund and PayRefundAcross are separate keys with different values; nothing in this
        /// class makes holding one imply the other.
        /// </summary>
        public const string PayRefund = "pay_refund";//交易退款
        public const string PayRefundAcross = "across_refund";//交易跨店退款
        public const string TradeView = "pay_record_view";//交易记录
        public const string MemberDetail = "member_detail";//查看会员详情（线上端）
        public const string GiftMemberWallet = "custom_recharge_gift";//赠送会员账户(收银台)(menberId)
        /// <summary>
        /// CashRecharge and MemberRecharge have different values, as do GiftMemberCard and
        /// GiftMemberTimesCard, so a check for one key does not cover its neighbour.
        /// </summary>
        public const string CashRecharge = "member_wallet_cash_recharge";//会员充值
        public const string ConsumeMemberWallet = "member_wallet_consume_by_hand";//扣款会员账户（收银台）
        public const string MemberModify = "member_modify";//卡信息修改
        public const string MemberLevelChange = "member_level_change";//会员等级变更(收银台)
        public const string GiftMemberCard = "member_give_member_card";//赠送会员
        public const string GiftMemberTimesCard = "member_give_member_times_card";//赠送会员（计次）
        public const string MemberReturnCard = "member_card_logout";//会员退卡（实体卡）
        public const string MemberPointModify = "member_point_modify";//会员积分变更(收银台)(线下)
        public const string MemberDeductionModify = "member_deduction_modify";//会员抵扣金变更(收银台)
        public const string MemberGiftCard = "member_give_card";//绑定会员卡(礼品卡)
        public const string MemberView = "member_view";//会员列表
        public const string MemberRecharge = "member_recharge";//会员充值(收银台)(memberId)
        public const string MemberSendCard = "member_distribute_card";//会员办卡(收银台)(办卡管理)(memberId)
        public const string MemberConsume = "member_consume";//会员消费(收银台)
        public const string MemberConsumeTimesCard = "member_consume_times_card";//计次卡消费（收银台）
        public const string MemberModifyTimesCard = "member_card_times_modify";//修改计次卡次数（收银台）
        public const string ReportLossEntityCard = "report_loss_entity_card";//实体卡挂失(收银台)
        public const string ResetWalletPwd = "reset_wallet_pwd";//重置钱包口令(收银台)
        /// <summary>
        /// From here the names switch to upper case with underscores; the naming style has no
        /// effect on the values, which still follow the same lower-case key format.
        /// </summary>
        public const string AFTER_SALE = "after_sale";//退款管理（线上端)
        public const string ADMIN_REDIRECT = "admin_redirect";//管理员跳转卡商平台（线上端）
        public const string ACCEPT_ORDER = "accept_order";//接单
        public const string REFUSE_ORDER = "refuse_order";//拒单
        public const string CANCEL_ORDER = "cancel_order";//取消订单
        public const string FINISH_ORDER = "completed_send";//完成订单
        public const string ACCEPT_BOOK_ORDER = "reserve_accept";//接受预约订单
        public const string REFUSE_BOOK_ORDER = "reserve_refuse";//拒绝预约订单
        public const string CANCEL_BOOK_ORDER = "reserve_cancel";//取消预约订单
        public const string FINISH_BOOK_ORDER = "reserve_finish";//完成预约订单
        public const string UPDATE_BOOK_ORDER = "reserve_update";//编辑预约订单
        public const string ADD_BOOK_ORDER = "reserve_add";//添加预约订单
        public const string ORDER = "order";//查看外卖订单权限
        public const string RESERVE = "reserve_view";//查看预约订单权限
        public const string InvoiceUpdate = "invoice_update";//修改发票抬头信息（发票列表中“修改”按钮）
        public const string InvoiceOpen = "invoice_open";//发票开具（订单详情页支付时的“开发票”按钮）
        public const string InvoiceView = "invoice_view";//发票管理（发票列表）
        public const string StaffSetting = "staff_setting";//员工设置
        public const string StaffPermission = "staff_permission";//员工权限设置
        public const string ReportBusiness = "report_view";//报表视图
        public const string SettleView = "settlement_view";//结算账单
        public const string SelfInvoiceQrcode = "self_invoice_qrcode";//自助开票码设置
        public const string SaveView = "deposit_view";//寄存管理
        public const string AddSaveOrder = "deposit_order_add";//寄存管理-添加寄存订单
        public const string ChangeSaveProduct = "deposit_order_product_edit";//寄存管理-修改寄存订单
        public const string TakeProduct = "deposit_product_take";//寄存管理-开启取物
        public const string CancelSaveProduct = "deposit_product_cancel";//寄存管理-取消寄存
        public const string TakeExpire= "deposit_expire_take";//寄存管理-逾期取物
        public const string SavePruductDetail = "deposit_product_detail";//寄存管理-寄存物详情（是否可以查服务费支付）
        public const string CancelTakeProduct = "deposit_take_cancel";//寄存管理-取消取物
        public const string GasPayAmount = "gas_pay_amount";//加油支付金额及优惠金额
    }

    /// <summary>
    /// Pairs a key with display text, a type string, tips and HasPermission, which is an int rather
    /// than a bool, so callers test it against a number; every string stays null until set.
    /// </summary>
    class PermissionState {
        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string key;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string tips;

        public string Tips
        {
            get { return tips; }
            set { tips = value; }
        }
        private int hasPermission;

        public int HasPermission
        {
            get { return hasPermission; }
            set { hasPermission = value; }
        }
    }
}
