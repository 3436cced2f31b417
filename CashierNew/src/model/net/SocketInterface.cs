namespace CashierNew.application.model.net
{
    class SocketInterface
    {
        /// <summary>
        /// 心跳
        /// </summary>
        public const int HEART = 1;

        /// <summary>
        /// 登录
        /// </summary>
        public const int LOGIN = 1000;

        /// <summary>
        /// 校验时间
        /// </summary>
        public const int CHECK_TIME = 1001;

        /// <summary>
        /// 微信支付宝（非主扫）
        /// </summary>
        public const int MICRO_PAY = 1003;

        /// <summary>
        /// 自助会员充值
        /// </summary>
        public const int RECHARGE = 1004;

        /// <summary>
        /// 微信支付宝（非会员业务、非外卖业务）
        /// </summary>
        public const int MICRO_PAY_NEW = 1007;

        /// <summary>
        /// 上传会员账户充值
        /// </summary>
        public const int RECHARGE_NEW = 1008;
        
        /// <summary>
        /// 优惠卷算价
        /// </summary>
        public const int CALCULATE_PAY_COUPON = 1006;

        /// <summary>
        /// 广播
        /// </summary>
        public const int PUSH_BROADCAST = 2000;

        /// <summary>
        /// 接单推送
        /// </summary>
        public const int PUSH_ORDER = 2001;

        /// <summary>
        /// 登录占用推送
        /// </summary>
        public const int LOGIN_OCCUPY = 2002;

        /// <summary>
        /// 升级推送
        /// </summary>
        public const int CHECK_UPDATE = 2003;

        /// <summary>
        /// 取消付款
        /// </summary>
        public const int PUSH_CANCEL_PAY = 2004;
        /// <summary>
        /// 拒绝外卖订单
        /// </summary>
        public const int TAKEOUT_REDEPLOY_ORDER = 2005;

        public const int PUSH_VERIFY_SELF = 2009;
        /// <summary>
        /// 后台改变中选车牌核销消费金绑定支付方式
        /// </summary>
        public const int PUSH_VERIFY_POINT = 2010;

        /// <summary>
        /// 卡维预付卡推送
        /// </summary>
        public const int PUSH_PAYMENT_CARD = 2011;
    }
}
