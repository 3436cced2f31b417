using System;
using System.Drawing;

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
    /// 云端文字识别的替身：服务拿不到，识别结果总是空字符串。
    /// </summary>
    public class OcrUtil
    {
        public static string ocr(Bitmap bitmap, bool isUseAliOcr)
        {
            return "";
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
    /// 下载型本地识别引擎的替身：引擎拿不到。isExistFile 答 true（不去下载），识别结果的 Num 总是 null。
    /// </summary>
    public class OpencvCore
    {
        public static bool isExistFile()
        {
            return true;
        }

        public static OpencvOCRResult startIndentify(Bitmap bitmap, bool isStudy, bool isClear)
        {
            return new OpencvOCRResult();
        }
    }
}
