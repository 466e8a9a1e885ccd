/*
 * Button drawn entirely by the current theme, which reads the colours, alignment, icon and flags
 * stored here, plus the pressed state. The constructor takes the starting colours from the theme
 * in effect at that moment. Each setter repaints only when its value changes. A mouse press on a
 * clickable button sets the pressed flag and the release clears it. Each change repaints, so
 * DrawButton shows the button down only between the two events.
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
    /// Push button drawn by the current theme, with an optional icon beside or above its text.
    /// </summary>
    public class DvButton : DvControl
    {
        #region Properties
        /// <summary>
        /// These defaults only hold when no theme is set at construction; otherwise the constructor
        /// replaces them.
        /// </summary>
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
        Color cButtonColor = Color.FromArgb(60, 60, 60);
        public Color ButtonColor
        {
            get { return cButtonColor; }
            set
            {
                if (cButtonColor != value)
                {
                    cButtonColor = value;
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
        /// <summary>
        /// Chooses how the icon and text are arranged relative to each other, with LR_IconText as
        /// the default.
        /// </summary>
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
        /// An extra pixel offset applied when placing the text and icon.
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
        /// Only the reference is kept; the bitmap is not disposed here.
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
        bool bClickable = true;
        /// <summary>
        /// A clickable button is drawn pressed while the mouse holds it down.
        /// </summary>
        public bool Clickable
        {
            get { return bClickable; }
            set
            {
                if (bClickable != value)
                {
                    bClickable = value;
                    Invalidate();
                }
            }
        }
        bool bNoDrawBackground = false;
        /// <summary>
        /// Draws only the text and icon, without the button face.
        /// </summary>
        public bool NoDrawBackground
        {
            get { return bNoDrawBackground; }
            set
            {
                if (bNoDrawBackground != value)
                {
                    bNoDrawBackground = value;
                    Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// True while a clickable button is held down.
        /// </summary>
        private bool bDown = false;

        public DvButton()
        {
            // A button takes focus, so a dialog can move focus onto it.
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();
            // The default size is 100x27; callers that set Bounds, as the example does, replace
            // it.
            Size = new Size(100, 27);
            // Theme colours are copied once, here, like the other controls.
            if (DvTheme.CurrentTheme != null)
            {
                // The fields are written directly instead of through the properties, which skips
                // Invalidate. That is not needed before the button is first shown.
                cBorderColor = DvTheme.CurrentTheme.BorderColor;
                cButtonColor = DvTheme.CurrentTheme.ButtonColor;
                cTextColor = DvTheme.CurrentTheme.TextColor;
            }
        }

        #region Event Handler
        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            // bDown tells the theme whether to draw the pressed face. With no theme set, nothing
            // but the base paint appears.
            if (theme != null) theme.DrawButton(e.Graphics, this, bDown);
            base.OnPaint(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // The text is drawn by the theme, not by the base control, so a text change must
            // trigger a repaint.
            Invalidate();
            base.OnTextChanged(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A non-clickable button never enters the pressed state, but the base class still gets
            // the event.
            if (bClickable)
            {
                bDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clearing only when set avoids a needless repaint. Windows Forms sends MouseUp to the
            // control that captured the mouse on MouseDown, so the pressed look clears even when
            // the button is released outside.
            if (bDown)
            {
                bDown = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }
        #endregion
    }
}
