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

        /// <summary>
        /// Returns value held within min..max.
        /// </summary>
        public static int Constrain(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
        /// <summary>
        /// Returns value held within min..max.
        /// </summary>
        public static double Constrain(double value, double min, double max)
        {
            return value < min ? min : (value > max ? max : value);
        }
        /// <summary>
        /// Returns value held within min..max.
        /// </summary>
        public static decimal Constrain(decimal value, decimal min, decimal max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        /// <summary>
        /// Maps value linearly from fromMin..fromMax onto toMin..toMax; either range may run
        /// backwards, e.g. Map(90, 360, 0, 0, 255) is 191.25.
        /// </summary>
        public static double Map(double value, double fromMin, double fromMax, double toMin, double toMax)
        {
            return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
        }
    }
}
