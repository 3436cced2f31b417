/*
 * Renders text as CODE_128 barcode or QR code images of the requested pixel size through ZXing's
 * BarcodeWriter, returning an ordinary copy of the rendered bitmap.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace CommonLib
{
    /// <summary>
    /// 条码、二维码图片（模板预览用）
    /// </summary>
    public class ZxingUtil
    {
        /// <summary>
        /// Empty or null content is replaced with "0" so the writer always has something to encode.
        /// </summary>
        public static Bitmap CreateBarCode(string content, int width, int height, bool pureBarcode)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            // Margin 0 leaves no quiet zone around the bars, and PureBarcode true draws the bars
            // without the human-readable text below.
            writer.Options = new EncodingOptions
            {
                Width = width,
                Height = height,
                Margin = 0,
                PureBarcode = pureBarcode
            };
            // ZXing 的位图在 Mono 下画不出来，复制一份普通位图
            return new Bitmap(writer.Write(string.IsNullOrEmpty(content) ? "0" : content));
        }

        public static Bitmap CreateQrCode(string content, int width, int height, int margin)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            // UTF-8 lets Chinese text be encoded, and DisableECI leaves out the marker that would
            // name that character set in the symbol; null content is encoded as an empty string.
            QrCodeEncodingOptions options = new QrCodeEncodingOptions
            {
                Width = width,
                Height = height,
                Margin = margin,
                CharacterSet = "UTF-8",
                DisableECI = true
            };
            writer.Options = options;
            // ZXing 的位图在 Mono 下画不出来，复制一份普通位图
            return new Bitmap(writer.Write(content ?? ""));
        }
    }
}
