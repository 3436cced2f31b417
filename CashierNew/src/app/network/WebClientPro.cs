/*
 * WebClient that turns off keep-alive and applies one Timeout, 30000 ms by default, to both the
 * response wait and stream reads and writes; the cast in GetWebRequest assumes an HTTP or HTTPS
 * address.
 */
using System;
using System.Net;

namespace CashierNew.application.app.network
{
    class WebClientPro : WebClient
    {
        public int Timeout { get; set; }
        public WebClientPro(int timeout = 30000)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            HttpWebRequest hwReq = (HttpWebRequest)result;
            hwReq.KeepAlive = false;
            hwReq.Timeout = Timeout;
            hwReq.ReadWriteTimeout = Timeout;
            return result;
        }
    }
}
