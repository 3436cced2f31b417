/*
 * A Unity interception call handler that hands each intercepted call straight to the next handler
 * in the pipeline and returns that handler's result unchanged.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System.Collections;

namespace CashierNew.application.app.attribute
{
    class LimitClickHandle : ICallHandler
    {
        public int Order { get; set; }
        public int second { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            IList inputs = input.Inputs;

            return getNext()(input, getNext);
        }
    }
}
