using System;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Dialogs
{
    /// <summary>
    /// Borderless dialog painted by the current theme: a 27 px title bar above 5 px edges (content
    /// starts at 5, 32), with close, maximize and minimize boxes. Dragging the title bar moves it;
    /// unless Fixed, dragging an edge resizes it.
    /// </summary>
    public class DvDialog : Form
    {
        #region Property Members
        string strTitle = "";
        public string Title
        {
            get { return strTitle; }
            set
            {
                if (strTitle != value)
                {
                    strTitle = value;
                    Invalidate();
                }
            }
        }
        bool bExitBox = true;
        /// <summary>
        /// Shows the close box, whose click closes the dialog with DialogResult.Cancel.
        /// </summary>
        public bool ExitBox
        {
            get { return bExitBox; }
            set
            {
                if (bExitBox != value)
                {
                    bExitBox = value;
                    Invalidate();
                }
            }
        }
        bool bFixed = false;
        /// <summary>
        /// Keeps the user from resizing the dialog from its edges.
        /// </summary>
        public bool Fixed
        {
            get { return bFixed; }
            set { bFixed = value; }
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

        #region Member Variables
        /// <summary>
        /// Width of the edges, height of the title bar.
        /// </summary>
        private const int Edge = 5, TitleBarHeight = 27;
        /// <summary>
        /// What a press on the dialog started: moving it, resizing it from the edges it holds
        /// (each a side of AnchorStyles), or clicking one of the boxes.
        /// </summary>
        private bool bMove = false;
        private AnchorStyles eResize = AnchorStyles.None;
        private Rectangle rtPressedBox = Rectangle.Empty;
        private Point ptDownScreen;
        private Rectangle rtDownBounds;
        #endregion

        public DvDialog()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Padding = new Padding(Edge, Edge + TitleBarHeight, Edge, Edge);
            if (DvTheme.CurrentTheme != null)
            {
                BackColor = DvTheme.CurrentTheme.BackColor;
                ForeColor = DvTheme.CurrentTheme.TextColor;
            }
        }

        #region Layout
        /// <summary>
        /// The title bar, inside the edges.
        /// </summary>
        public Rectangle GetTitleBarRect()
        {
            return new Rectangle(Edge, Edge, Width - Edge * 2, TitleBarHeight);
        }
        /// <summary>
        /// The close box at the right of the title bar, or empty when ExitBox is off.
        /// </summary>
        public Rectangle GetExitBoxRect()
        {
            return GetBoxRect(0, bExitBox);
        }
        /// <summary>
        /// The maximize box, left of the close box.
        /// </summary>
        public Rectangle GetMaximizeBoxRect()
        {
            return GetBoxRect(bExitBox ? 1 : 0, MaximizeBox);
        }
        /// <summary>
        /// The minimize box, left of the other boxes.
        /// </summary>
        public Rectangle GetMinimizeBoxRect()
        {
            return GetBoxRect((bExitBox ? 1 : 0) + (MaximizeBox ? 1 : 0), MinimizeBox);
        }
        /// <summary>
        /// The n-th square box from the right of the title bar.
        /// </summary>
        private Rectangle GetBoxRect(int n, bool shown)
        {
            if (!shown) return Rectangle.Empty;
            Rectangle bar = GetTitleBarRect();
            return new Rectangle(bar.Right - TitleBarHeight * (n + 1), bar.Y, TitleBarHeight, TitleBarHeight);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Holds every new size within MinimumSize and MaximumSize (zero meaning no bound), so a
        /// dialog sized to its content never comes out smaller than its designer allows.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            width = Math.Max(width, MinimumSize.Width);
            height = Math.Max(height, MinimumSize.Height);
            if (MaximumSize.Width > 0) width = Math.Min(width, MaximumSize.Width);
            if (MaximumSize.Height > 0) height = Math.Min(height, MaximumSize.Height);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) theme.DrawDialog(e.Graphics, this, MinimizeBox, MaximizeBox, ExitBox);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ptDownScreen = PointToScreen(e.Location);
            rtDownBounds = Bounds;
            foreach (Rectangle box in new[] { GetExitBoxRect(), GetMaximizeBoxRect(), GetMinimizeBoxRect() })
                if (box.Contains(e.Location)) rtPressedBox = box;
            if (rtPressedBox.IsEmpty)
            {
                eResize = GetEdges(e.Location);
                bMove = eResize == AnchorStyles.None && GetTitleBarRect().Contains(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point pt = PointToScreen(e.Location);
            int dx = pt.X - ptDownScreen.X, dy = pt.Y - ptDownScreen.Y;
            if (bMove)
            {
                Location = new Point(rtDownBounds.X + dx, rtDownBounds.Y + dy);
            }
            else if (eResize != AnchorStyles.None)
            {
                Rectangle r = rtDownBounds;
                if ((eResize & AnchorStyles.Left) != 0) { r.X += dx; r.Width -= dx; }
                if ((eResize & AnchorStyles.Right) != 0) r.Width += dx;
                if ((eResize & AnchorStyles.Top) != 0) { r.Y += dy; r.Height -= dy; }
                if ((eResize & AnchorStyles.Bottom) != 0) r.Height += dy;
                Bounds = r;
            }
            else if (rtPressedBox.IsEmpty)
            {
                AnchorStyles edges = GetEdges(e.Location);
                Cursor = edges == AnchorStyles.None ? Cursors.Default
                    : ((edges & (AnchorStyles.Left | AnchorStyles.Right)) != 0 && (edges & (AnchorStyles.Top | AnchorStyles.Bottom)) != 0) ? ((edges == (AnchorStyles.Left | AnchorStyles.Top) || edges == (AnchorStyles.Right | AnchorStyles.Bottom)) ? Cursors.SizeNWSE : Cursors.SizeNESW)
                    : (edges & (AnchorStyles.Left | AnchorStyles.Right)) != 0 ? Cursors.SizeWE : Cursors.SizeNS;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Rectangle box = rtPressedBox;
            bMove = false;
            eResize = AnchorStyles.None;
            rtPressedBox = Rectangle.Empty;
            if (!box.IsEmpty && box.Contains(e.Location))
            {
                if (box == GetExitBoxRect())
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else if (box == GetMaximizeBoxRect())
                    WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                else if (box == GetMinimizeBoxRect())
                    WindowState = FormWindowState.Minimized;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The edges that pt lies on; none when the dialog is Fixed or maximized.
        /// </summary>
        private AnchorStyles GetEdges(Point pt)
        {
            AnchorStyles edges = AnchorStyles.None;
            if (bFixed || WindowState != FormWindowState.Normal) return edges;
            if (pt.X < Edge) edges |= AnchorStyles.Left;
            if (pt.X >= Width - Edge) edges |= AnchorStyles.Right;
            if (pt.Y < Edge) edges |= AnchorStyles.Top;
            if (pt.Y >= Height - Edge) edges |= AnchorStyles.Bottom;
            return edges;
        }
        #endregion
    }
}
