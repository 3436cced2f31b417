using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace CommonLib.utils
{
    public class IPUtil
    {
        private const string IP_REGEX = "\\b(\\d{1,3}\\.){3}\\d{1,3}\\b";

        /// <summary>
        /// Asks the back-end named by the setting URL_HTTP (App.config) for this client's address
        /// (GET URL_HTTP/ip, the first IPv4 in the answer). When the answer has none, the host of
        /// URL_HTTP is taken if it is an address; "" otherwise.
        /// </summary>
        public static string getExternalIp()
        {
            string url = getSetting("URL_HTTP");
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            string ip = getPublicNetworkIP(url.TrimEnd('/') + "/ip", "utf-8");
            if (string.IsNullOrEmpty(ip))
            {
                Uri uri;
                if (Uri.TryCreate(url, UriKind.Absolute, out uri) && Regex.IsMatch(uri.Host, "^" + IP_REGEX + "$"))
                {
                    ip = uri.Host;
                }
            }
            return ip;
        }

        /// <summary>
        /// The first IPv4 address in the page at url; "" when it can't be read.
        /// </summary>
        public static string getPublicNetworkIP(string url, string encoding)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.GetEncoding(encoding);
                    Match m = Regex.Match(client.DownloadString(url), IP_REGEX);
                    return m.Success ? m.Value : "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A value of the program's applicationSettings in its .config file.
        /// </summary>
        private static string getSetting(string name)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                XmlNode node = doc.SelectSingleNode("/configuration/applicationSettings/*/setting[@name='" + name + "']/value");
                return node == null ? "" : node.InnerText.Trim();
            }
            catch
            {
                return "";
            }
        }
    }
}
