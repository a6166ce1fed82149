/*
 * NextImage sizes a bitmap from the text length, fills it, draws each character with its own
 * random turn, then adds noise lines and returns the bitmap. One Random is shared by all calls on
 * an instance. The caller owns the returned Bitmap and must dispose it.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Draws the captcha image: the text on a hatched background, each character slightly
    /// turned, with noise lines.
    /// </summary>
    public class ValidationCode
    {
        private readonly Random random = new Random();

        public Bitmap NextImage(string text, HatchStyle background, bool noise)
        {
            text = text ?? string.Empty;
            // The width is 18 pixels per character plus 10, but never less than 60. Four
            // characters give 82, while two give 46 and so widen to 60.
            int width = Math.Max(60, text.Length * 18 + 10);
            const int height = 30;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (HatchBrush hatch = new HatchBrush(background, Color.LightGray, Color.White))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (Brush brush = new SolidBrush(Color.DarkSlateBlue))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillRectangle(hatch, 0, 0, width, height);
                for (int i = 0; i < text.Length; i++)
                {
                    // Resetting first makes each turn start from that character's origin instead
                    // of adding to the previous one. Next(-15, 16) excludes its upper bound, so
                    // angles run from -15 to 15 degrees.
                    g.ResetTransform();
                    g.TranslateTransform(8 + i * 18, 4);
                    g.RotateTransform(random.Next(-15, 16));
                    g.DrawString(text[i].ToString(), font, brush, 0, 0);
                }
                g.ResetTransform();
                using (Pen pen = new Pen(Color.Gray))
                {
                    // Draws eight lines when noise is set and three otherwise.
                    for (int i = 0; i < (noise ? 8 : 3); i++)
                    {
                        g.DrawLine(pen, random.Next(width), random.Next(height), random.Next(width), random.Next(height));
                    }
                }
            }
            return bitmap;
        }
    }
}
