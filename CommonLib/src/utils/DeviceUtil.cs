using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace CommonLib.utils
{
    public class DeviceUtil
    {
        public static string getOSystem()
        {
            return Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " 64位" : " 32位");
        }

        /// <summary>
        /// A fingerprint of this machine: MD5 of the machine name, the processor count and the
        /// MAC addresses of the network cards (loopback left out), upper case.
        /// </summary>
        public static string getDeviceCode()
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => !string.IsNullOrEmpty(m) && m.Trim('0').Length > 0)
                .OrderBy(m => m));
            return MD5Util.getMD5Code(Environment.MachineName + "|" + Environment.ProcessorCount + "|" + macs).ToUpper();
        }
    }
}
