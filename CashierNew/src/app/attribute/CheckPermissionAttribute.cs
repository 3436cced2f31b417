using CashierNew.application.app.network;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System;

namespace CashierNew.application.app.attribute
{
    /// <summary>
    /// Lets the call through only when HttpAction.verifyUserPermission passes permission: a key
    /// held by the login passes at once; an "operate" key opens PermissionDialog and the call runs
    /// when another staff member authorises it; otherwise the server decides.
    /// </summary>
    class CheckPermissionHandle : ICallHandler
    {
        public int Order { get; set; }
        public string permission { get; set; }

        /// <summary>
        /// A pass reported at once returns the real result. A later pass (dialog or server) runs
        /// the call then, and the caller gets an empty return now; a refusal never runs it.
        /// </summary>
        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            IMethodReturn methodReturn = null;
            HttpAction.verifyUserPermission(permission, (bool isPass) =>
            {
                if (isPass)
                {
                    methodReturn = getNext()(input, getNext);
                }
            });
            return methodReturn ?? input.CreateMethodReturn(null);
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    sealed class CheckPermissionAttribute : HandlerAttribute
    {
        public string permission { get; set; }

        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            return new CheckPermissionHandle() { permission = this.permission };
        }
    }
}
