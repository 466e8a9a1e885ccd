/*
 * A panel whose appearance is painted by the current DvTheme rather than by itself. Each
 * appearance property (colors, title bar flag, height, text, icon and draw mode) repaints the
 * control when it changes. On each paint the current theme draws the panel first and then its
 * enabled-state overlay. With no current theme set, only the base Panel painting runs.
 */
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Peldenia.UI.Containers
{
    public class DvPanel : Panel
    {
        #region Color Members
        /// <summary>
        /// Initial colors. Each setter below invalidates only when the new value differs, so
        /// assigning the same value causes no repaint.
        /// </summary>
        Color cBorderColor = Color.Black;
        Color cTitleBarColor = Color.FromArgb(60,60,60);
        Color cTextColor = Color.White;
        #endregion
        #region Property Members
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
        public Color TitleBarColor
        {
            get { return cTitleBarColor; }
            set
            {
                if (cTitleBarColor != value)
                {
                    cTitleBarColor = value;
                    Invalidate();
                }
            }
        }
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
        bool bTitleDraw = false;
        public bool TitleDraw
        {
            get { return bTitleDraw; }
            set
            {
                if (bTitleDraw != value)
                {
                    bTitleDraw = value;
                    Invalidate();
                }
            }
        }
        int nTitleHeight = 27;
        public int TitleHeight
        {
            get { return nTitleHeight; }
            set
            {
                // There is no range check, so zero or negative heights are stored as given and
                // still trigger a repaint.
                if (nTitleHeight != value)
                {
                    nTitleHeight = value;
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
        Bitmap bmTitleIcon = null;
        public Bitmap TitleIcon
        {
            get { return bmTitleIcon; }
            set
            {
                // Bitmaps compare by reference, so assigning a different Bitmap with identical
                // pixels still repaints.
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
        public DvPanel()
        {
            // UserPaint and AllPaintingInWmPaint route all drawing through OnPaint with no
            // separate background erase, and DoubleBuffer renders off-screen to limit flicker.
            // SupportsTransparentBackColor lets BackColor carry an alpha value.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Repaints the whole control on resize, so drawing that depends on the control's size
            // stays correct.
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Forces a repaint so the theme's enabled-state drawing reflects the new Enabled
            // value.
            Invalidate();
            base.OnEnabledChanged(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme Theme = DvTheme.CurrentTheme;
            // Without a current theme, painting falls through to the base Panel only.
            if (Theme != null)
            {
                // The panel is drawn before the enabled-state pass, so anything DrawEnabled draws
                // lands on top of it.
                Theme.DrawPanel(e.Graphics, this);
                Theme.DrawEnabled(e.Graphics, this);
            }
            base.OnPaint(e);
        }
    }
}
