using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CommonLib.utils
{
    public class Base64Util
    {
        /// <summary>
        /// The image as PNG in Base64; "" for no image.
        /// </summary>
        public static string ImgToBase64String(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return "";
            }
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// The bytes of the image file in Base64.
        /// </summary>
        public static string ImgToBase64String(string filePath)
        {
            return Convert.ToBase64String(File.ReadAllBytes(filePath));
        }
    }
}
