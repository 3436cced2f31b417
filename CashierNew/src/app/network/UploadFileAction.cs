/*
 * Packs the local log folder into a zip and uploads it to the server on a background task,
 * reporting the outcome to the user through toasts. Nothing happens when no one is logged in. The
 * task copies user_config.xml into the log folder as a .log file, zips the *.log files and posts
 * the zip as multipart form data with signed headers. It deletes the log folder only after the
 * server reports status 1, then removes the zip and the config copy.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using CommonLib;
using CommonLib.utils;
using RestSharp;

using CashierNew.application.app.manage;
using CashierNew.application.data.result;
using CashierNew.application.model;
using CashierNew.application.model.result;
using CashierNew.application.app.utils;
using log4net;

namespace CashierNew.application.app.network
{
    public class UploadFileAction
    {
        /// <summary>
        /// KEY is only mixed into the signature and is never sent as a header; HTTP is the base
        /// address that the upload path is appended to.
        /// </summary>
        public static string KEY = Properties.MxConfig.Default.URL_KEY;
        public static string HTTP = Properties.MxConfig.Default.URL_HTTP;
        /// <summary>
        /// Both paths sit under the application's base directory, and the zip is written beside the
        /// log folder rather than inside it.
        /// </summary>
        private static string pathFile = AppDomain.CurrentDomain.BaseDirectory + "data/log/";
        private static string logFile = AppDomain.CurrentDomain.BaseDirectory + "data/log.zip";
        public static void uploadLogFile()
        {
            if (CashierPool.loginResult == null)
            {
                return;
            }
            // The upload runs on a thread-pool task, so this method returns at once and each
            // outcome is reported by toast.
            Task.Factory.StartNew(() =>
            {
                if (!FileUtil.DirectoryExist(pathFile))
                {
                    FileUtil.CreateDirectory(pathFile);
                }
                string config = AppDomain.CurrentDomain.BaseDirectory + "data/xml/user_config.xml";
                string configlog = AppDomain.CurrentDomain.BaseDirectory + "data/log/user_config.log";
                // The config copy ends in .log so the *.log filter below packs it along with the
                // logs; an older copy is overwritten.
                if (System.IO.File.Exists(config))
                {
                    System.IO.File.Copy(config,configlog, true);
                }
                if (FileUtil.GetAllFileNameInDirectoryRecursive(pathFile) == null || FileUtil.GetAllFileNameInDirectoryRecursive(pathFile).Count == 0)
                {
                    DialogManage.getInstance().showToast("当前无日志可上传");
                    return;
                }
                // A false return from ZipCompress aborts the upload with a toast.
                if (!ZipUtil.ZipCompress(pathFile, logFile, "*.log"))
                {
                    DialogManage.getInstance().showToast("日志文件出错");
                    return;
                }
                if (!System.IO.File.Exists(logFile))
                {
                    DialogManage.getInstance().showToast("暂无日志文件");
                    return;
                }
                RestClient client = new RestClient(HTTP+ "/api/Log/uploadLog");
                client.Timeout = -1;//无限时
                RestRequest request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "multipart/form-data");
                string accessToken = "";
                accessToken = CashierPool.loginResult.AccessToken;
                string appType = Properties.MxConfig.Default.APP_TYPE;
                string appVersion = UpdateHelper.getVersionName();
                string lang = "zh-cn";
                string nonceStr = RandomUtil.getRandomString(16, STRING_TYPE.LETTER_NUM);
                string timestamp = DateTimeUtil.getTimestamp().ToString();
                string uuid = RandomUtil.getUUIDNoLine();
                // The signature is the MD5 of the seven header values in this fixed order,
                // followed by an empty body [] and the key; the headers below reuse exactly these
                // values.
                string sign = MD5Util.getMD5Code(new StringBuilder("accessToken=").Append(accessToken)
                                                     .Append("&appType=").Append(appType)
                                                     .Append("&appVersion=").Append(appVersion)
                                                     .Append("&lang=").Append(lang)
                                                     .Append("&nonceStr=").Append(nonceStr)
                                                     .Append("&timestamp=").Append(timestamp)
                                                     .Append("&uuid=").Append(uuid)
                                                     .Append("&body=[]")
                                                     .Append("&key=").Append(KEY)
                                                     .ToString());
                request.AddHeader("accessToken", accessToken);
                request.AddHeader("appType", appType);
                request.AddHeader("appVersion", appVersion);
                request.AddHeader("lang", lang);
                request.AddHeader("nonceStr", nonceStr);
                request.AddHeader("timestamp", timestamp);
                request.AddHeader("uuid", uuid);
                request.AddHeader("sign", sign);
                request.AddHeader("isCamel", "1");
                request.AddHeader("user-agent", $"{appType}+{appVersion}");
                // The zip is sent in the logFile form field.
                request.AddFile("logFile", logFile);
                IRestResponse response = client.Execute(request);
                // An empty body, or one starting with '<', is not JSON, so it is reported as a
                // server error without being parsed.
                if (string.IsNullOrEmpty(response.Content) || response.Content.StartsWith("<"))
                {
                    DialogManage.getInstance().showToast("服务器出错，请通知技术人员");
                }
                else
                {
                    HttpResult result = Json.parseObject<HttpResult>(response.Content);
                    // Only status 0 and status 1 are reported; any other status shows nothing.
                    switch (result.status)
                    {
                        case 0:
                            DialogManage.getInstance().showToast("上传失败");
                            break;
                        case 1:
                            DialogManage.getInstance().showToast("上传成功");
                            // The whole log folder is removed only after a confirmed upload; the
                            // next call recreates it.
                            FileUtil.DeleteDirectory(pathFile);
                            break;
                    }
                }
                // This cleanup runs after any response, but the early returns above skip it.
                FileUtil.DeleteFile(logFile);
                FileUtil.DeleteFile(configlog);
            });
        }
    }

}
