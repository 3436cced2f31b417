/*
 * Tests proxy settings and applies the saved proxy to WebRequest traffic. check sends a GET to a
 * fixed external page on a background task, either through the given HTTP proxy or directly, and
 * reports on the UI thread whether a non-empty body came back. initProxy sets
 * WebRequest.DefaultWebProxy from CashierConfig.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.utils;
using CashierNew.application.model.data;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;

namespace CashierNew.application.app.controller
{
	internal class ProxyController : MarshalByRefObject
	{
		public delegate void CallBack(bool isSuccess);

		private static ProxyController instance;

		public static ProxyController getInstance()
		{
			if (instance == null)
			{
				instance = PolicyInjection.Create<ProxyController>();
			}
			return instance;
		}

		/// <summary>
		/// Returns at once; the result arrives only through callBack, and only when MxUiManage has
		/// a current form to invoke on.
		/// </summary>
		public void check(string ip, string port, string username, string password, bool notUesProxy = false, CallBack callBack = null)
		{
			Task.Factory.StartNew(delegate
			{
				try
				{
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("https://www.baidu.com/");
					httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; QQWubi 133; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; CIBA; InfoPath.2)";
					WebProxy webProxy = new WebProxy();
					if (!notUesProxy)
					{
						if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
						{
							webProxy.Credentials = new NetworkCredential(username.Trim(), password);
						}
						webProxy.Address = new Uri(string.Format("http://{0}:{1}", ip.Trim(), port));
					}
					httpWebRequest.Proxy = webProxy;
					httpWebRequest.Method = "GET";
					// 15 seconds; a timeout throws and is reported as false by the catch.
					httpWebRequest.Timeout = 15000;
					string strResult = null;
					using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
					{
						using (Stream stream = httpWebResponse.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
							{
								strResult = streamReader.ReadToEnd();
							}
						}
					}
					MxUiManage.getInstance().currForm?.Invoke(new Action(delegate
					{
						callBack?.Invoke(!string.IsNullOrEmpty(strResult));
					}));
				}
				catch
				{
					MxUiManage.getInstance().currForm?.Invoke(new Action(delegate
					{
						callBack?.Invoke(isSuccess: false);
					}));
				}
			}).ContinueWith(delegate(Task t)
			{
				Program.WriteLog(t.Exception, "TaskException：代理服务器");
			}, TaskContinuationOptions.OnlyOnFaulted);
		}

		public void initProxy()
		{
			try
			{
				ProxyType proxyType = CashierConfig.getProxyType();
				WebProxy webProxy = new WebProxy();
				if (!string.IsNullOrEmpty(proxyType.Type) && proxyType.Type.Contains("HTTP") && !string.IsNullOrEmpty(proxyType.ProxyIp) && !string.IsNullOrEmpty(proxyType.ProxyPort))
				{
					webProxy.Address = new Uri(string.Format("http://{0}:{1}", proxyType.ProxyIp.Trim(), proxyType.ProxyPort));
					if (proxyType.isNeedVerify())
					{
						webProxy.Credentials = new NetworkCredential(proxyType.Username.Trim(), proxyType.Password);
					}
				}
				// Set even when no HTTP proxy is configured, so an address-less WebProxy replaces
				// the system default; an exception before this line leaves the old default in
				// place.
				WebRequest.DefaultWebProxy = webProxy;
			}
			catch
			{
			}
		}
	}
}
