/*
 * Vertical counterpart of DvBarGraphH. It has the same range, format, color and data members, with
 * a Y-axis grid count in place of the X-axis one, and it hands painting to the current theme's
 * DrawBarGraphV. Its entries use the BarGraphData class declared alongside the horizontal graph.
 * Setters invalidate only on a real change in value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
namespace Peldenia.UI.Controls
{
    public class DvBarGraphV : DvControl
    {
        /// <summary>
        /// Non-positive values are rejected by the setter, so the count stays at least 1.
        /// </summary>
        private int nYAxisGridCount = 5;
        public int YAxisGridCount
        {
            get { return nYAxisGridCount; }
            set
            {
                if (nYAxisGridCount != value && value > 0)
                {
                    nYAxisGridCount = value;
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
        private Color cRemarkColor = Color.FromArgb(80, 80, 80);
        public Color RemarkColor
        {
            get { return cRemarkColor; }
            set
            {
                if (cRemarkColor != value)
                {
                    cRemarkColor = value;
                    Invalidate();
                }
            }
        }
        
        /// <summary>
        /// The single list that SetData refills and GetData hands out.
        /// </summary>
        private List<BarGraphData> GraphData = new List<BarGraphData>();

        public DvBarGraphV()
        {
            // The theme colors are read once, into the fields rather than through the properties,
            // so construction does not invalidate. Changing CurrentTheme later leaves this graph's
            // colors as they were.
            Size = new Size(300, 100);
            if (Theme.DvTheme.CurrentTheme != null)
            {
                cBarColor = Theme.DvTheme.CurrentTheme.BarColor;
                cGridLineColor = Theme.DvTheme.CurrentTheme.GridLineColor;
                cRemarkColor = Theme.DvTheme.CurrentTheme.RemarkColor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Theme drawing happens before base.OnPaint, so any Paint handlers draw over the bars.
            // With no current theme, only the base painting runs.
            IDvTheme theme = Theme.DvTheme.CurrentTheme;
            if (theme != null)
                theme.DrawBarGraphV(e.Graphics,this);
            base.OnPaint(e);
        }
        public void SetData(List<BarGraphData> data)
        {
            // The old entries are cleared before the new ones are appended, so passing null leaves
            // the graph empty and throws from AddRange.
            GraphData.Clear();
            GraphData.AddRange(data);
            Invalidate();
        }
        public List<BarGraphData> GetData()
        {
            // Callers get the live list, not a copy. Edits made through it skip Invalidate.
            return GraphData;
        }
    }
}
