using System.Drawing;

namespace Peldenia.Tool
{
    /// <summary>
    /// Images the library draws from.
    /// </summary>
    public class ResourceTool
    {
        /// <summary>
        /// The colour picker's hue strip: 256 rows from hue 360 at row 0 down to hue 0 at row 255,
        /// at full saturation and brightness.
        /// </summary>
        public static readonly Bitmap saturation = CreateSaturation();

        private static Bitmap CreateSaturation()
        {
            Bitmap bm = new Bitmap(20, 256);
            for (int y = 0; y < bm.Height; y++)
            {
                Color c = ColorTool.FromHSV(MathTool.Map(y, 0, 255, 360, 0), 1, 1);
                for (int x = 0; x < bm.Width; x++) bm.SetPixel(x, y, c);
            }
            return bm;
        }
    }
}
