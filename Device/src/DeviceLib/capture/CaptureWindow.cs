/*
 * Helpers that read an amount from a screen image. CaptureWindow.ByHwnd always returns null.
 * OcrUtil writes the bitmap to a temporary PNG and runs the tesseract command on it.
 * OpencvCore.startIndentify parses the recognised text as a number. Callers must expect a null
 * bitmap and a null amount.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace DeviceLib.capture
{
    /// <summary>
    /// 截取别的程序窗口（Windows 的 PrintWindow）。Linux 下拿不到别的 Windows 程序窗口：替身，返回 null。
    /// </summary>
    public class CaptureWindow
    {
        public static Bitmap ByHwnd(IntPtr hWnd)
        {
            return null;
        }
    }

    /// <summary>
    /// 文字识别：云端服务拿不到，交给 Debian 的 tesseract-ocr（命令 tesseract，eng 数据），
    /// 只认一行数字、小数点和负号；识别不了时返回空字符串。
    /// </summary>
    public class OcrUtil
    {
        public static string ocr(Bitmap bitmap, bool isUseAliOcr)
        {
            // GetTempFileName creates an empty file on disk. The finally block deletes it whether
            // the save, the process or the read fails.
            string file = Path.GetTempFileName();
            try
            {
                bitmap.Save(file, ImageFormat.Png);
                // The quotes keep a path with spaces as one argument. "stdout" prints the text
                // instead of writing a file, "--psm 7" treats the image as a single line, and the
                // whitelist limits output to digits, '.' and '-'.
                ProcessStartInfo info = new ProcessStartInfo("tesseract", "\"" + file + "\" stdout --psm 7 -c tessedit_char_whitelist=0123456789.-");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process process = Process.Start(info))
                {
                    // Standard output is read to the end before WaitForExit, so the process is not
                    // left blocked on a full output pipe.
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return text.Trim();
                }
            }
            catch (Exception)
            {
                // If tesseract is missing or fails to start, Process.Start throws and the result
                // is an empty string.
                return "";
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    public class OpencvOCRResult
    {
        /// <summary>
        /// 识别出的金额，未识别为 null
        /// </summary>
        public double? Num { get; set; }
    }

    /// <summary>
    /// 下载型本地识别引擎拿不到：isExistFile 答 true（不去下载），识别交给 OcrUtil（tesseract），
    /// 读不出数字时 Num 为 null。
    /// </summary>
    public class OpencvCore
    {
        public static bool isExistFile()
        {
            return true;
        }

        public static OpencvOCRResult startIndentify(Bitmap bitmap, bool isStudy, bool isClear)
        {
            double num;
            // The invariant culture means "12.50" reads as 12.5 whatever the system locale is.
            // Empty or unparsable text, such as "1.2.3" or a lone "-", gives null.
            return new OpencvOCRResult { Num = double.TryParse(OcrUtil.ocr(bitmap, false), NumberStyles.Float, CultureInfo.InvariantCulture, out num) ? num : (double?)null };
        }
    }
}
