using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Containers
{
    /// <summary>
    /// A bar where two neighbouring columns (VERTICAL) or rows (HORIZON) meet; Index is the
    /// column or row on its left or top.
    /// </summary>
    public class DvSplitter
    {
        public DvSplitterType Type { get; private set; }
        public int Index { get; private set; }
        public Rectangle Bounds { get; private set; }

        public DvSplitter(DvSplitterType Type, int Index, Rectangle Bounds)
        {
            this.Type = Type;
            this.Index = Index;
            this.Bounds = Bounds;
        }
    }

    /// <summary>
    /// TableLayoutPanel whose splitter bars the current theme draws; dragging a bar moves it,
    /// resizing the two cells beside it.
    /// </summary>
    public class DvSplitterTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Thickness of a splitter bar in pixels.
        /// </summary>
        public const int SplitterSize = 4;

        #region Property Members
        Color cSplitterColor = Color.Black;
        public Color SplitterColor
        {
            get { return cSplitterColor; }
            set
            {
                if (cSplitterColor != value)
                {
                    cSplitterColor = value;
                    Invalidate();
                }
            }
        }
        bool bDrawSplitter = true;
        public bool DrawSplitter
        {
            get { return bDrawSplitter; }
            set
            {
                if (bDrawSplitter != value)
                {
                    bDrawSplitter = value;
                    Invalidate();
                }
            }
        }
        DvDrawMode eDrawMode = DvDrawMode.LOCAL;
        public DvDrawMode DrawMode
        {
            get { return eDrawMode; }
            set
            {
                if (eDrawMode != value)
                {
                    eDrawMode = value;
                    Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// The bar being dragged and the pointer position it was last moved to.
        /// </summary>
        private DvSplitter dragSplitter = null;
        private Point ptDrag;

        public DvSplitterTableLayoutPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }

        /// <summary>
        /// The bars between neighbouring columns, then between neighbouring rows, each centred on
        /// the line where the two cells meet.
        /// </summary>
        public List<DvSplitter> GetSplitter()
        {
            List<DvSplitter> ret = new List<DvSplitter>();
            int[] widths = GetColumnWidths(), heights = GetRowHeights();
            int x = 0, y = 0;
            for (int i = 0; i < widths.Length - 1; i++)
            {
                x += widths[i];
                ret.Add(new DvSplitter(DvSplitterType.VERTICAL, i, new Rectangle(x - SplitterSize / 2, 0, SplitterSize, Height)));
            }
            for (int i = 0; i < heights.Length - 1; i++)
            {
                y += heights[i];
                ret.Add(new DvSplitter(DvSplitterType.HORIZON, i, new Rectangle(0, y - SplitterSize / 2, Width, SplitterSize)));
            }
            return ret;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) theme.DrawSplitterTableLayoutPanel(e.Graphics, this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragSplitter = GetSplitter().Find(s => s.Bounds.Contains(e.Location));
            ptDrag = e.Location;
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            DvSplitter hover = dragSplitter ?? GetSplitter().Find(s => s.Bounds.Contains(e.Location));
            Cursor = hover == null ? Cursors.Default : (hover.Type == DvSplitterType.VERTICAL ? Cursors.VSplit : Cursors.HSplit);
            if (dragSplitter != null)
            {
                if (dragSplitter.Type == DvSplitterType.VERTICAL)
                    MoveSplitter(ColumnStyles, GetColumnWidths(), dragSplitter.Index, e.X - ptDrag.X);
                else
                    MoveSplitter(RowStyles, GetRowHeights(), dragSplitter.Index, e.Y - ptDrag.Y);
                ptDrag = e.Location;
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragSplitter = null;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Moves the line after cell i by delta pixels: cell i grows and cell i + 1 shrinks, both
        /// kept at zero or more, and both get absolute sizes.
        /// </summary>
        private void MoveSplitter(TableLayoutStyleCollection styles, int[] sizes, int i, int delta)
        {
            if (i + 1 >= styles.Count) return;
            delta = Math.Max(-sizes[i], Math.Min(sizes[i + 1], delta));
            if (delta == 0) return;
            SuspendLayout();
            styles[i].SizeType = SizeType.Absolute;
            styles[i + 1].SizeType = SizeType.Absolute;
            if (styles is TableLayoutColumnStyleCollection)
            {
                ((ColumnStyle)styles[i]).Width = sizes[i] + delta;
                ((ColumnStyle)styles[i + 1]).Width = sizes[i + 1] - delta;
            }
            else
            {
                ((RowStyle)styles[i]).Height = sizes[i] + delta;
                ((RowStyle)styles[i + 1]).Height = sizes[i + 1] - delta;
            }
            ResumeLayout();
            Invalidate();
        }
    }
}
