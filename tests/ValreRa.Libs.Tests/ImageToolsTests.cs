/*
 * Checks ImageTools on small bitmaps filled with one colour by Filled: grey conversion under both
 * values of its fifth argument, equalisation of two grey levels, mosaic blocks, and the nearest
 * colour in the Color64 palette.
 */
using System.Drawing;
using ValreRa.Libs.Libs.Image;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class ImageToolsTests
    {
        private static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        [Fact]
        public void GrayEqualisationMosaicAndColourReduction()
        {
            // 6 pixels wide: the grey rows are padded to 8 bytes. An even grey at graylevel gets gain 1.
            foreach (bool aligned in new[] { true, false })
            {
                // Both values of the fifth argument must give 100 in every pixel, including the
                // last two of each row.
                Bitmap gray = ImageTools.RGB2Gray(Filled(6, 3, Color.FromArgb(100, 30, 30)), 0, 5, 100, aligned, true);
                for (int y = 0; y < 3; y++)
                    for (int x = 0; x < 6; x++)
                        Assert.Equal(100, gray.GetPixel(x, y).R);
            }

            Bitmap levels = Filled(2, 1, Color.FromArgb(100, 100, 100));
            levels.SetPixel(1, 0, Color.FromArgb(200, 200, 200));
            Bitmap equalised = ImageTools.Equalization(levels);
            // The two levels, 100 and 200, are spread to 128 and 255.
            Assert.Equal(128, equalised.GetPixel(0, 0).R);
            Assert.Equal(255, equalised.GetPixel(1, 0).R);

            Bitmap mosaic = Filled(3, 2, Color.Black);
            mosaic.SetPixel(1, 0, Color.White);
            mosaic.SetPixel(1, 1, Color.White);
            // With block size 2, pixel (0,1) averages two black and two white pixels:
            // (0+255+0+255)/4 = 127. Column 2 only has black pixels, so it stays 0.
            ImageTools.AdjustTobMosaic(mosaic, 2);
            Assert.Equal(127, mosaic.GetPixel(0, 1).G);
            Assert.Equal(0, mosaic.GetPixel(2, 0).G);

            // (200,10,70) is nearest to (192,0,64) in Color64; ToArgb compares the colours by
            // value.
            Assert.Equal(Color.FromArgb(192, 0, 64).ToArgb(), ImageTools.CloserColor(Color.FromArgb(200, 10, 70), ImageTools.Color64).ToArgb());
        }
    }
}
