namespace CashierNew.application.app.controller
{
    /// <summary>
    /// What the cashier sends to the face-pay terminal (FaceController.sendData).
    /// </summary>
    public enum FunctionId
    {
        PAY,//发起支付
        PAY_RESULT,//支付结果
        MEMBER,//会员
        BACK_MAIN,//返回首页
        APPLET//小程序
    }
}
