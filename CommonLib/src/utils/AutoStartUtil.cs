/*
 * Turns start-at-logon on or off by writing or deleting a named value under the current user's Run
 * key in the registry.
 */
using Microsoft.Win32;

namespace CommonLib.utils
{
    public class AutoStartUtil
    {
        private const string RUN_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Adds or removes the program under the current user's Run key.
        /// </summary>
        public static void SetAutoStart(bool isAuto, string name, string path)
        {
            // CreateSubKey opens the key for writing and creates it when it is absent.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                if (isAuto)
                {
                    // The path is wrapped in quotes so a path containing spaces is read as one
                    // executable.
                    key.SetValue(name, "\"" + path + "\"");
                }
                else if (key.GetValue(name) != null)
                {
                    key.DeleteValue(name, false);
                }
            }
        }
    }
}
