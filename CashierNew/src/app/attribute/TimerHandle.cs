using CashierNew.application.app.manage;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace CashierNew.application.app.attribute
{
    /// <summary>
    /// Handler of [Timer]: a call starts a repeating System.Timers.Timer that calls the method
    /// every period ms (the first time after one period). The timer is kept in
    /// MxUiManage.Timers[name], replacing and closing an earlier timer of that name;
    /// MxUiManage.cancelTimer(name) stops it.
    /// </summary>
    class TimerHandle : ICallHandler
    {
        public int Order { get; set; }
        public int period { get; set; }
        public string name { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            MxUiManage manage = MxUiManage.getInstance();
            lock (manage.Timers)
            {
                if (manage.Timers.ContainsKey(name))
                {
                    manage.Timers[name].Close();
                }
                var next = getNext();
                System.Timers.Timer timer = new System.Timers.Timer(period);
                timer.AutoReset = true;
                timer.Elapsed += delegate
                {
                    next(input, getNext);
                };
                manage.Timers[name] = timer;
                timer.Start();
            }
            return input.CreateMethodReturn(null);
        }
    }
}
