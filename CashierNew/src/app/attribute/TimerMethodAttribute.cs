/*
 * Declares a method-level Unity handler attribute whose period and name settings are copied into a
 * TimerHandle, plus a set of string action names for timed work.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System;
using System.Windows.Forms;

namespace CashierNew.application.app.attribute
{
    [AttributeUsage(AttributeTargets.Method)]
    class TimerAttribute : HandlerAttribute
    {
        public int period { get; set; }
        public string name { get; set; }

        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            // A new handler is built on each CreateHandler call and carries the period and name
            // given on the attribute, e.g. period = 1000 and name = "aaa" on
            // ControllerTest.checkout.
            return new TimerHandle() { period = this.period, name = this.name };
        }
    }

    //自定义函数中使用的action类型
    public class TimersAction
    {

        /// <summary>
        /// 清空ai点单记录
        /// </summary>
        public const string CLEAR_HISTORY_ID = "clearHistoryId";

        /// <summary>
        /// 检查到广播更新
        /// </summary>
        public const string START_CHECK_BROADCAST = "startCheckBroadcast";

        /// <summary>
        /// 检查订单更新
        /// </summary>
        public const string START_CHECK_ORDER = "startCheckOrder";

        /// <summary>
        /// 扫码常开检查
        /// </summary>
        public const string SCAN_ALWAYS_ONLINE = "scanAlwayOnline";

        /// <summary>
        /// 静默更新检查
        /// </summary>
        public const string START_CHECK_PROCESS = "startCheckProcess";
    }
}
