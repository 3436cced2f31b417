/*
 * Holds a PolicyInjection-proxied singleton with one TimerAttribute method, plus private methods
 * that run thread-pool and Task work and an asynchronous delegate call with a completion callback.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.form;
using CommonLib;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CashierNew.application.app.controller
{
    class ControllerTest : MarshalByRefObject
    {
        private static ControllerTest instance;

        public static ControllerTest getInstance()
        {
            if (instance == null)
            {
                // Created through PolicyInjection so that calls on the returned proxy pass through
                // the handlers of the method attributes; deriving from MarshalByRefObject is what
                // allows that proxy.
                instance = PolicyInjection.Create<ControllerTest>();
            }

            return instance;
        }

        [TimerAttribute(period = 1000, name = "aaa")]
        public void checkout(string amount)
        {
            Console.WriteLine("权限通过验证：" + amount);
        }

        void test(object state)
        {
        }

        void thread()
        {
            //线程池设置参数
            ThreadPool.SetMaxThreads(20, 20);
            // Asks the pool to keep at least three worker and three completion-port threads ready,
            // after capping both kinds at twenty.
            ThreadPool.SetMinThreads(3, 3);

            //使用线程池
            ThreadPool.QueueUserWorkItem(test);

            //Task异步
            Task task = new Task(() =>
            {
            });

            task.Start();

            task.ContinueWith((Task t) =>//异步完成后，触发函数
            {
            });

            //TaskFactory异步
            Task.Factory.StartNew(() =>
            {
            });
        }

        void json()
        {
        }

        void delegateTest()
        {
            Console.WriteLine("开始烧水了");
            //回调
            IAsyncResult result = new DoWorkHandler(() =>
            {
                Thread.Sleep(5000);
            }).BeginInvoke(CallBack, null);
            // The delegate sleeps five seconds on another thread while this loop prints once a
            // second, so about five progress lines appear before it completes.
            while (!result.IsCompleted)
            {
                Console.WriteLine("水还没烧好，先干点其的他事情吧");
                Thread.Sleep(1000);
            }
            Console.WriteLine("水烧好了");
        }

        //委托回调
        private void CallBack(IAsyncResult result)
        {
            // After printing, EndInvoke on the delegate recovered from the AsyncResult pairs with
            // the BeginInvoke above and ends the asynchronous call.
            Console.WriteLine("水烧好了的回调");
            (((result as System.Runtime.Remoting.Messaging.AsyncResult).AsyncDelegate) as DoWorkHandler).EndInvoke(result);
        }

        //定义委托
        public delegate void DoWorkHandler();
    }
}
