/*
 * Panel that hands all of its drawing to the current theme, passing itself so the theme can read
 * the title, icon, colours and draw mode stored here. Each property setter repaints only when the
 * value actually changes. If no theme is set, nothing is drawn except what the base panel paints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Containers
{
    /// <summary>
    /// Panel framed by the current theme, with its title (and icon) set into the top border.
    /// </summary>
    public class DvGroupBox : Panel
    {
        #region Property Members
        Color cBorderColor = Color.Black;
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
        Color cTextColor = Color.White;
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
        string strTitle = "TITLE";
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
        /// <summary>
        /// Only the reference is kept; the bitmap is not disposed here.
        /// </summary>
        Bitmap bmTitleIcon = null;
        public Bitmap TitleIcon
        {
            get { return bmTitleIcon; }
            set
            {
                if (bmTitleIcon != value)
                {
                    bmTitleIcon = value;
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
        public DvGroupBox()
        {
            // UserPaint and AllPaintingInWmPaint keep all drawing in OnPaint without a separate
            // background erase. DoubleBuffer draws off-screen to avoid flicker.
            // SupportsTransparentBackColor lets BackColor carry alpha.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // A resize repaints the whole control, because the theme draws the frame against the
            // control's full size.
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The enabled state is drawn by the theme, so a change needs a repaint.
            Invalidate();
            base.OnEnabledChanged(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme Theme = DvTheme.CurrentTheme;
            if (Theme != null)
            {
                Theme.DrawGroupBox(e.Graphics, this);
                // Runs after DrawGroupBox, so whatever it draws lies on top of the frame and
                // title.
                Theme.DrawEnabled(e.Graphics, this);
            }
            // The base call comes last, so Paint event handlers draw over the theme's output.
            base.OnPaint(e);
        }
    }
}
