using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The client as the program joins it, against the server stand-in (stubs/server) on
    /// 127.0.0.1: one server process and one UI thread with a current form for the whole run.
    /// </summary>
    public class ClientFixture : IDisposable
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ClientFixture).Assembly.Location), "../../../../.."));

        private Process server;

        private Thread ui;

        public BaseForm Host { get; private set; }

        public ClientFixture()
        {
            // Many tests' requests overlap in one process: more connections and pool threads than
            // a single cashier needs.
            ServicePointManager.DefaultConnectionLimit = 64;
            ThreadPool.SetMinThreads(64, 64);
            string exe = Path.Combine(Repo, "stubs/server/bin/" + (Environment.GetEnvironmentVariable("BUILD_SLOT") ?? "Debug") + "/net48/CashierServer.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            info.EnvironmentVariables["TZ"] = "Asia/Shanghai";
            server = Process.Start(info);
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            waitFor(() => portOpen(18080) && portOpen(18081), 30000, "server stand-in did not start");

            ManualResetEvent ready = new ManualResetEvent(false);
            Exception error = null;
            ui = new Thread(() =>
            {
                try
                {
                    Host = MxUiManage.getInstance().showForm<HostForm>();
                }
                catch (Exception e)
                {
                    error = e;
                }
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne(30000);
            if (Host == null)
            {
                throw new InvalidOperationException("no UI thread", error);
            }
        }

        /// <summary>
        /// Runs f on the UI thread and returns its result.
        /// </summary>
        public T OnUi<T>(Func<T> f)
        {
            T result = default(T);
            OnUi(() => { result = f(); });
            return result;
        }

        /// <summary>
        /// Runs a on the UI thread; a call that opens a modal dialog returns after 20 s with an
        /// error instead of hanging the run.
        /// </summary>
        public void OnUi(Action a)
        {
            Exception error = null;
            IAsyncResult r = uiTarget().BeginInvoke(new Action(() =>
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (!r.AsyncWaitHandle.WaitOne(20000))
            {
                throw new TimeoutException("UI call did not return (a modal dialog left open?)");
            }
            if (error != null)
            {
                throw new System.Reflection.TargetInvocationException(error);
            }
        }

        /// <summary>
        /// Closes the dialogs and windows a test left open, so the next test starts at the host.
        /// </summary>
        public void Reset()
        {
            for (Form modal = topModal(); modal != null; modal = topModal())
            {
                IAsyncResult r = modal.BeginInvoke(new Action(modal.Close));
                if (!r.AsyncWaitHandle.WaitOne(3000))
                {
                    // A dialog opened inside an invoked call blocks further invokes under Mono.
                    modal.Close();
                }
                waitFor(() => !modal.Visible || modal.IsDisposed, 5000, "a dialog did not close");
            }
            // Answers reach the client through the current form: each test starts at the host.
            MxUiManage.getInstance().currForm = Host;
        }

        /// <summary>
        /// Under Mono a modal dialog's loop runs only its own invokes: calls go through the top one.
        /// </summary>
        private Control uiTarget()
        {
            return (Control)topModal() ?? Host;
        }

        private static Form topModal()
        {
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.IsHandleCreated && !f.IsDisposed);
                }
                catch (InvalidOperationException)
                {
                    Thread.Sleep(50);
                }
            }
            return null;
        }

        /// <summary>
        /// Password login through HttpAction, as the login window does it.
        /// </summary>
        public void Login(string user = "admin", string psw = "123456")
        {
            if (CashierPool.loginResult != null && CashierPool.loginResult.UserInfo.Username == user)
            {
                return;
            }
            bool? result = null;
            OnUi(() => HttpAction.Login(user, psw, "", false, b => result = b));
            waitFor(() => result.HasValue, 15000, "no login answer");
            Assert.True(result.Value);
            waitFor(() => CashierPool.checkoutSetting != null && CashierPool.permissionResult != null, 15000, "initLogin did not run");
        }

        /// <summary>
        /// The server stand-in's own state, read through its admin endpoint.
        /// </summary>
        public JObject Admin(string path, object body = null)
        {
            using (WebClient c = new WebClient())
            {
                c.Encoding = Encoding.UTF8;
                c.Headers.Add("Content-Type", "application/json");
                return JObject.Parse(c.UploadString("http://127.0.0.1:18080/admin/" + path, body == null ? "{}" : Newtonsoft.Json.JsonConvert.SerializeObject(body)));
            }
        }

        public static void waitFor(Func<bool> condition, int ms, string message)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException(message);
                }
                Thread.Sleep(50);
            }
        }

        private static bool portOpen(int port)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    c.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Close dialogs, log out and end the UI thread, so that the test domain can unload.
            try
            {
                Reset();
            }
            catch (TimeoutException)
            {
            }
            try
            {
                OnUi(() =>
                {
                    if (CashierPool.loginResult != null)
                    {
                        CashierNew.application.app.controller.InitController.getInstance().logout();
                    }
                    Application.ExitThread();
                });
            }
            catch (TimeoutException)
            {
            }
            ui.Join(10000);
            try
            {
                server.Kill();
            }
            catch
            {
            }
        }
    }

    public class HostForm : BaseForm
    {
    }

    [CollectionDefinition("client")]
    public class ClientCollection : ICollectionFixture<ClientFixture>
    {
    }
}
