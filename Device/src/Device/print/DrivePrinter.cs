/*
 * Sends raw bytes to a printer known to the operating system by writing them to a temporary file
 * and running the CUPS lp command on that file. Status is just whether the name appears in
 * PrinterUtil.GetDrivePrinterList.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace Device.print
{
    /// <summary>
    /// 驱动打印机：按系统打印机名发原始数据，Linux 下交给 CUPS 的 lp -o raw。
    /// </summary>
    public class DrivePrinter : BasePrinter
    {
        public DrivePrinter(string name)
        {
            printerName = name;
        }

        public override PrinterStatus getStatus()
        {
            if (string.IsNullOrEmpty(printerName))
            {
                return PrinterStatus.port_set_error;
            }
            // The name has to appear in that list; anything else counts as offline.
            return PrinterUtil.GetDrivePrinterList().Contains(printerName) ? PrinterStatus.success : PrinterStatus.printer_offline;
        }

        public override bool SendCommand(byte[] data)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, data);
                // -o raw passes the ESC/POS bytes to the printer unchanged instead of filtering
                // them as a document; the printer name and the file are quoted so spaces survive.
                ProcessStartInfo info = new ProcessStartInfo("lp", $"-d \"{printerName}\" -o raw \"{file}\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process process = Process.Start(info))
                {
                    // Waits at most 10 seconds. A process still running after that leaves
                    // HasExited false, and only a finished run with exit code 0 counts as sent.
                    process.WaitForExit(10000);
                    return process.HasExited && process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The temp file is removed whether or not printing worked, and a failing delete is
                // ignored so it can't change the result.
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
