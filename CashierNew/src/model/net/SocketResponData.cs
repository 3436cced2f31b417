/*
 * Mirrors the socket envelope for incoming messages. It holds an action, an error code and
 * message, a uuid, a sign, a timestamp, a header and a payload typed as object. There is no
 * constructor or signing step, so every value is whatever was assigned through the pass-through
 * properties.
 */
using System;

namespace CashierNew.application.model.net
{
    /// <summary>
    /// socket响应数据
    /// </summary>
    class SocketResponData
    {
        /// <summary>
        /// The action code of the message. SocketInterface defines constants that can be compared
        /// against it.
        /// </summary>
        private int action;
        private int errCode;
        private string uuid;
        /// <summary>
        /// The sign is only stored. This class does not verify it against the content.
        /// </summary>
        private string sign;
        private string errMsg;

        private long timestamp;

        /// <summary>
        /// Untyped, unlike SocketBaseData&lt;E&gt;, so the receiver must convert it to the type
        /// that its Action expects.
        /// </summary>
        private object data;

        /// <summary>
        /// No constructor sets the header, so it stays null unless assigned.
        /// </summary>
        private HeaderData header;
               
        public int Action
        {
            get
            {
                return action;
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

        public object Data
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
