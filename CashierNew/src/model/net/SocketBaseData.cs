/*
 * Builds an outgoing socket envelope around a typed payload. The constructor stores the action,
 * data and optional header, then creates a dash-free UUID and a timestamp, and finally signs the
 * object. The signature is the MD5 of "data=" plus the whole envelope serialised to JSON, followed
 * by "&key=" and a key from configuration. Changing any property after construction leaves the
 * earlier signature in place.
 */
using CommonLib;
using System;

namespace CashierNew.application.model.net
{
    /// <summary>
    /// 套接字基本数据结构
    /// </summary>
    /// <typeparam name="E"></typeparam>
    class SocketBaseData<E>
    {
        private int action;
        private int errCode;
        private string uuid;
        private string sign;
        private string errMsg;

        private long timestamp;

        private E data;

        private HeaderData header;

        /// <summary>
        /// Order matters here. The uuid and timestamp are set before createSign so that they appear
        /// in the signed JSON. ErrCode and ErrMsg are still at their defaults, and the sign field
        /// is still null, when the JSON is taken.
        /// </summary>
        public SocketBaseData(int action, E data, HeaderData header = null) {
            this.action = action;
            this.data = data;
            this.header = header;
            uuid = RandomUtil.getUUIDNoLine();
            timestamp = CommonLib.DateTimeUtil.getTimestamp();
            createSign(this);
        }

        /// <summary>
        /// Takes the object to sign as a parameter but writes the digest into this instance's sign
        /// field. Call it again after changing Data, Action or Header if the signature must match
        /// the new content.
        /// </summary>
        public void createSign(SocketBaseData<E> socketData)
        {
            // Passes the whole envelope object to the JSON helper, not just Data, then appends the
            // configured key after "&key=".
            String str = "data=" + CommonLib.Json.toJsonString(socketData, true) + "&key=" + Properties.MxConfig.Default.URL_KEY;
            // Stores the MD5 digest string returned by the helper, replacing any earlier sign.
            sign = MD5Util.getMD5Code(str);
        }

        public int Action
        {
            get
            {
                return this.action;
            }

            set
            {
                action = value;
            }
        }

        public int ErrCode
        {
            get
            {
                return errCode;
            }

            set
            {
                errCode = value;
            }
        }

        public string Uuid
        {
            get
            {
                return uuid;
            }

            set
            {
                uuid = value;
            }
        }

        public string Sign
        {
            get
            {
                return sign;
            }

            set
            {
                sign = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }

            set
            {
                errMsg = value;
            }
        }

        public long Timestamp
        {
            get
            {
                return timestamp;
            }

            set
            {
                timestamp = value;
            }
        }

        public E Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public HeaderData Header
        {
            get
            {
                return header;
            }

            set
            {
                header = value;
            }
        }
    }
}
