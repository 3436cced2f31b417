/*
 * Carries the login request payload: access token, version name, device type and device number.
 * The constructor takes the first three. The setters allow any value to be replaced afterwards.
 */
using System;

namespace CashierNew.application.model.net
{
    /// <summary>
    /// 登录请求数据
    /// </summary>
    class LoginSocketData
    {
        private String accessToken;
        private String versionName;
        private String deviceNumber;
        private int deviceType;
        /// <summary>
        /// The device number is not a parameter. It starts as an empty string rather than null
        /// until DeviceNumber is assigned.
        /// </summary>
        public LoginSocketData(String accessToken, String versionName, int deviceType)
        {
            this.accessToken = accessToken;
            this.versionName = versionName;
            this.deviceType = deviceType;
            this.deviceNumber = "";
        }

        public string AccessToken
        {
            get
            {
                return accessToken;
            }

            set
            {
                accessToken = value;
            }
        }

        public string DeviceNumber
        {
            get
            {
                return deviceNumber;
            }

            set
            {
                deviceNumber = value;
            }
        }

        public int DeviceType
        {
            get
            {
                return deviceType;
            }

            set
            {
                deviceType = value;
            }
        }

        public string VersionName
        {
            get
            {
                return versionName;
            }

            set
            {
                versionName = value;
            }
        }
    }
}
