using System;
using System.Drawing;

namespace Peldenia.Tool
{
    /// <summary>
    /// Colour conversions between RGB and HSV (hue in degrees, saturation and brightness 0..1).
    /// </summary>
    public class ColorTool
    {
        /// <summary>
        /// Colour of the given hue (degrees), saturation and brightness (0..1), fully opaque.
        /// </summary>
        public static Color FromHSV(double hue, double saturation, double brightness)
        {
            hue = ((hue % 360) + 360) % 360;
            int sector = (int)Math.Floor(hue / 60) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);
            int v = Convert.ToInt32(MathTool.Constrain(brightness, 0, 1) * 255);
            double s = MathTool.Constrain(saturation, 0, 1);
            int p = Convert.ToInt32(v * (1 - s));
            int q = Convert.ToInt32(v * (1 - f * s));
            int t = Convert.ToInt32(v * (1 - (1 - f) * s));
            switch (sector)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                default: return Color.FromArgb(v, p, q);
            }
        }

        /// <summary>
        /// Splits c into hue (degrees), saturation and brightness (0..1).
        /// </summary>
        public static void RGBtoHSV(Color c, out double hue, out double saturation, out double brightness)
        {
            int max = Math.Max(c.R, Math.Max(c.G, c.B));
            int min = Math.Min(c.R, Math.Min(c.G, c.B));
            hue = c.GetHue();
            saturation = max == 0 ? 0 : 1d - (double)min / max;
            brightness = max / 255d;
        }

        /// <summary>
        /// Multiplies c's hue, saturation and brightness by the given factors, keeping its alpha;
        /// TransformHSV(c, 1, 1, 0.75) is c at three quarters of its brightness.
        /// </summary>
        public static Color TransformHSV(Color c, double hue, double saturation, double brightness)
        {
            double h, s, v;
            RGBtoHSV(c, out h, out s, out v);
            return Color.FromArgb(c.A, FromHSV(h * hue, s * saturation, v * brightness));
        }
    }
}
