using System.Drawing;

namespace Peldenia.Tool
{
    /// <summary>
    /// Hit tests for mouse handling.
    /// </summary>
    public class CollisionTool
    {
        /// <summary>
        /// True when (x, y) lies inside rt.
        /// </summary>
        public static bool Check(Rectangle rt, int x, int y)
        {
            return rt.Contains(x, y);
        }
        /// <summary>
        /// True when pt lies inside rt.
        /// </summary>
        public static bool Check(Rectangle rt, Point pt)
        {
            return rt.Contains(pt);
        }
    }
}
