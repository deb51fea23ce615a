using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditer
{
    /// <summary>
    /// Page geometry and bitmap turning for the editor, the page list and the save.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The bounds of size turned by angle degrees.
        /// </summary>
        public static SizeF RotateSize(SizeF size, float angle)
        {
            double rad = angle / 180.0 * Math.PI;
            double c = Math.Abs(Math.Cos(rad)), s = Math.Abs(Math.Sin(rad));
            return new SizeF((float)(size.Width * c + size.Height * s), (float)(size.Width * s + size.Height * c));
        }

        /// <summary>
        /// A new bitmap of img turned by angle degrees about its centre, counter-clockwise on
        /// screen for a positive angle, as iTexts.SaveFile turns the page. Uncovered corners are
        /// white.
        /// </summary>
        public static Bitmap Rotate(Bitmap img, float angle)
        {
            SizeF sz = RotateSize(img.Size, angle);
            Bitmap res = new Bitmap((int)Math.Round(sz.Width), (int)Math.Round(sz.Height));
            using (Graphics g = Graphics.FromImage(res))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(res.Width / 2f, res.Height / 2f);
                // The screen's y axis points down, so a negative turn here is counter-clockwise.
                g.RotateTransform(-angle);
                g.DrawImage(img, -img.Width / 2f, -img.Height / 2f, img.Width, img.Height);
            }
            return res;
        }

        /// <summary>
        /// Where img is drawn to fit inside box, keeping its aspect ratio, centred.
        /// </summary>
        public static Rectangle GenRectangle(Size box, Size img)
        {
            float scale = Math.Min(1f * box.Width / img.Width, 1f * box.Height / img.Height);
            int w = (int)Math.Round(img.Width * scale), h = (int)Math.Round(img.Height * scale);
            return new Rectangle((box.Width - w) / 2, (box.Height - h) / 2, w, h);
        }

        /// <summary>
        /// The top-left point that centres img in box; negative where img is larger.
        /// </summary>
        public static Point GetPivotLT(Size box, Size img)
        {
            return new Point((box.Width - img.Width) / 2, (box.Height - img.Height) / 2);
        }
    }
}
