using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace CommonLib
{
    public class SystemUtil
    {
        /// <summary>
        /// Starts the program with the arguments joined by spaces. False when it can't be started.
        /// </summary>
        public static bool startProcess(string path, params string[] args)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(path);
                if (args != null && args.Length > 0)
                {
                    info.Arguments = string.Join(" ", args);
                }
                info.UseShellExecute = false;
                info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                Process.Start(info);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A writable key under HKEY_LOCAL_MACHINE, created when missing.
        /// </summary>
        public static RegistryKey GetRegistryKey(string path)
        {
            return Registry.LocalMachine.OpenSubKey(path, true) ?? Registry.LocalMachine.CreateSubKey(path);
        }

        /// <summary>
        /// Registers a COM control (regsvr32 /s).
        /// </summary>
        public static bool RegistCom(string path)
        {
            return startProcess("regsvr32", "/s", "\"" + path + "\"");
        }

        public static bool getNetworkStatus()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
