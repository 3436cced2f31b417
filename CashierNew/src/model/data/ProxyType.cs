/*
 * Holds one proxy choice: a display name, a type string, a host, a port kept as a string and
 * optional credentials. ToString returns Name, so text or lists built from the object show that
 * name, and isNeedVerify reports whether both credentials are present.
 */
using System;

namespace CashierNew.application.model.data
{
    class ProxyType
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string proxyIp;

        public string ProxyIp
        {
            get { return proxyIp; }
            set { proxyIp = value; }
        }
        /// <summary>
        /// The port is a string, so parsing and range checking fall to the caller.
        /// </summary>
        private string proxyPort;

        public string ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }
        private string username;

        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        private string password;

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// True only when Username and Password are both non-null and non-empty; e.g. a username
        /// with an empty password gives false.
        /// </summary>
        public bool isNeedVerify() {
            return !String.IsNullOrEmpty(this.Username)&& !String.IsNullOrEmpty(this.Password);
        }
    }
}
