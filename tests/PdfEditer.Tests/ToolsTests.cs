/*
 * Checks Tools. Rotate turns a bitmap counter-clockwise into an image of the size RotateSize
 * gives, filling the uncovered corners white. GenRectangle fits a size into a box, keeping its
 * proportions and centring it. GetPivotLT gives the top-left offset that centres one size in
 * another.
 */
using System.Drawing;
using Xunit;

namespace PdfEditer.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void RotateTurnsCounterClockwiseIntoTheBoundsOfRotateSize()
        {
            using (var img = new Bitmap(100, 50))
            {
                using (Graphics g = Graphics.FromImage(img))
                    g.Clear(Color.Black);
                img.SetPixel(0, 0, Color.Red);
                img.SetPixel(1, 0, Color.Red);
                img.SetPixel(0, 1, Color.Red);
                img.SetPixel(1, 1, Color.Red);

                using (Bitmap turned = Tools.Rotate(img, 90))
                {
                    Assert.Equal(new Size(50, 100), turned.Size);
                    // A 90-degree turn swaps the sides, so the red top-left square lands at the
                    // bottom left, (0, 99); the loose colour test allows for smoothing.
                    Color corner = turned.GetPixel(0, 99);
                    Assert.True(corner.R > 150 && corner.G < 100, corner.ToString());
                }
                using (Bitmap turned = Tools.Rotate(img, 30))
                {
                    SizeF bounds = Tools.RotateSize(new SizeF(100, 50), 30);
                    // The bounds of 100 x 50 at 30 degrees are 100 cos 30 + 50 sin 30 = 111.6 wide
                    // and 100 sin 30 + 50 cos 30 = 93.3 high.
                    Assert.Equal(new SizeF(111.6f, 93.3f), new SizeF((float)System.Math.Round(bounds.Width, 1), (float)System.Math.Round(bounds.Height, 1)));
                    // The bitmap takes those bounds rounded to whole pixels.
                    Assert.Equal(new Size(112, 93), turned.Size);
                    // The corners that the page does not cover are white.
                    Assert.Equal(Color.White.ToArgb(), turned.GetPixel(0, 0).ToArgb());
                }
            }
        }

        [Fact]
        public void ImagesAreFittedAndCentred()
        {
            // 200 x 100 scaled by 0.4 fits the 80 x 80 box as 80 x 40, centred 20 pixels down.
            Assert.Equal(new Rectangle(0, 20, 80, 40), Tools.GenRectangle(new Size(80, 80), new Size(200, 100)));
            Assert.Equal(new Rectangle(20, 0, 40, 80), Tools.GenRectangle(new Size(80, 80), new Size(100, 200)));
            // (200 - 100) / 2 = 50 and (100 - 50) / 2 = 25; the larger size inside the smaller
            // gives a negative offset.
            Assert.Equal(new Point(50, 25), Tools.GetPivotLT(new Size(200, 100), new Size(100, 50)));
            Assert.Equal(new Point(-50, -25), Tools.GetPivotLT(new Size(100, 50), new Size(200, 100)));
        }
    }
}
