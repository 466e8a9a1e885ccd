/*
 * Checks the static drawing helpers by drawing into plain bitmaps and measuring the result. The
 * cases cover where an icon lands in a text-and-icon layout, the shape of the rounded paths, and
 * the per-character colours of multi-colour text. FindColor is the shared measuring tool, also
 * used by ControlTests: it returns the smallest rectangle holding every pixel close to a given
 * colour.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Xunit;

namespace Peldenia.Tests
{
    public class DrawingToolTests
    {
        /// <summary>Bounds of the pixels of the given colour, each channel within tol.</summary>
        internal static Rectangle FindColor(Bitmap bmp, Color c, int tol = 0)
        {
            // The left and top start at int.MaxValue and the right and bottom at -1, so the first
            // match sets all four. If r is still -1 after the scan, nothing matched and
            // Rectangle.Empty is returned.
            int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (Near(bmp.GetPixel(x, y), c, tol))
                    {
                        l = System.Math.Min(l, x); t = System.Math.Min(t, y);
                        r = System.Math.Max(r, x); b = System.Math.Max(b, y);
                    }
            // r and b are inclusive, hence the +1: a single match at (3, 4) gives a 1x1 rectangle
            // at (3, 4).
            return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r + 1, b + 1);
        }
        /// <summary>
        /// Alpha is ignored; only R, G and B are compared.
        /// </summary>
        static bool Near(Color a, Color b, int tol)
        {
            return System.Math.Abs(a.R - b.R) <= tol && System.Math.Abs(a.G - b.G) <= tol && System.Math.Abs(a.B - b.B) <= tol;
        }

        /// <summary>
        /// A solid red 24x24 icon on a white 200x60 canvas, laid out in a 180x60 box from x = 10
        /// with empty text, so the red box found is exactly the icon.
        /// </summary>
        static Rectangle DrawIcon(DvContentAlignment align, DvTextIconAlignment tia)
        {
            using (var icon = new Bitmap(24, 24))
            using (var bmp = new Bitmap(200, 60))
            using (var g = Graphics.FromImage(bmp))
            using (var ft = new Font(FontFamily.GenericSansSerif, 8))
            {
                // The icon is filled through its own Graphics, which is disposed before the icon
                // is drawn.
                using (var gi = Graphics.FromImage(icon)) gi.Clear(Color.Red);
                g.Clear(Color.White);
                DrawingTool.DrawTextIcon(g, new Rectangle(10, 0, 180, 60), Color.Black, ft, "", align, icon, tia);
                return FindColor(bmp, Color.Red);
            }
        }

        /// <summary>
        /// For the 24-pixel icon in the 180x60 box, (60 - 24) / 2 = 18 gives the middle row, and 10
        /// + (180 - 24) / 2 = 88 gives the centred column.
        /// </summary>
        [Fact]
        public void TextIconPutsTheIconWhereTheLayoutSays()
        {
            // Beside the text: at the left edge, centred on the block's height.
            Assert.Equal(new Rectangle(10, 18, 24, 24), DrawIcon(DvContentAlignment.MiddleLeft, DvTextIconAlignment.LR_IconText));
            // Above the text: centred across, YOffset below the top.
            Assert.Equal(new Rectangle(88, 1, 24, 24), DrawIcon(DvContentAlignment.TopCenter, DvTextIconAlignment.TB_IconText));
        }

        [Fact]
        public void RoundedPathsKeepTheirInputBounds()
        {
            using (var path = DrawingTool.RoundCorners(new Rectangle(10, 20, 100, 50), 5))
            {
                // Masking the last point type with CloseSubpath checks that the path ends closed.
                Assert.Equal((byte)PathPointType.CloseSubpath, (byte)(path.PathTypes.Last() & (byte)PathPointType.CloseSubpath));
                var b = path.GetBounds();
                // Bounds are rounded because the arc points carry floating-point error.
                Assert.Equal(new RectangleF(10, 20, 100, 50), new RectangleF((float)System.Math.Round(b.X), (float)System.Math.Round(b.Y), (float)System.Math.Round(b.Width), (float)System.Math.Round(b.Height)));
                // The corners are cut off; a point just inside the middle of each edge is kept.
                foreach (var corner in new[] { new PointF(10, 20), new PointF(110, 20), new PointF(110, 70), new PointF(10, 70) })
                    Assert.False(path.IsVisible(corner), corner.ToString());
                foreach (var mid in new[] { new PointF(60, 21), new PointF(109, 45), new PointF(60, 69), new PointF(11, 45) })
                    Assert.True(path.IsVisible(mid), mid.ToString());
            }
            // A right-angle corner at the origin, with legs along x and y and radius 10, so each
            // tangent point lies 10 along its leg.
            using (var path = new DrawingTool().RoundedCorner(new PointF(0, 0), new PointF(100, 0), new PointF(0, 100), 10))
            {
                var b = path.GetBounds();
                Assert.Equal(new RectangleF(0, 0, 100, 100), new RectangleF((float)System.Math.Round(b.X), (float)System.Math.Round(b.Y), (float)System.Math.Round(b.Width), (float)System.Math.Round(b.Height)));
                // The arc runs from the tangent point on one leg to the one on the other.
                Assert.Contains(new PointF(10, 0), path.PathPoints.Select(p => new PointF((float)System.Math.Round(p.X), (float)System.Math.Round(p.Y))));
                Assert.Contains(new PointF(0, 10), path.PathPoints.Select(p => new PointF((float)System.Math.Round(p.X), (float)System.Math.Round(p.Y))));
            }
            // A corner pointing left: its tangent points lie either side of the ±180° line, and
            // the arc still joins them the short way round.
            using (var path = new DrawingTool().RoundedCorner(new PointF(0, 50), new PointF(100, 0), new PointF(100, 100), 10))
            {
                // Point 4 and the last point are taken as the arc's ends, sorted by Y. Both lie 18
                // across, at 9 above and 9 below y = 50, because the legs are symmetric.
                var ends = new[] { path.PathPoints[4], path.PathPoints.Last() }.Select(p => new PointF((float)System.Math.Round(p.X), (float)System.Math.Round(p.Y)));
                Assert.Equal(new[] { new PointF(18, 41), new PointF(18, 59) }, ends.OrderBy(p => p.Y));
            }
        }
    
        [Fact]
        public void MultiColorTextGivesEachCharacterItsColourPastThirtyTwo()
        {
            // Thirty-nine black W's and one red M make 40 characters, so the one colour that
            // differs sits past the thirty-second.
            string text = new string('W', 39) + "M";
            var colors = Enumerable.Repeat(Color.Black, 39).Concat(new[] { Color.Red }).ToArray();
            using (var bmp = new Bitmap(600, 40))
            using (var g = Graphics.FromImage(bmp))
            using (var ft = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(Color.White);
                DrawingTool.DrawTextMultiColor(g, new Rectangle(0, 0, 600, 40), colors, ft, text, DvContentAlignment.MiddleLeft);
                // Tolerance 60 lets anti-aliased glyph pixels count, and the 2-pixel slack lets
                // the last W and the M touch.
                Rectangle red = FindColor(bmp, Color.Red, 60), black = FindColor(bmp, Color.Black, 60);
                Assert.True(red.Width > 0 && red.Left >= black.Right - 2, red + " " + black);
            }
        }
    }
}
