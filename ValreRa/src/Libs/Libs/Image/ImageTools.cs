/*
 * Bitmap processing helpers built on GDI+: histogram equalization of an image that is already
 * grey, conversion of a colour bitmap to an 8-bit grey bitmap with per-column gain compensation,
 * block mosaic, and nearest-colour matching against a 64-colour table. RGB2Gray locks both
 * bitmaps, copies their pixels into managed arrays and extracts one channel. GrayComp then writes
 * the compensated rows into a separate buffer, which is copied back into the new bitmap.
 * Equalization and the mosaic work pixel by pixel. The mosaic changes the bitmap it is given,
 * while Equalization writes to a copy.
 */
using System;
using ValreRa.Libs.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace ValreRa.Libs.Libs.Image
{
    public class ImageTools
    {
        public static Bitmap Equalization(Bitmap basemap)
        {
            //basemap 已经灰度过了            
            //bitmap1 直接new生成会把原来的色彩变为white            
            int imgWidth = basemap.Width;
            int imgHeight = basemap.Height;
            Bitmap bitmap1 = new Bitmap(basemap, imgWidth, imgHeight);

            int pixelCount = imgHeight * imgWidth;
            int[] pixelPerLum = new int[256];//出现次数
            double[] lumPro = new double[256];//出现概率            
            for (int i = 0; i < imgWidth; i++)
            {
                for (int j = 0; j < imgHeight; j++)
                {
                    Color pixelValue = basemap.GetPixel(i, j);
                    // The histogram reads only the red channel, so the input is assumed grey, with
                    // R equal to G and B.
                    int light = pixelValue.R;//得到灰度
                    pixelPerLum[light]++;
                }
            }
            //P(r)=nr/N 画出灰度直方图
            for (int i = 0; i < 256; i++)
            {
                lumPro[i] = 1.0 * pixelPerLum[i] / pixelCount;
            }
            // After this pass lumPro[i] is the cumulative probability of levels 0..i. For example,
            // a four-pixel image with levels 0, 100, 100 and 200 gives 0.25 at 0, 0.75 at 100 and
            // 1.0 at 200.
            for (int i = 1; i < 256; i++)
            {
                lumPro[i] = lumPro[i] + lumPro[i - 1];
            }
            //直方图均衡化 累计概率和最大灰度级255相乘
            for (int i = 0; i < imgWidth; i++)
            {
                for (int j = 0; j < imgHeight; j++)
                {
                    Color curPixel = basemap.GetPixel(i, j);
                    int lightPixel = 0;
                    // Pure black stays black instead of being mapped through the cumulative table.
                    // In the four-pixel example the level-100 pixels become 191 (0.75 * 255 =
                    // 191.25) and the level-200 pixel becomes 255.
                    if (curPixel.R == 0)
                    {
                        lightPixel = 0;
                    }
                    else
                    {
                        // The new value is cdf(r) * 255, which spreads the levels over the whole
                        // range. For example, r = 200 with cdf 0.5 gives 128.
                        lightPixel = System.Convert.ToInt16(lumPro[curPixel.R] * 255);
                    }
                    curPixel = Color.FromArgb(lightPixel, lightPixel, lightPixel);
                    //BITMap写 下来
                    bitmap1.SetPixel(i, j, curPixel);
                }
            }
            return bitmap1;
        }

        /// <summary>
        /// 灰度处理
        /// </summary>
        /// <param name="srcBitmap"></param>
        /// <param name="lpos"></param>
        /// <param name="rpos"></param>
        /// <param name="graylevel"></param>
        /// <param name="aligned"></param>
        /// <param name="dispose"></param>
        /// <returns></returns>
        public static Bitmap RGB2Gray(Bitmap srcBitmap, int lpos, int rpos, int graylevel, bool aligned, bool dispose)
        {
            if (srcBitmap == null)
            {
                throw new ArgumentNullException("SrcBitmap");
            }
            // The destination is an 8-bit indexed bitmap of the same size. Its palette is replaced
            // below so that index i shows grey level i.
            Bitmap dstBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height, PixelFormat.Format8bppIndexed);
            int width = srcBitmap.Width;
            int height = srcBitmap.Height;

            Rectangle rect = new Rectangle(0, 0, width, height);
            // Locking as Format24bppRgb gives three bytes per pixel in blue, green, red order
            // whatever the source format, with each row padded to Stride bytes.
            BitmapData srcData = srcBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            ColorPalette palette = dstBitmap.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            dstBitmap.Palette = palette;
            BitmapData dstData = dstBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            try
            {
                IntPtr pSrcBits = srcData.Scan0;
                IntPtr pDstBits = dstData.Scan0;
                int srcSize = srcData.Stride * height;
                byte[] srcBytes = new byte[srcSize];
                int dstSize = dstData.Stride * height;
                byte[] dstBytes = new byte[dstSize];
                byte[] dstTmp = new byte[dstSize];
                Marshal.Copy(pSrcBits, srcBytes, 0, srcSize);
                // Copying the destination bits in gives dstBytes the Stride-wide row layout that
                // GrayComp indexes. The pixel bytes are overwritten below, and the padding bytes
                // keep what was copied.
                Marshal.Copy(pDstBits, dstBytes, 0, dstSize);
                // When dispose is false, dstTmp stays all zeros and a black image is returned.
                if (dispose)
                {
                    // 彩色图转化成灰度图
                    for (int i = 0; i < height; i++)
                    {
                        for (int j = 0; j < width; j++)
                        {
                            int k = 3 * j;
                            // Offset k + 2 in a blue, green, red triple is the red byte, so the
                            // grey value is the red channel rather than a weighted mix.
                            byte gray = srcBytes[i * srcData.Stride + k + 2];
                            dstBytes[i * dstData.Stride + j] = gray;
                        }
                    }
                    // dstBytes rows are Stride wide, so GrayComp steps rows by the 4-byte-aligned
                    // Stride whatever aligned says.
                    GrayComp(width, height, lpos, rpos, graylevel,
                        true, dstBytes, dstTmp);
                }
                // Only dstTmp is written back, so the result holds GrayComp's output, and columns
                // outside lpos..rpos stay zero.
                Marshal.Copy(dstTmp, 0, pDstBits, dstSize);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Both bitmaps are unlocked even if an exception is rethrown above.
                srcBitmap.UnlockBits(srcData);
                dstBitmap.UnlockBits(dstData);
            }
            return dstBitmap;
        }

        /// <summary>
        /// Clamps value into the range low..high. Here it keeps scaled pixels within a byte.
        /// </summary>
        private static int Intercept(int value, int low, int high)
        {
            if (value < low)
                return low;
            if (value > high)
                return high;
            return value;
        }

        /// <summary>
        /// Evens out brightness across columns lpos..rpos by scaling each column toward graylevel
        /// according to a smoothed column average. Gains are fixed point with 8 fraction bits, so
        /// 256 means a factor of 1. lpos must be at least 0 and rpos below width, because column
        /// rpos itself is read from gain and written to dst.
        /// </summary>
        public static void GrayComp(int width, int height, int lpos, int rpos,
            int graylevel, bool aligned, byte[] src, byte[] dst)
        {
            int[] gain = new int[width];
            int[] avg = new int[width];
            int len = 7;
            int stride, row, j, i;
            // With aligned set, the row step is the width rounded up to a multiple of 4 bytes,
            // matching an 8-bit bitmap's Stride. For example, width 10 gives ((80 + 31) / 32) * 4
            // = 12.
            if (aligned)
                stride = ((width * 8 + 31) / 32) * 4;
            else
                stride = width;
            // 统计平均灰度值
            int count;
            // Averages each column over its non-zero pixels only, and an all-black column gets 0.
            // rpos is excluded here but included in the gain loop below.
            for (i = lpos; i < rpos; i++)
            {
                int sum = 0;
                count = 0;
                for (j = 0; j < height; j++)
                {
                    if (src[i + j * stride] != 0)
                    {
                        //过滤掉纯黑点信息（变相的去了一下噪点）
                        count++;
                        sum += src[i + j * stride];
                    }
                }
                if (count != 0)
                    avg[i] = sum / count;
                else
                    avg[i] = 0;
            }
            // 计算增益(应该参照1  64,128)
            graylevel *= 256;
            // graylevel has just been multiplied by 256, so the division below yields a gain in
            // 1/256 units.
            for (i = lpos; i <= rpos; i++)
            {
                int sum = 0;
                count = 0;
                // Smooths over a 15-column window centred on i. Only columns strictly between lpos
                // and rpos are used, so columns near the edges average fewer neighbours.
                for (j = i - len; j <= i + len; j++)
                {
                    if (j > lpos && j < rpos)
                    {
                        count++;
                        sum += avg[j];
                    }
                }
                // The gain is graylevel * 256 divided by the mean of the window averages. For
                // example, graylevel 128 and a mean of 64 give 512, so a pixel of 50 becomes (50 *
                // 512) >> 8 = 100. With no usable neighbours, or only black ones, the gain stays
                // 256 and pixels are copied unchanged.
                if (count != 0 && sum != 0)
                    gain[i] = (graylevel * count) / sum;
                else
                    gain[i] = 256;
                // Products above 255 are clamped, so bright pixels saturate at white.
                for (row = 0; row < height; row++)
                    dst[i + row * stride] = (byte)Intercept(
                        (src[i + row * stride] * gain[i]) >> 8, 0, 255);
            }
        }


        #region  马赛克处理



        /// <summary>
        /// 将图片 以pixelSize为粒度进行马赛克处理 完整版，不用外部调用
        /// 将小尺寸bitmap继续用小尺寸马赛克
        /// 原始是大尺寸的用 大尺寸的马赛克
        /// </summary>
        /// <param name="bitmap">bitmap</param>    
        /// <returns>马赛克处理后 Bitmap</returns>
        public static Bitmap AdjustTobMosaic(Bitmap bitmap, int pixelSize)
        {
            // pixelSize must be positive, otherwise h and w never advance. The bitmap is changed
            // in place and the same instance is returned.
            for (int h = 0; h < bitmap.Height; h += pixelSize)
            {
                for (int w = 0; w < bitmap.Width; w += pixelSize)
                {
                    int R = 0;
                    int G = 0;
                    int B = 0;

                    int pixel = 0;

                    // Blocks on the right and bottom edges are cut short: a width of 10 with
                    // pixelSize 4 gives blocks 4, 4 and 2 wide. pixel counts the cells actually
                    // summed, so it is at least 1.
                    for (int i = w; (i < w + pixelSize) && (i < bitmap.Width); i++)
                    {
                        for (int j = h; (j < h + pixelSize) && (j < bitmap.Height); j++)
                        {
                            Color color = bitmap.GetPixel(i, j);
                            R = R + color.R;
                            G = G + color.G;
                            B = B + color.B;
                            pixel++;
                        }
                    }


                    // Integer division truncates the block average in each channel.
                    R /= pixel;
                    G /= pixel;
                    B /= pixel;

                    //设修改处理后着色                    
                    for (int i = w; (i < w + pixelSize) && (i < bitmap.Width); i++)
                    {
                        for (int j = h; (j < h + pixelSize) && (j < bitmap.Height); j++)
                        {
                            Color newColor = Color.FromArgb(R, G, B);
                            bitmap.SetPixel(i, j, newColor);
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// 颜色表
        /// </summary>
        public static Color[] Color64
        {
            get
            {
                // A new array is built on every read. item advances as r * 16 + g * 4 + b, and
                // each channel takes 0, 64, 128 or 192, so full intensity 255 is never in the
                // table.
                Color[] color64 = new Color[64];
                int item = 0;
                for (int r = 0; r < 4; r++)
                {    //红色    
                    for (int g = 0; g < 4; g++)
                    { // 绿色   
                        for (int b = 0; b < 4; b++)
                        {  //蓝色                            
                            color64[item++] = Color.FromArgb(r * 64, g * 64, b * 64);
                        }
                    }
                }
                return color64;
            }
        }

        /// <summary>
        /// 颜色的L欧几里得距离
        /// </summary>        
        /// <param name="srcColor">原始色彩</param>
        /// <param name="desColors">目的色域</param>
        /// <returns>最接近的色彩</returns>
        public static Color CloserColor(Color srcColor, Color[] desColors)
        {
            // If desColors is empty, the source colour itself is returned.
            Color closerColor = srcColor;
            //取出8位{&(1111 1111)}
            int srcR = srcColor.R & 0xff;
            int srcG = srcColor.G & 0xff;
            int srcB = srcColor.B & 0xff;
            //保存最小色差
            int minDiff = Int32.MaxValue;
            foreach (Color color in desColors)
            {
                //取出目标颜色
                int desR = color.R & 0xff;
                int desG = color.G & 0xff;
                int desB = color.B & 0xff;
                //L2距离 欧几里得距离    
                int diff = Convert.ToInt32(Math.Pow(srcR - desR, 2)
                    + Math.Pow(srcG - desG, 2) + Math.Pow(srcB - desB, 2));
                if (diff == 0)//查找到完全正确的色彩
                    return color;
                // Strict less-than keeps the earliest of equally close colours.
                if (diff < minDiff)//实时查找和目标色彩最近的色彩
                {
                    minDiff = diff;
                    closerColor = color;
                }
            }
            return closerColor;
        }
        #endregion

    }
}
