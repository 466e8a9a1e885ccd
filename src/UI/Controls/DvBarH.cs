/*
 * Shows a single value on a minimum-to-maximum scale, with a graduation count, a format string and
 * colors, and passes itself to the current theme's DrawBarH for painting. Unlike the bar graphs,
 * it keeps one double Value instead of a data list. It also takes border and text colors from the
 * theme. Each setter invalidates only when the value really changes, so assigning the same Value
 * again causes no repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
namespace Peldenia.UI.Controls
{
    public class DvBarH : DvControl
    {
        /// <summary>
        /// The setter ignores values of zero or below and keeps the last positive count.
        /// </summary>
        private int nGraduationCount = 5;
        public int GraduationCount
        {
            get { return nGraduationCount; }
            set
            {
                if (nGraduationCount != value && value > 0)
                {
                    nGraduationCount = value;
                    Invalidate();
                }
            }
        }
        private string strFormatString = "";
        public string FormatString
        {
            get { return strFormatString; }
            set
            {
                if (strFormatString != value)
                {
                    strFormatString = value;
                    Invalidate();
                }
            }
        }

        
        private int nMaximum = 100;
        public int Maximum
        {
            get { return nMaximum; }
            set
            {
                if (nMaximum != value)
                {
                    nMaximum = value;
                    Invalidate();
                }
            }
        }
        private int nMinimum = 0;
        public int Minimum
        {
            get { return nMinimum; }
            set
            {
                if (nMinimum != value)
                {
                    nMinimum = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Stored as a double, while Maximum and Minimum are ints. The setter compares with exact
        /// equality, so any change, however small, triggers a repaint. The value is not clamped to
        /// the range here.
        /// </summary>
        private double nValue = 0;
        public double Value
        {
            get { return nValue; }
            set
            {
                if (nValue != value)
                {
                    nValue = value;
                    Invalidate();
                }
            }
        }

        private Color cBorderColor = Color.Black;
        public Color BorderColor
        {
            get { return cBorderColor; }
            set
            {
                if (cBorderColor != value)
                {
                    cBorderColor = value;
                    Invalidate();
                }
            }
        }
        private Color cBarColor = Color.White;
        public Color BarColor
        {
            get { return cBarColor; }
            set
            {
                if (cBarColor != value)
                {
                    cBarColor = value;
                    Invalidate();
                }
            }
        }
        private Color cGridLineColor = Color.FromArgb(80, 80, 80);
        public Color GridLineColor
        {
            get { return cGridLineColor; }
            set
            {
                if (cGridLineColor != value)
                {
                    cGridLineColor = value;
                    Invalidate();
                }
            }
        }
        private Color cTextColor = Color.White;
        public Color TextColor
        {
            get { return cTextColor; }
            set
            {
                if (cTextColor != value)
                {
                    cTextColor = value;
                    Invalidate();
                }
            }
        }
        public DvBarH()
        {
            // Theme colors are read once into the fields at construction, which bypasses the
            // setters and their Invalidate calls. A theme assigned later does not recolor this
            // bar.
            Size = new Size(100, 200);
            if (Theme.DvTheme.CurrentTheme != null)
            {
                cBarColor = Theme.DvTheme.CurrentTheme.BarColor;
                cGridLineColor = Theme.DvTheme.CurrentTheme.GridLineColor;
                cBorderColor = Theme.DvTheme.CurrentTheme.BorderColor;
                cTextColor = Theme.DvTheme.CurrentTheme.TextColor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing happens before base.OnPaint, so Paint handlers draw over the themed bar.
            // Without a current theme, only the base painting and the handlers run.
            IDvTheme theme = Theme.DvTheme.CurrentTheme;
            if (theme != null)
                theme.DrawBarH(e.Graphics, this);
            base.OnPaint(e);
        }
    }
}
