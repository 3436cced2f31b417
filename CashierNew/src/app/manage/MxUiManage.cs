/*
 * Keeps one instance per form type, keyed by the type's full name, for both top-level windows and
 * the pages embedded in them; each is created by reflection on first request and reused
 * afterwards. showForm<T> makes a window current, hides the previous one and remembers the last
 * foreground window of another process. showChildForm<P, C> first shows window P through
 * showForm<P> and sizes it, then puts page C into P's childContainer, moving it there if another
 * window holds it, and hides P's other pages. Public methods tagged with ActionAttribute are
 * recorded per form, so sendMessage can call one by its integer action. A form's Disposed handler
 * drops it from both maps, so the next request makes a new one; calls from other threads reach the
 * forms through Invoke or the captured SynchronizationContext.
 */
using System.Drawing;
using System.Windows.Forms;
using CashierNew.application.app.utils;
using CashierNew.application.view.widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CashierNew.application.app.network;
using CashierNew.application.model;
using log4net;

namespace CashierNew.application.app.manage
{
    /// <summary>
    /// getInstance hands out one shared instance, and the maps below are its state.
    /// </summary>
    internal class MxUiManage
    {
        private static MxUiManage instance;
        /// <summary>
        /// Maps a full type name to the one live form of that type. Windows and pages share this
        /// key space, so a type has at most one entry.
        /// </summary>
        private Dictionary<string, BaseForm> formMap;
        /// <summary>
        /// For each form, maps an action number to the public method tagged with it. When two
        /// methods claim the same number, the first one found is kept.
        /// </summary>
        private Dictionary<BaseForm, Dictionary<int, System.Reflection.MethodInfo>> methodMap;
        /// <summary>
        /// Named timers that cancelTimer closes by name.
        /// </summary>
        private Dictionary<string, System.Timers.Timer> timers;
        public SynchronizationContext UiThread { get => mainThreadContext; }
        public Dictionary<string, System.Timers.Timer> Timers { get => timers; }

        /// <summary>
        /// Set only after a window is created while this is still null, from
        /// SynchronizationContext.Current of that thread. Later windows are shown for the first
        /// time through Send on it.
        /// </summary>
        private SynchronizationContext mainThreadContext;

        /// <summary>
        /// Holds the foreground window of another process. showForm samples it only while the
        /// previous window is missing or not active, and it stays 0 until then.
        /// </summary>
        public nint lastHandle = 0;

        /// <summary>
        /// Compared with the owner of the foreground window, so that windows of this process are
        /// never stored in lastHandle.
        /// </summary>
        private int processId;

        public MxUiManage()
        {
            formMap = new Dictionary<string, BaseForm>();
            methodMap = new Dictionary<BaseForm, Dictionary<int, System.Reflection.MethodInfo>>();
            timers = new Dictionary<string, System.Timers.Timer>();
            processId = System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// 获取单例类
        /// </summary>
        /// <returns></returns>
        public static MxUiManage getInstance()
        {
            if (instance == null)
            {
                instance = new MxUiManage();
            }
            return instance;
        }

        /// <summary>
        /// The window shown last by showForm&lt;T&gt;. lastForm holds the window it replaced and is
        /// reassigned at the start of every showForm&lt;T&gt; call.
        /// </summary>
        public BaseForm currForm { get; set; }

        public BaseForm lastForm { get; set; }

        /// <summary>
        /// The page most recently shown through showChildForm, whichever window holds it. Each
        /// window also keeps its own current page in BaseForm.currChildForm.
        /// </summary>
        public BaseForm currChildForm { get; set; }

        /// <summary>
        /// Expects currForm to be set and runs on the UI thread. Callers reach it directly, through
        /// Invoke, or through the captured context.
        /// </summary>
        private void showForm()
        {
            // While a window of this app is active, lastHandle keeps its earlier value. If the
            // user has switched to another program, that program's window is taken.
            if (lastForm == null || (lastForm != null && !lastForm.IsActivated))
            {
                nint handle = CommonLib.DllUtil.GetForegroundWindow();
                int foreHandle = 0;
                // foreHandle receives the process id that owns the foreground window, which is
                // then compared with processId.
                CommonLib.DllUtil.GetWindowThreadProcessId(handle, out foreHandle);
                if (foreHandle != processId)
                {
                    lastHandle = handle;
                }
            }

            //  如果当前窗口与要显示的窗口不一致，并且之前的窗口与要显示的窗口不是同一台时候
            if (lastForm != currForm)
            {
                // Only one managed window shows at a time. Switching hides the previous window,
                // while showing the same window again keeps it.
                lastForm?.Hide();
            }

            //  显示窗口
            if (!currForm.Visible || currForm.WindowState == FormWindowState.Minimized)
            {
                // A hidden or minimized window is restored and shown, and Show on a hidden
                // BaseForm window runs its initData through VisibleChanged. An already visible
                // window is only brought forward below.
                if (currForm.WindowState == FormWindowState.Minimized)
                {
                    currForm.WindowState = FormWindowState.Normal;
                }
                // Runs before Show, so a window the same size as the previous one appears exactly
                // in its place.
                formShowLocation(lastForm, currForm);
                currForm.Show();
            }
            // Runs on every call, whether or not the window was already visible, so the window
            // always comes forward and stays on top.
            CommonLib.DllUtil.SetForegroundWindow2(currForm.Handle);
            currForm.TopMost = true;
            // Toasts and notices still showing stay above the window now current.
            foreach (Toast toast in Application.OpenForms.OfType<Toast>().Where(t => t.Visible).ToList())
            {
                toast.BringToFront();
            }
        }

        /// <summary>
        /// Adds an existing page to this parent's container if it is missing. A page moved from
        /// another window may still count as visible there: it is hidden first, so that showing it
        /// afterwards loads its data, and its windows are dropped, to be made anew in this one
        /// (BaseForm.dropWindows). It then belongs to this window, which hides it when it shows
        /// another page.
        /// </summary>
        internal void moveChildForm(BaseForm paren, BaseForm childForm)
        {
            if (!paren.childContainer.Controls.Contains(childForm))
            {
                childForm.Hide();
                childForm.dropWindows();
                (childForm.ParentForm as BaseForm)?.childForms.Remove(childForm);
                paren.childForms.Add(childForm);
                paren.childContainer.Controls.Add(childForm);
            }
        }

        /// <summary>
        /// Hides the parent's other pages, sets the parent's title and current page, then shows
        /// this page. A page that was hidden loads its data on Show through
        /// BaseForm.SetVisibleCore.
        /// </summary>
        private void showChildForm(BaseForm parent, BaseForm childForm)
        {
            //  当前子菜单集合
            foreach (var item in parent.childForms)
            {
                //  是否是当前显示的子菜单
                if (item != childForm)
                {
                    item.Hide();
                }
            }

            //  修改父亲菜单对应的标题
            if (!string.IsNullOrEmpty(childForm.Title))
            {
                parent.initTitle(childForm.Title);
            }
            else
            {
                // A page without a Title gets this fixed placeholder rather than keeping the
                // previous page's title.
                parent.initTitle("标题");
            }

            //  当前父亲菜单对应的菜单
            parent.currChildForm = childForm;

            //  当前打开的子菜单
            currChildForm = childForm;

            //  显示子菜单
            childForm.Show();

            //  进行隐藏
            foreach (var item in parent.childForms)
            {
                // This second pass runs after Show and hides any other page that is still visible
                // at this point.
                if (item != childForm && item.Visible)
                {
                    item.Hide();
                }
            }
        }
        /// <summary>
        /// 显示子菜单
        /// </summary>
        /// <typeparam name="P"></typeparam>
        /// <typeparam name="C"></typeparam>
        /// <param name="permission">权限</param>
        public void showChildForm<P, C>(String permission) where P : BaseForm where C : BaseForm
        {
            // An empty permission name means no check is made.
            if (String.IsNullOrEmpty(permission))
            {
                showChildForm<P, C>();
            }
            else
            {
                // When the callback reports false, nothing is shown.
                HttpAction.verifyUserPermission(permission, (bool isPass) =>
                {
                    if (isPass)
                    {
                        showChildForm<P, C>();
                    }
                }, null);
            }
        }
        /// <summary>
        /// isBig selects 920x720 instead of 800x600 and is the only case in which a maximized
        /// window stays maximized. The size is reapplied on every call, replacing any size the user
        /// gave the window.
        /// </summary>
        public void showChildForm<P, C>(bool isBig = false) where P : BaseForm where C : BaseForm
        {
            // A hidden window's pages are hidden before it shows: no page shows along with it, and
            // the page shown below counts as shown, so it loads its data (BaseForm.SetVisibleCore).
            BaseForm window;
            // Applies only to a window that already exists and is hidden; a new window has no
            // pages yet.
            if (formMap.TryGetValue(typeof(P).FullName, out window) && !window.Visible)
            {
                // Invoke runs the hiding on the window's UI thread and waits until it is done.
                window.Invoke(new MainDelegate(delegate { window.childForms.ForEach(item => item.Hide()); }));
            }

            //  获取父亲菜单
            BaseForm paren = showForm<P>();

            int width = 800;
            int height = 600;
            if (isBig)
            {
                width = 920;
                height = 720;
            }

            if (!isBig && paren.WindowState == FormWindowState.Maximized)
            {
                paren.WindowState = FormWindowState.Normal;
            }

            paren.Width = width;
            paren.Height = height;
            Type type = typeof(C);
            string tName = type.FullName;

            //  配置父亲菜单容器
            if (paren.childContainer != null)
            {
                // A window without a childContainer gets no page, and C is neither created nor
                // shown. An existing page of type C is reused wherever it is and moved into P
                // before it shows.
                BaseForm childForm;
                //  如果子菜单中有对应的子菜单时候
                if (formMap.ContainsKey(tName))
                {
                    //  拿到移动的子菜单
                    childForm = formMap[type.FullName];
                    // From another thread, both steps run on P's UI thread inside one Invoke, and
                    // then the method returns.
                    if (paren.InvokeRequired)
                    {
                        paren.Invoke(new MainDelegate(delegate
                        {
                            moveChildForm(paren, childForm);
                            showChildForm(paren, childForm);
                        }));
                        return;
                    }
                    else
                    {
                        //  将其显示到外部的父亲菜单上去
                        moveChildForm(paren, childForm);
                    }
                    showChildForm(paren, childForm);
                    return;
                }

                //  获取需要显示的实例类
                childForm = (BaseForm)type.Assembly.CreateInstance(type.FullName);

                //  这个childform将会是要显示的子窗体
                childForm.IsChildForm = true;

                //  添加到已知窗体集合中去
                formMap.Add(tName, childForm);

                //  创建方法集
                methodMap.Add(childForm, new Dictionary<int, System.Reflection.MethodInfo>());

                //  获取方法
                foreach (var item in type.GetMethods().Where(method => method.GetCustomAttributes(typeof(attribute.ActionAttribute), false).Any()))
                {
                    // The new page is created through its parameterless constructor, marked as a
                    // page and registered in formMap before this point. Each public method
                    // carrying ActionAttribute adds one entry per attribute, and a number that is
                    // already taken keeps its first method.
                    foreach (attribute.ActionAttribute attribute in item.GetCustomAttributes(typeof(attribute.ActionAttribute), false))
                    {
                        if (!methodMap[childForm].ContainsKey(attribute.action))
                        {
                            methodMap[childForm].Add(attribute.action, item);
                        }
                    }
                }

                // The page joins P's page list before it is added to the container.
                paren.childForms.Add(childForm);

                //  显示子菜单
                if (paren.InvokeRequired)
                {
                    // Does the same as the direct branch below, but on P's UI thread. The Disposed
                    // handler frees the type's slots in both maps, so the next request creates a
                    // fresh page.
                    paren.Invoke(new MainDelegate(delegate
                    {
                        //  在子窗口关闭时，进行的操作
                        childForm.Disposed += delegate (object sender, EventArgs e)
                        {
                            //  从已知的方法集中去除
                            methodMap.Remove(childForm);

                            //  从已知方法集中去除  
                            formMap.Remove(childForm.GetType().FullName);
                        };
                        paren.childContainer.Controls.Add(childForm);
                        showChildForm(paren, childForm);
                    }));
                    return;
                }
                else
                {
                    //  当子菜单窗口关闭时候
                    childForm.Disposed += delegate (object sender, EventArgs e)
                    {
                        //  从已知方法集中去除
                        methodMap.Remove(childForm);

                        //  从已知方法集中去除
                        formMap.Remove(childForm.GetType().FullName);
                    };
                    paren.childContainer.Controls.Add(childForm);
                }

                showChildForm(paren, childForm);
            }
        }

        private delegate void MainDelegate();

        /// <summary>
        /// Does nothing without a previous window. Example: going from an 800x600 window at (100,
        /// 50) to another 800x600 window puts the new one at (100, 50); if the sizes differ by even
        /// one pixel, the new window keeps its own start position.
        /// </summary>
        private void formShowLocation(BaseForm lastForm, BaseForm currForm)
        {
            if (lastForm == null)
            {
                return;
            }
            if (currForm != null && currForm != lastForm && lastForm.Width == currForm.Width && lastForm.Height == currForm.Height)
            {
                currForm.StartPosition = FormStartPosition.Manual;
                currForm.Location = new Point(lastForm.Location.X, lastForm.Location.Y);
            }
        }

        public BaseForm showForm<T>() where T : BaseForm
        {
            Type type = typeof(T);
            string tName = type.FullName;
            // lastForm is updated first, even when T is already the current window.
            lastForm = currForm;

            //  判断是否存在这个窗体
            if (formMap.ContainsKey(tName))
            {
                // An existing form is activated and then shown on its own thread, with no new
                // registration.
                currForm = formMap[type.FullName];
                currForm.Activate();
                if (currForm.InvokeRequired)
                {
                    currForm.Invoke(new System.Action(() => { showForm(); }));
                }
                else
                {
                    showForm();
                }
                return currForm;
            }

            // A new window needs a public parameterless constructor. It is added to formMap before
            // it is shown.
            object typeT = type.Assembly.CreateInstance(tName);
            currForm = (BaseForm)typeT;

            //  添加到已知菜单中去
            formMap.Add(tName, currForm);


            //  显示主窗口
            if (mainThreadContext != null)
            {
                // Send runs the delegate on the captured UI context and waits for it to finish.
                mainThreadContext.Send(new SendOrPostCallback(delegate
                {
                    //  当前菜单关闭的时候
                    currForm.Disposed += delegate (object sender, EventArgs e)
                    {
                        //  从已知方法集合中去除
                        methodMap.Remove((BaseForm)sender);

                        //  从已知方法集合中去除
                        formMap.Remove(tName);
                    };
                    showForm();
                }), null);
            }
            else
            {
                //  当前窗口关闭的时候
                currForm.Disposed += delegate (object sender, EventArgs e)
                {
                    //  从已知方法集合中去除
                    methodMap.Remove((BaseForm)sender);

                    //  从已知方法集合中去除
                    formMap.Remove(tName);
                };

                //  进行显示
                showForm();

                //  获取 UI 线程的上下文
                mainThreadContext = SynchronizationContext.Current;
            }

            //  创建方法集
            methodMap.Add(currForm, new Dictionary<int, System.Reflection.MethodInfo>());

            //  方法集
            foreach (var item in type.GetMethods().Where(method => method.GetCustomAttributes(typeof(attribute.ActionAttribute), false).Any()))
            {
                // Action methods are recorded only after the window's first show has returned.
                // Until then, sendMessage finds no entry for this form.
                foreach (attribute.ActionAttribute attribute in item.GetCustomAttributes(typeof(attribute.ActionAttribute), false))
                {
                    if (!methodMap[currForm].ContainsKey(attribute.action))
                    {
                        methodMap[currForm].Add(attribute.action, item);
                    }
                }
            }

            return currForm;
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public void hideForm<T>() where T : BaseForm
        {
            // Hides the registered window or page of type T on its own thread, and the form stays
            // in formMap for the next show. A type that was never shown is ignored.
            Type type = typeof(T);
            string tName = type.FullName;

            //  判断是否存在这个窗体
            if (formMap.ContainsKey(tName))
            {
                if (formMap[type.FullName].InvokeRequired)
                {
                    formMap[type.FullName].Invoke(new System.Action(() => { formMap[type.FullName].Hide(); }));
                    return;
                }
                formMap[type.FullName].Hide();
            }
        }

        /// <summary>
        /// 发送标识信息参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ation">前端-&gt;后台</param>
        /// <param name="param">信息参数</param>
        /// <param name="isMoreParam">是不是多个参数</param>
        public void sendMessage<T>(int ation, object param, bool isMoreParam = false) where T : BaseForm
        {
            // Calls the method registered for this action on the live form of type T. Nothing
            // happens if that form doesn't exist or has no such action.
            Type type = typeof(T);
            string tName = type.FullName;
            if (formMap.ContainsKey(tName))
            {
                //  拿到前端类
                BaseForm form = formMap[type.FullName];

                //  通过方法集判断某个共有方法中是否存在这个标识符
                if (methodMap.ContainsKey(form) && methodMap[form].ContainsKey(ation))
                {
                    //  拿到对应的方法
                    System.Reflection.MethodInfo methodInfo = methodMap[form][ation];

                    //  如果方法存在
                    if (methodInfo != null)
                    {
                        try
                        {
                            // 前端界面将要执行方法
                            if (form.InvokeRequired)
                            {
                                // A null param passes no arguments. With isMoreParam, param must
                                // be an object[] whose items become the arguments, so new object[]
                                // { 5, "a" } calls M(5, "a"). Otherwise param is the single
                                // argument. Invoke waits for the UI thread to finish the call.
                                form.Invoke(new System.Action(() => { methodInfo.Invoke(form, param == null ? null : isMoreParam ? (object[])param : new object[] { param }); }));
                            }
                            else
                            {
                                methodInfo.Invoke(form, param == null ? null : isMoreParam ? (object[])param : new object[] { param });
                            }
                        }
                        catch
                        {
                            // Any exception from the call, such as arguments that don't match the
                            // method, ends here and is only written to the console.
                            System.Console.WriteLine("这里异常");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 发送标识
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ation"></param>
        public void sendMessage<T>(int ation) where T : BaseForm
        {
            // Calls the action's method with no arguments.
            this.sendMessage<T>(ation: ation, null);
        }

        /// <summary>
        /// An unknown timer name is ignored.
        /// </summary>
        public void cancelTimer(string name)
        {
            if (Timers.ContainsKey(name))
            {
                Timers[name].Close();
            }
        }

        /// <summary>
        /// 收银界面显示
        /// </summary>
        public void showCheckoutForm()
        {
            // IsOpenSkuProduct takes precedence over every other setting and opens
            // FormCheckoutMini even when GasSwitch is 1.
            if (CashierPool.checkoutSetting.IsOpenSkuProduct)
            {
                showForm<view.form.FormCheckoutMini>();
                return;
            }
            //  加油店
            if (CashierPool.loginResult.ShopInfo.GasSwitch == 1)
            {
                // When GasSwitch is 1, the checkout page is embedded in FormMain, even if
                // IsSmallWindow is set.
                showChildForm<view.form.FormMain, view.form.ChildCheckout>();
                return;
            }
            //  迷你收银
            if (CashierPool.checkoutSetting.IsSmallWindow)
            {
                showForm<view.form.FormCheckoutMini>();
                return;
            }
            //  老板账户 && 非加油店
            showChildForm<view.form.FormMain, view.form.ChildCheckout>();
        }

        /// <summary>
        /// 订单界面显示
        /// </summary>
        public void showOrderForm()
        {
            // If the module is not open, ChildNotOpen is shown in the same window instead of the
            // order page.
            if (CashierPool.isModuleOpen)
            {
                showChildForm<view.form.FormMain, view.form.ChildOrder>();
                return;
            }
            showChildForm<view.form.FormMain, view.form.ChildNotOpen>();
        }
    }
}
