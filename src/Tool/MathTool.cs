using System.Drawing;

namespace Peldenia.Tool
{
    /// <summary>
    /// Arithmetic helpers for layout and value scaling.
    /// </summary>
    public class MathTool
    {
        /// <summary>
        /// Returns a rectangle of the given size centred in rt.
        /// </summary>
        public static Rectangle CenterRectangle(Rectangle rt, Size size)
        {
            return new Rectangle(rt.X + (rt.Width - size.Width) / 2, rt.Y + (rt.Height - size.Height) / 2, size.Width, size.Height);
        }
    }
}
