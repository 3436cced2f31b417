/*
 * Starts an asynchronous file download that reports progress and outcome through one shared static
 * callback, and looks up a remote file's size over HTTP(S) or FTP as a readable string.
 * startDownload stores the callback in the static action field before it wires the WebClientPro
 * events, so both event handlers call whatever callback the most recent startDownload set.
 * Progress percentages and the two status codes all travel through that same int callback.
 */
using CashierNew.application.app.network;
using System;
using System.IO;
using System.Security.Policy;

namespace CashierNew.application.app.utils
{
    public class FileDownloadUtil
    {
        /// <summary>
        /// Both status codes lie outside the 0–100 range of progress percentages, so a single
        /// Action&lt;int&gt; can tell progress apart from the final outcome.
        /// </summary>
        public const int STATUS_CANCELLED = -1001;
        public const int STATUS_COMPLETED = 1001;
        /// <summary>
        /// Neither default is read inside this class; callers pass them to startDownload.
        /// </summary>
        public static String URL = "https://pos.example/download/file/ocr_xp.zip";
        public static String SAVE_PATH = AppDomain.CurrentDomain.BaseDirectory + "//ocr_xp.zip";

        /// <summary>
        /// Shared by every download, so a later startDownload call replaces the callback that
        /// earlier downloads still in progress will report to.
        /// </summary>
        public static Action<int> action = null;

        public static void startDownload(String url, String savePath, Action<int> a = null)
        {
            try
            {
                action = a;
                WebClientPro wc = new WebClientPro(30000);
                wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
                wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
                // DownloadFileAsync returns at once and results arrive later through the two
                // handlers. Only exceptions thrown during setup, such as an invalid URI in new
                // Uri, are caught here, and no status is reported for those.
                wc.DownloadFileAsync(new Uri(url), savePath);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Wc_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            action?.Invoke(e.ProgressPercentage);
        }
        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A failed download is reported as STATUS_CANCELLED, the same as a cancelled one.
            if (e.Cancelled || e.Error != null)
            {
                action?.Invoke(STATUS_CANCELLED);
                return;
            }
            action?.Invoke(STATUS_COMPLETED);
        }

        public static String GetInfo(String URL)
        {
            String info = "";
            long ContentL = 0;
            // The scheme test ignores case because the URL is lowercased first; the parameter URL
            // hides the static field of the same name. GetResponse is not inside a try, so network
            // errors reach the caller.
            if (URL.ToLower().StartsWith("http://") || URL.ToLower().StartsWith("https://"))
            {
                System.Net.HttpWebRequest httpR;//HTTP请求
                System.Net.HttpWebResponse httpP;//HTTP响应

                httpR = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(URL);
                httpR.MaximumAutomaticRedirections = 4;//最多执行4次HTTP重定向
                httpR.MaximumResponseHeadersLength = 4;//响应头的最大长度
                httpR.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置请求的身份验证信息
                httpP = (System.Net.HttpWebResponse)httpR.GetResponse();//获取响应

                // ContentLength is -1 when the server sends no length, and GetSize then formats
                // that in its KB branch.
                ContentL = httpP.ContentLength;//得到要下载文件的大小(字节)

                httpP.Close();//关闭响应
                Console.WriteLine("ContentL=" + ContentL);
                info += GetSize(ContentL);
            }
            else if (URL.ToLower().StartsWith("ftp://"))
            {
                System.Net.FtpWebRequest ftpR;//FTP请求
                System.Net.FtpWebResponse ftpP;//FTP响应

                ftpR = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(URL);
                // GetFileSize asks the server for the size only, so ContentLength is read without
                // transferring the file.
                ftpR.Method = System.Net.WebRequestMethods.Ftp.GetFileSize;//获取FTP服务器上文件的大小

                ftpR.UseBinary = true;//设置为TRUE就是用二进制模式，FALSE则为ASCII文本模式
                ftpP = (System.Net.FtpWebResponse)ftpR.GetResponse();//获取FTP响应
                System.IO.Stream resStrm = ftpP.GetResponseStream();//获取FTP响应流

                ContentL = ftpP.ContentLength;

                resStrm.Close();//关闭响应流
                ftpP.Close();  //关闭响应
                info += GetSize(ContentL);
            }
            else
            {
                info += "无法检测";
            }
            return info;
        }
        public static String GetSize(long L)
        {
            float sizef;
            String sizes = "";
            // Picks the largest unit the size reaches, using binary multiples, where 1073741824 is
            // 1024³. For example, 1572864 bytes is below that but at least 1048576, which gives
            // 1.5 and "1.50MB"; 500 bytes gives 0.488 and "0.49KB".
            if (L >= 1073741824)
            {
                sizef = L / 1.0737418240000000E+09f;
                sizes = "GB";
            }
            else if (L >= 1024 * 1024)
            {
                sizef = L / (float)(1024 * 1024);
                sizes = "MB";
            }
            else
            {
                sizef = L / (float)1024;
                sizes = "KB";
            }
            return sizef.ToString("0.00") + sizes;
        }
    }
}
