/*
 * Draws and fills rectangles on one Graphics with any chosen set of corners rounded. Each public
 * drawing method builds a fresh path through GetPath and hands it to Draw or Fill, which dispose
 * that path after a single use. GetRoundedRect instead returns the path to the caller, who must
 * dispose it. The Graphics passed to the constructor is used by every call and is never disposed
 * here.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Peldenia.Tool
{
    /// <summary>
    /// Rounded-rectangle drawing on a Graphics. The Half forms round only the top (HalfUp),
    /// bottom (HalfDn), left (HalfLT) or right (HalfRT) corners.
    /// </summary>
    public class ExtendsGraphics
    {
        /// <summary>
        /// Held but not owned, so this object is only usable while that Graphics is still valid.
        /// </summary>
        private Graphics g;

        public ExtendsGraphics(Graphics g)
        {
            this.g = g;
        }

        #region Path
        /// <summary>
        /// Outline of rt with the chosen corners rounded by radius (clipped to half the shorter
        /// side); the caller disposes the path.
        /// </summary>
        private static GraphicsPath GetPath(Rectangle rt, int radius, bool leftTop, bool rightTop, bool rightBottom, bool leftBottom)
        {
            // d is the arc diameter: twice the radius, capped at the shorter side so two arcs
            // never overlap, and never below 0. For example, a 100x20 rectangle with radius 15
            // gives min(30, 20) = 20, which makes half-circle ends of radius 10. A negative radius
            // gives 0 and square corners.
            int d = System.Math.Max(0, System.Math.Min(radius * 2, System.Math.Min(rt.Width, rt.Height)));
            GraphicsPath path = new GraphicsPath();
            // The corners are added clockwise from the top-left, so each segment joins the
            // previous one. A square corner adds a zero-length line at the corner point, so the
            // outline still passes through that corner.
            if (leftTop && d > 0) path.AddArc(rt.Left, rt.Top, d, d, 180, 90); else path.AddLine(rt.Left, rt.Top, rt.Left, rt.Top);
            if (rightTop && d > 0) path.AddArc(rt.Right - d, rt.Top, d, d, 270, 90); else path.AddLine(rt.Right, rt.Top, rt.Right, rt.Top);
            if (rightBottom && d > 0) path.AddArc(rt.Right - d, rt.Bottom - d, d, d, 0, 90); else path.AddLine(rt.Right, rt.Bottom, rt.Right, rt.Bottom);
            if (leftBottom && d > 0) path.AddArc(rt.Left, rt.Bottom - d, d, d, 90, 90); else path.AddLine(rt.Left, rt.Bottom, rt.Left, rt.Bottom);
            // Closing the figure adds the final left edge from the last corner back to the first.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Outline of rt with all four corners rounded; the caller disposes the path.
        /// </summary>
        public GraphicsPath GetRoundedRect(Rectangle rt, int radius)
        {
            // The caller must dispose this path, because it is not wrapped in a using block.
            return GetPath(rt, radius, true, true, true, true);
        }
        #endregion

        #region Draw / Fill
        private void Draw(Pen pen, GraphicsPath path)
        {
            // The using block disposes the path right after drawing, so the path passed in must
            // not be used again.
            using (path) g.DrawPath(pen, path);
        }
        private void Fill(Brush brush, GraphicsPath path)
        {
            using (path) g.FillPath(brush, path);
        }

        /// <summary>
        /// The flags follow GetPath's order: left-top, right-top, right-bottom, left-bottom. For
        /// example, HalfUp passes true, true, false, false.
        /// </summary>
        public void DrawRoundRectangle(Pen pen, Rectangle rt, int radius) { Draw(pen, GetPath(rt, radius, true, true, true, true)); }
        public void FillRoundRectangle(Brush brush, Rectangle rt, int radius) { Fill(brush, GetPath(rt, radius, true, true, true, true)); }
        public void DrawRoundRectangleHalfUp(Pen pen, Rectangle rt, int radius) { Draw(pen, GetPath(rt, radius, true, true, false, false)); }
        public void FillRoundRectangleHalfUp(Brush brush, Rectangle rt, int radius) { Fill(brush, GetPath(rt, radius, true, true, false, false)); }
        public void DrawRoundRectangleHalfDn(Pen pen, Rectangle rt, int radius) { Draw(pen, GetPath(rt, radius, false, false, true, true)); }
        public void FillRoundRectangleHalfDn(Brush brush, Rectangle rt, int radius) { Fill(brush, GetPath(rt, radius, false, false, true, true)); }
        public void DrawRoundRectangleHalfLT(Pen pen, Rectangle rt, int radius) { Draw(pen, GetPath(rt, radius, true, false, false, true)); }
        public void FillRoundRectangleHalfLT(Brush brush, Rectangle rt, int radius) { Fill(brush, GetPath(rt, radius, true, false, false, true)); }
        public void DrawRoundRectangleHalfRT(Pen pen, Rectangle rt, int radius) { Draw(pen, GetPath(rt, radius, false, true, true, false)); }
        public void FillRoundRectangleHalfRT(Brush brush, Rectangle rt, int radius) { Fill(brush, GetPath(rt, radius, false, true, true, false)); }
        #endregion
    }
}
