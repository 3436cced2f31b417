/*
 * Starts the cashier program and owns its lifetime. Main enables visual styles, configures file
 * logging, hooks the global exception events to WriteLog, and runs the startup steps of
 * ProxyController and InitController. It then shows the login window and enters a message loop
 * that has no main form. Exit and logout share one pattern: with force false they ask first and
 * call themselves again with force true on confirmation. With force true they log out on the
 * server only if someone is logged in.
 */
using System;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.utils;
using CashierNew.application.model;
using CashierNew.application.view.form;
using log4net.Appender;
using log4net.Layout;

namespace CashierNew
{
    /// <summary>
    /// 程序入口：日志、代理、初始化、定时任务，然后显示登录窗口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Captured once, when the class is first used, from the running executable.
        /// </summary>
        public static string APP_PATH = Application.ExecutablePath;

        /// <summary>
        /// Set once exit is under way, so that a second Exit(true) returns without logging out
        /// again.
        /// </summary>
        private static bool isExiting = false;

        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created. SetCompatibleTextRenderingDefault
            // throws once the first window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            initLog();
            // ThreadException covers exceptions on the UI thread. Handling it here logs and
            // uploads them instead of ending the program.
            Application.ThreadException += (sender, e) => WriteLog(e.Exception, "ThreadException");
            // ExceptionObject need not be an Exception, so the as-cast can yield null. WriteLog
            // then records just the text "UnhandledException".
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => WriteLog(e.ExceptionObject as Exception, "UnhandledException");

            ProxyController.getInstance().initProxy();
            InitController.getInstance().initlalize();
            // [Timer] 标记的方法经拦截后按周期重复执行
            InitController.getInstance().clearHistoryId();
            InitController.getInstance().checkBroadcast();

            MxUiManage.getInstance().showForm<FormLogin>();
            // Run without a form keeps the message loop alive as forms are closed and replaced.
            // Only Exit, through Application.Exit, ends it.
            Application.Run();
        }

        /// <summary>
        /// 日志写到 data/log/ 下（日志上传从那里打包）
        /// </summary>
        private static void initLog()
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level - %message%newline%exception");
            layout.ActivateOptions();
            RollingFileAppender appender = new RollingFileAppender
            {
                File = AppDomain.CurrentDomain.BaseDirectory + "data/log/",
                AppendToFile = true,
                // 每次写入时打开文件：日志上传删掉 data/log/ 后照样重新建出来
                LockingModel = new FileAppender.MinimalLock(),
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyyMMdd'.log'",
                StaticLogFileName = false,
                Encoding = System.Text.Encoding.UTF8,
                Layout = layout
            };
            appender.ActivateOptions();
            // Attaches the appender to the repository of this assembly, so loggers created from it
            // write to data/log/ in the layout above.
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Program).Assembly), appender);
        }

        /// <summary>
        /// 记录异常；isUpload 为 true 时同时上报（HttpAction.uploadException 只在正式版上报）
        /// </summary>
        public static void WriteLog(Exception ex, string msg = "", bool isUpload = true)
        {
            // Returns only when there is neither an exception nor a message. A null exception with
            // text still gets logged.
            if (ex == null && string.IsNullOrEmpty(msg))
            {
                return;
            }
            // With an exception, the text is the message, a newline, then the exception's full
            // text. For example, msg "ThreadException" gives "ThreadException\n" followed by the
            // exception.
            string text = ex == null ? msg : string.Format("{0}\n{1}", msg, ex);
            LogHelper.Error(text);
            if (isUpload)
            {
                HttpAction.uploadException(text);
            }
        }

        /// <summary>
        /// 退出程序；force 为 false 时先询问
        /// </summary>
        public static void Exit(bool force)
        {
            if (!force)
            {
                // Returns right after the dialog is shown. The actual exit happens only in the
                // callback, and only when b is true.
                DialogManage.getInstance().showConfirmDialog("确定退出收银程序？", delegate (bool b)
                {
                    if (b)
                    {
                        Exit(true);
                    }
                });
                return;
            }
            if (isExiting)
            {
                return;
            }
            isExiting = true;
            if (CashierPool.loginResult != null)
            {
                // Logs out on the server only when a login result exists, so exiting from the
                // login window skips it.
                InitController.getInstance().logout();
            }
            Application.Exit();
            // Environment.Exit(0) ends the process with code 0 even if other threads are still
            // running after the message loop stops.
            Environment.Exit(0);
        }

        /// <summary>
        /// 注销并回到登录窗口；force 为 false 时先询问；keepLogin 为 false 时登录窗口不自动登录、不带出密码（交班后换人）
        /// </summary>
        public static void logout(bool force, bool keepLogin)
        {
            if (!force)
            {
                DialogManage.getInstance().showConfirmDialog("确定注销当前账号？", delegate (bool b)
                {
                    if (b)
                    {
                        logout(true, keepLogin);
                    }
                });
                return;
            }
            Form form = MxUiManage.getInstance().currForm;
            if (form != null && form.InvokeRequired)
            {
                // A call from another thread is queued onto the current form's UI thread. The
                // method re-enters there with force already true, so the user is not asked twice.
                form.BeginInvoke(new Action(() => logout(true, keepLogin)));
                return;
            }
            if (CashierPool.loginResult != null)
            {
                InitController.getInstance().logout();
            }
            // Set before showForm, so the value is already in place when the login window comes
            // up.
            FormLogin.keepLogin = keepLogin;
            MxUiManage.getInstance().showForm<FormLogin>();
        }
    }
}
