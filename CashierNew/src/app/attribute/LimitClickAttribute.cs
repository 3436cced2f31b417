using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System;

namespace CashierNew.application.app.attribute
{
    /// <summary>
    /// Marks a method that should not run again within second seconds; LimitClickHandle carries
    /// the value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class LimitClickAttribute : HandlerAttribute
    {
        public int second { get; set; }

        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            return new LimitClickHandle() { second = this.second };
        }
    }
}
