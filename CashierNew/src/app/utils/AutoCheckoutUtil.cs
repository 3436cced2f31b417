using CashierNew.application.model.result;

namespace CashierNew.application.app.utils
{
    /// <summary>
    /// 自动收款：收款成功后向前台的收银软件按录好的按键和鼠标步骤操作。
    /// 替身：Linux 下没有别的收银软件窗口能收这些按键（Windows 的 keybd_event/mouse_event），什么也不做。
    /// </summary>
    class AutoCheckoutUtil
    {
        public static void executeKeyboardCommand(PayResult payResult, bool isGas)
        {
        }
    }
}
