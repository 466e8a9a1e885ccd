/*
 * Holds the settings and data of a horizontal bar graph and leaves all drawing to the current
 * theme's DrawBarGraphH, which receives the control itself. Data comes in through SetData as a
 * list of BarGraphData entries, each holding a name, a value and an optional color for its bar.
 * The axis range, grid count, format string and colors are plain properties. Each setter
 * invalidates the control only when its value changes, and the theme then redraws using the new
 * state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
namespace Peldenia.UI.Controls
{
    public class DvBarGraphH : DvControl
    {
        /// <summary>
        /// The setter ignores zero and negative counts, so the stored count stays at least 1.
        /// </summary>
        private int nXAxisGridCount = 5;
        public int XAxisGridCount
        {
            get { return nXAxisGridCount; }
            set
            {
                if (nXAxisGridCount != value && value > 0)
                {
                    nXAxisGridCount = value;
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
        /// Owned by the control and never replaced. SetData and GetData both work on this same
        /// instance.
        /// </summary>
        private List<BarGraphData> GraphData = new List<BarGraphData>();

        public DvBarGraphH()
        {
            // Colors are copied from the theme once, straight into the fields, so no Invalidate is
            // issued during construction. A theme assigned later does not recolor an existing
            // graph.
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
            // The theme draws before base.OnPaint. Paint event handlers therefore run afterwards
            // and draw over the graph.
            IDvTheme theme = Theme.DvTheme.CurrentTheme;
            if (theme != null)
                theme.DrawBarGraphH(e.Graphics,this);
            base.OnPaint(e);
        }
        public void SetData(List<BarGraphData> data)
        {
            // Copies the entries into the control's own list, so later changes to the caller's
            // list object do not reach the graph. The BarGraphData objects themselves are still
            // shared. A null argument makes AddRange throw after Clear has already emptied the
            // data.
            GraphData.Clear();
            GraphData.AddRange(data);
            Invalidate();
        }
        public List<BarGraphData> GetData()
        {
            // Returns the internal list itself. Adding or removing entries through it changes the
            // graph without a repaint, until something else invalidates the control.
            return GraphData;
        }
    }

    /// <summary>
    /// The public fields stay writable after construction. The graph picks up edits to them only
    /// when it next repaints.
    /// </summary>
    public class BarGraphData
    {
        public string Name;
        public double Value; 
        /// <summary>
        /// The two-argument constructor leaves this at Transparent. Only the three-argument
        /// constructor sets another color.
        /// </summary>
        public Color BarColor = Color.Transparent;
        public BarGraphData(string Name, double Value)
        {
            this.Name = Name;
            this.Value = Value; 
        }
        public BarGraphData(string Name, double Value, Color BarColor)
        {
            this.Name = Name;
            this.Value = Value;
            this.BarColor = BarColor;
        }
    }
}
