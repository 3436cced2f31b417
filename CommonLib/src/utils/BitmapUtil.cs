/*
 * Screen capture and pixel-level preprocessing of bitmaps: grayscale with automatic inversion,
 * bicubic scaling, whitening of light pixels, and thresholding to black and white followed by
 * erosion and dilation. All gray values come from the one integer luma formula in gray_, so every
 * mean and threshold is on the same 0-255 scale. Each mean clamps the pixel count to at least 1,
 * so an empty image doesn't divide by zero. Except for toBackBitmap, every method returns a new
 * bitmap and leaves its input unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CommonLib.utils
{
    /// <summary>
    /// Screen captures and the image steps before text recognition.
    /// </summary>
    public class BitmapUtil
    {
        /// <summary>
        /// A capture of the screen rectangle; null when it can't be taken.
        /// </summary>
        public static Bitmap SubPicture(int x, int y, int width, int height)
        {
            // Zero or negative sizes return null before any bitmap is allocated.
            if (width <= 0 || height <= 0)
            {
                return null;
            }
            try
            {
                Bitmap bitmap = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Copies from screen coordinates (x, y) to the bitmap's origin; any exception
                    // during allocation or copying is reported as null.
                    g.CopyFromScreen(x, y, 0, 0, new Size(width, height));
                }
                return bitmap;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when both images have the same size and the same pixels.
        /// </summary>
        public static bool ImageCompareString(Bitmap first, Bitmap second)
        {
            // Different sizes are unequal without looking at pixels. Otherwise the first
            // mismatching ARGB value, alpha included, ends the scan.
            if (first.Width != second.Width || first.Height != second.Height)
            {
                return false;
            }
            for (int x = 0; x < first.Width; x++)
            {
                for (int y = 0; y < first.Height; y++)
                {
                    if (first.GetPixel(x, y).ToArgb() != second.GetPixel(x, y).ToArgb())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gray levels; a dark picture (light text on dark ground) is inverted to dark on light.
        /// </summary>
        public static Bitmap GrayReverse(Bitmap bitmap)
        {
            Bitmap result = new Bitmap(bitmap.Width, bitmap.Height);
            long sum = 0;
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    int gray = gray_(bitmap.GetPixel(x, y));
                    sum += gray;
                    result.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                }
            }
            int count = Math.Max(1, bitmap.Width * bitmap.Height);
            // The mean gray decides: under 128 means a mostly dark picture, so the second pass
            // flips every level with 255 - g. Example: white text (255) covering 10% of black
            // ground gives a mean of 25, and the result is black text on white.
            if (sum / count < 128)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    for (int y = 0; y < result.Height; y++)
                    {
                        // Reading R alone is enough because the first pass wrote equal R, G and B.
                        int gray = 255 - result.GetPixel(x, y).R;
                        result.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                    }
                }
            }
            return result;
        }

        public static Bitmap ScaleToSize(Bitmap bitmap, double multiple)
        {
            // Truncated sizes are clamped to at least 1 pixel, so a tiny multiple still yields a
            // valid bitmap. Example: 100x30 at 2.5 gives 250x75.
            int width = Math.Max(1, (int)(bitmap.Width * multiple));
            int height = Math.Max(1, (int)(bitmap.Height * multiple));
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bitmap, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// In place: a pixel lighter than the mean becomes white, the others keep their color.
        /// </summary>
        public static void toBackBitmap(Bitmap bitmap)
        {
            long sum = 0;
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    sum += gray_(bitmap.GetPixel(x, y));
                }
            }
            // The mean must be known before any pixel changes, hence two passes. Pixels strictly
            // above the mean turn white, while those at or below keep their original color rather
            // than becoming gray.
            long mean = sum / Math.Max(1, bitmap.Width * bitmap.Height);
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    if (gray_(bitmap.GetPixel(x, y)) > mean)
                    {
                        bitmap.SetPixel(x, y, Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// Black and white at the threshold average (0 takes the mean), then erosion and dilation
        /// passes of a 3x3 cross.
        /// </summary>
        public static Bitmap ConvertToBpp(Bitmap bitmap, int average, int erosionValue, int expansionValue)
        {
            int w = bitmap.Width, h = bitmap.Height;
            bool[,] black = new bool[w, h];
            long sum = 0;
            int[,] gray = new int[w, h];
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    gray[x, y] = gray_(bitmap.GetPixel(x, y));
                    sum += gray[x, y];
                }
            }
            // A positive average is a fixed threshold; 0 or less falls back to the image mean.
            // Example: average 0 and a mean of 140 make every pixel with gray below 140 black.
            int threshold = average > 0 ? average : (int)(sum / Math.Max(1, w * h));
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    black[x, y] = gray[x, y] < threshold;
                }
            }
            // All erosion passes run before any dilation, so specks too small to survive erosion
            // are gone and don't grow back, while larger strokes are restored to roughly their
            // size.
            for (int i = 0; i < erosionValue; i++)
            {
                black = morph(black, false);
            }
            for (int i = 0; i < expansionValue; i++)
            {
                black = morph(black, true);
            }
            Bitmap result = new Bitmap(w, h);
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    result.SetPixel(x, y, black[x, y] ? Color.Black : Color.White);
                }
            }
            return result;
        }

        /// <summary>
        /// One step of binary morphology over a cross made of the pixel and its four neighbours. It
        /// reads only src and writes a fresh array, so results of a pass never feed back into the
        /// same pass.
        /// </summary>
        private static bool[,] morph(bool[,] src, bool grow)
        {
            int w = src.GetLength(0), h = src.GetLength(1);
            bool[,] dst = new bool[w, h];
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    bool any = src[x, y], all = src[x, y];
                    foreach (int[] d in new[] { new[] { -1, 0 }, new[] { 1, 0 }, new[] { 0, -1 }, new[] { 0, 1 } })
                    {
                        int nx = x + d[0], ny = y + d[1];
                        // A neighbour outside the image counts as white, so erosion also strips
                        // black that touches the border.
                        bool v = nx >= 0 && ny >= 0 && nx < w && ny < h && src[nx, ny];
                        any |= v;
                        all &= v;
                    }
                    // Dilation keeps a pixel black if any cross member is black; erosion does so
                    // only if all are. Example: a lone black pixel has four white neighbours, so
                    // one erosion removes it.
                    dst[x, y] = grow ? any : all;
                }
            }
            return dst;
        }

        private static int gray_(Color c)
        {
            // Integer luma with weights of 299, 587 and 114 per thousand, giving 0..255; pure red
            // (255, 0, 0) gives 76.
            return (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
        }
    }
}
