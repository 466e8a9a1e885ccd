/*
 * A label whose face, text and icon the current theme paints in OnPaint, while the control itself
 * only keeps the settings. Every property setter stores its value and repaints only when the value
 * changes. The constructor seeds the colour fields from the current theme. DvThemeBase.DrawLabel
 * paints with these fields in LOCAL draw mode instead of the theme's shared colours, so a LOCAL
 * label starts out looking like the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>
    /// Label drawn by the current theme, with an optional icon beside or above its text.
    /// </summary>
    public class DvLabel : DvControl
    {
        #region Properties
        /// <summary>
        /// When false, DrawLabel uses the parent's back colour instead of LabelColor for the text
        /// shadow.
        /// </summary>
        bool bBackgroundDraw = true;
        /// <summary>
        /// Draws the label face; without it only the text and icon are drawn.
        /// </summary>
        public bool BackgroundDraw
        {
            get { return bBackgroundDraw; }
            set
            {
                if (bBackgroundDraw != value)
                {
                    bBackgroundDraw = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Used only in LOCAL draw mode. Otherwise the theme's LabelColor fills the face.
        /// </summary>
        Color cLabelColor = Color.FromArgb(25, 25, 25);
        public Color LabelColor
        {
            get { return cLabelColor; }
            set
            {
                if (cLabelColor != value)
                {
                    cLabelColor = value;
                    Invalidate();
                }
            }
        }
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
        DvContentAlignment eContentAlign = DvContentAlignment.MiddleCenter;
        public DvContentAlignment ContentAlign
        {
            get { return eContentAlign; }
            set
            {
                if (eContentAlign != value)
                {
                    eContentAlign = value;
                    Invalidate();
                }
            }
        }
        DvTextIconAlignment eTextIconAlign = DvTextIconAlignment.LR_IconText;
        public DvTextIconAlignment TextIconAlign
        {
            get { return eTextIconAlign; }
            set
            {
                if (eTextIconAlign != value)
                {
                    eTextIconAlign = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Shifts the rectangle that text and icon are laid out in by this many pixels after the
        /// face is drawn, so the face itself stays put.
        /// </summary>
        Point ptTextIconOffset = new Point(0, 0);
        public Point TextIconOffset
        {
            get { return ptTextIconOffset; }
            set
            {
                if (ptTextIconOffset != value)
                {
                    ptTextIconOffset = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Compared by reference, so assigning the same Bitmap again does not repaint even if its
        /// pixels were changed.
        /// </summary>
        Bitmap bmIcon = null;
        public Bitmap Icon
        {
            get { return bmIcon; }
            set
            {
                if (bmIcon != value)
                {
                    bmIcon = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// LOCAL draws with this label's own colours, and any other mode uses the theme's.
        /// </summary>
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

        public DvLabel()
        {
            Size = new Size(100, 27);
            // Fields are set directly, not through the properties, so no repaint is queued while
            // constructing. Without a theme, the initializer colours stay.
            if (DvTheme.CurrentTheme != null)
            {
                cLabelColor = DvTheme.CurrentTheme.LabelColor;
                cBorderColor = DvTheme.CurrentTheme.BorderColor;
                cTextColor = DvTheme.CurrentTheme.TextColor;
            }
        }

        #region Event Handler
        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            // With no current theme, neither this call nor the veil in the base pass draws
            // anything.
            if (theme != null) theme.DrawLabel(e.Graphics, this);
            base.OnPaint(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // The theme paints the text, so a new Text needs an explicit repaint.
            Invalidate();
            base.OnTextChanged(e);
        }
        #endregion
    }
}
