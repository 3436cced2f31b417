/*
 * Drives the application's self-update. CheckUpdate resets the shared state and asks the server
 * through HttpAction while a loading dialog shows. CheckFinish closes that dialog and, if
 * updateDatas holds entries, offers a dialog whose install action calls StartUpdate. StartUpdate
 * stops helper processes, launches Update.exe with configuration URLs and version codes, and exits
 * the app. CheckUpdateExe reports the build number of the local Update.exe once per run, and
 * DownloadFile fetches a zip in the background and unpacks it into the base directory.
 */
using CashierNew.application.app.controller.scaner;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.Properties;
using CommonLib;
using CommonLib.utils;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using System.Windows.Forms;

namespace CashierNew.application.app.utils
{
    class UpdateHelper
    {


        /// <summary>
        /// Shared between calls: cleared by CheckUpdate and read by CheckFinish, whose install
        /// action takes its last entry as the target when none was requested.
        /// </summary>
        public static List<UpdateData> updateDatas = new List<UpdateData>();

        /// <summary>
        /// Target version passed to Update.exe; 0 means none was chosen, so CheckFinish substitutes
        /// the VersionCode of the last entry in updateDatas.
        /// </summary>
        public static int VersionCode = 0;

        //检测更新
        public static void CheckUpdate(int versionCode = 0)
        {
            DialogManage.getInstance().showLoadingDialog("正在检查更新中...", () =>
                {
                    VersionCode = versionCode;

                    // Clearing before the request keeps entries from an earlier check from being
                    // offered again.
                    updateDatas.Clear();
                    HttpAction.CheckUpdate(-1);
                });
        }

        //开始更新
        public static void StartUpdate()
        {
            // Every process with this name is stopped, and the scanner executable is told to exit,
            // before the updater is launched.
            foreach (var process in Process.GetProcessesByName("MxService"))
            {
                process.Kill();
            }
            ScanerController.getInstance().StartOrExitExe(false);
            // Arguments in order: quoted HTTP URL, update-check URL, key, app type, the current
            // build number, the target VersionCode, then the quoted app path; the quotes keep
            // values containing spaces as single arguments.
            if (
                !SystemUtil.startProcess(
                    AppDomain.CurrentDomain.BaseDirectory + 
                    "Update.exe",
                    string.Format("\"{0}\"", MxConfig.Default.URL_HTTP),
                    string.Format("\"{0}\"", MxConfig.Default.URL_CHECK_UPDATE),
                    string.Format("\"{0}\"", MxConfig.Default.URL_KEY),
                    string.Format("\"{0}\"", MxConfig.Default.APP_TYPE),
                    getVersionCode(), VersionCode.ToString(),
                    string.Format("\"{0}\"",Program.APP_PATH)))
            {
                // On launch failure the app keeps running, although the helper processes stopped
                // above stay stopped.
                DialogManage.getInstance().showErrorDialog("启动更新程序失败，请检测\"Update.exe\"是否已损坏");
                return;
            }
            

            // Exit happens only after Update.exe has been started.
            Program.Exit(true);
        }

        public static string getVersionCode()
        {
            string version = Application.ProductVersion.ToString();

            return version.Substring(version.LastIndexOf(".")+1);

        }


        public static string getVersionName()
        {
            string version = Application.ProductVersion.ToString();
            
            return version.Substring(0, version.LastIndexOf("."));
        }

        public static void CheckFinish()
        {
            DialogManage.getInstance().closeLoadingDialog();

            if (updateDatas.Count > 0)
            {
                var UI = new CheckUpdateDialog(() =>
                {
                    //立即安装

                    if (VersionCode == 0)
                    {
                        // Safe to call Last here because the Count check above ensures the list is
                        // not empty.
                        VersionCode = updateDatas.Last().VersionCode;
                    }

                    StartUpdate();

                });

                UI.Show();

            }
            else
            {
                DialogManage.getInstance().showToast("已是最新版本!", 2);
            }
        }


        private static Boolean isFirst = true;

        //检查Update.Exe
        public static void CheckUpdateExe()
        {
            if (!isFirst)
            {
                return;
            }
            // The flag is cleared before the try, so a failed check is not retried during this
            // run.
            isFirst = false;

            string path = AppDomain.CurrentDomain.BaseDirectory + "Update.exe";
            try
            {

                FileInfo fi = new FileInfo(path);

                if (fi != null && fi.Exists)
                {
                    //存在
                    var version = FileVersionInfo.GetVersionInfo(path);

                    string fileVersion = version.FileVersion;

                    int code = Int32.Parse(fileVersion.Substring(fileVersion.LastIndexOf('.') + 1));

                    HttpAction.CheckUpdateExe(code, null);


                }
            }
            catch (Exception err)
            {
                Program.WriteLog(err, "checkUpdateExe", false);
            }
        }



        public static void DownloadFile(UpdateData  data)
        {
            string zipName = AppDomain.CurrentDomain.BaseDirectory + "updateExe.zip";

            if (data == null)
            {
                return;
            }

            // Runs on the thread pool so the caller returns at once; the download itself is also
            // asynchronous.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    WebClientPro wc = new WebClientPro(30000);

                    // When the download completes, the zip is extracted into the base directory
                    // and then deleted; errors are logged, not rethrown, because this runs in an
                    // event callback.
                    wc.DownloadFileCompleted += (sender, e) =>
                    {
                        try
                        {
                            //下载完成，解压包到Update.Exe
                            string filePath = zipName;
                            string outPath = AppDomain.CurrentDomain.BaseDirectory;

                            ZipUtil.Decompress(filePath, outPath);

                            FileUtil.DeleteFile(zipName);
                        }
                        catch (Exception err)
                        {
                            Program.WriteLog(err, "DownloadFileCompleted", false);
                        }
                    };

                    // The handler is attached before starting, so the completion event cannot be
                    // missed; a malformed DownloadUrl makes the Uri constructor throw into the
                    // outer catch.
                    wc.DownloadFileAsync(new Uri(data.DownloadUrl), zipName);

                }
                catch
                    (Exception err)
                {
                    Program.WriteLog(err, "DownloadFile", false);
                }
            });
        }







    }
}
