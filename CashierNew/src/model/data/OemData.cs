/*
 * Gathers per-build branding and connection settings. These are a key used for password
 * encryption, REST and socket host URLs plus an unencrypted socket host, an update-check URL, four
 * theme colors and an app id. All are strings with pass-through properties that do no parsing or
 * validation. A malformed URL or color therefore only shows up where the value is used.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// OEM结构定义
    /// </summary>
    public class OemData
    {
        /// <summary>
        /// The key is held as a plain string and is never transformed by this class.
        /// </summary>
        private String cryptKey;
        private String restHost;
        private String socketHost;
        private String checkUpdateUrl;
        /// <summary>
        /// The theme colors are strings whose format is not checked here.
        /// </summary>
        private String themColorMain;
        private String themColor2;
        private String themColor3;
        private String themColor4;
        /// <summary>
        /// An app id string that is null until set.
        /// </summary>
        private String appid;
        /// <summary>
        /// Kept alongside SocketHost. This class does not choose between the two.
        /// </summary>
        private String unencryptedSocketHost;
        /// <summary>
        /// Typed with the System.String alias like the fields, which is the same type as string.
        /// </summary>
        public String Appid
        {
            get
            {
                return appid;
            }

            set
            {
                appid = value;
            }
        }
        /// <summary>
        /// 自动更新URL
        /// </summary>
        public String CheckUpdateUrl
        {
            get
            {
                return checkUpdateUrl;
            }

            set
            {
                checkUpdateUrl = value;
            }
        }
        /// <summary>
        /// 密码加密KEY
        /// </summary>
        public String CryptKey
        {
            get
            {
                return cryptKey;
            }

            set
            {
                cryptKey = value;
            }
        }
        /// <summary>
        /// rest接口URL
        /// </summary>
        public String RestHost
        {
            get
            {
                return restHost;
            }

            set
            {
                restHost = value;
            }
        }
        /// <summary>
        /// socket接口URL
        /// </summary>
        public String SocketHost
        {
            get
            {
                return socketHost;
            }

            set
            {
                socketHost = value;
            }
        }
        /// <summary>
        /// 主题颜色2
        /// </summary>
        public String ThemColor2
        {
            get
            {
                return themColor2;
            }

            set
            {
                themColor2 = value;
            }
        }
        /// <summary>
        /// 主题颜色3
        /// </summary>
        public String ThemColor3
        {
            get
            {
                return themColor3;
            }

            set
            {
                themColor3 = value;
            }
        }
        /// <summary>
        /// 主题颜色4
        /// </summary>
        public String ThemColor4
        {
            get
            {
                return themColor4;
            }

            set
            {
                themColor4 = value;
            }
        }
        /// <summary>
        /// 主题颜色 主色
        /// </summary>
        public String ThemColorMain
        {
            get
            {
                return themColorMain;
            }

            set
            {
                themColorMain = value;
            }
        }
        /// <summary>
        /// 不加密socket接口URL
        /// </summary>
        public String UnencryptedSocketHost
        {
            get
            {
                return unencryptedSocketHost;
            }

            set
            {
                unencryptedSocketHost = value;
            }
        }
    }
}
