/*
 * Maps a parallel-port name to a device file and talks to the printer by opening that file for
 * writing. getStatus only opens and closes the file to probe it, while SendCommand opens it again
 * on each call and writes the whole buffer. Both go through getDevicePath, so "LPT2" and a raw
 * path such as "/dev/lp1" are handled the same way.
 */
using System;
using System.IO;

namespace Device.print
{
    /// <summary>
    /// 并口打印机：LPTn 对应 Linux 的 /dev/lp(n-1)，也可直接给设备路径。
    /// </summary>
    public class LPTPrinter : BasePrinter
    {
        public LPTPrinter(string name)
        {
            printerName = name;
        }

        public static string getDevicePath(string name)
        {
            // Only a name that starts with LPT (in any case) and is followed by a positive integer
            // is translated. "LPT0", "LPTX" or a bare "LPT" fall through unchanged and are opened
            // as paths.
            if (!string.IsNullOrEmpty(name) && name.StartsWith("LPT", StringComparison.OrdinalIgnoreCase))
            {
                int n;
                if (int.TryParse(name.Substring(3), out n) && n > 0)
                {
                    // Example: "LPT3" parses to n = 3 and yields "/dev/lp2".
                    return "/dev/lp" + (n - 1);
                }
            }
            return name;
        }

        public override PrinterStatus getStatus()
        {
            if (string.IsNullOrEmpty(printerName))
            {
                return PrinterStatus.port_set_error;
            }
            try
            {
                using (new FileStream(getDevicePath(printerName), FileMode.Open, FileAccess.Write))
                {
                    return PrinterStatus.success;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return PrinterStatus.port_access_denied;
            }
            catch (Exception)
            {
                return PrinterStatus.printer_offline;
            }
        }

        public override bool SendCommand(byte[] data)
        {
            try
            {
                // A null or empty name, a missing device or a null data array all throw inside the
                // try and end as false.
                using (FileStream stream = new FileStream(getDevicePath(printerName), FileMode.Open, FileAccess.Write))
                {
                    stream.Write(data, 0, data.Length);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
