/*
 * Runs intercepted methods on the UI thread of the form that MxUiManage reports as current,
 * through a Unity call handler that UpdateUIAttribute creates; ActionAttribute is a plain
 * attribute that only carries an integer.
 */
using CashierNew.application.app.manage;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System;
using System.Windows.Forms;

namespace CashierNew.application.app.attribute
{
    class UpdateUIHandle : ICallHandler
    {
        public int Order { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            IMethodReturn messagereturn = null;

            Form form = MxUiManage.getInstance().currForm;

            // With no current form the method runs directly on the calling thread.
            if (form == null)
                return getNext()(input, getNext);

            // Form.Invoke blocks until the delegate has run on the form's thread, so messagereturn
            // is already filled in when it is returned below.
            form.Invoke(new Action(() =>
            {
                messagereturn = getNext()(input, getNext);
            }));

            return messagereturn;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    sealed class UpdateUIAttribute : HandlerAttribute
    {
        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            return new UpdateUIHandle();
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    sealed class ActionAttribute : Attribute
    {
        public int action { get; set; }
    }
}
