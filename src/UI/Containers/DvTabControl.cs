/*
 * Replaces the standard tab strip painting with drawing done by the theme that
 * Theme.DvTheme.CurrentTheme holds at paint time. The control stores frame, tab, border, title and
 * selected-tab colors, a text/icon alignment, a draw mode, and a list of named tab icons with a
 * default icon. The theme's DrawTabControl receives the control itself, so it can read all of
 * these while painting. The appearance setters call Invalidate only when the value really changes,
 * so assigning the same value again causes no repaint. When no theme is set, only the base
 * painting runs.
 */
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme.Interface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Containers
{
    public class DvTabControl : TabControl
    {
        /// <summary>
        /// Created empty in the constructor and never replaced after that, because the setter is
        /// private. Callers add or remove entries through the TabIconList getter, and those edits
        /// do not trigger a repaint.
        /// </summary>
        private List<DvTabIcon> lstTabIcon;

        private DvTabIcon defaultTabIcon;

        private Color cFrameColor = Color.Black;

        private Color cTabColor = Color.Black;

        private Color cTabBorderColor = Color.FromArgb(30, 30, 30);

        private Color cTabTitleColor = Color.White;

        private Color cSelectedTabColor = Color.FromArgb(30, 30, 30);

        private Color cSelectedTabBorderColor = Color.FromArgb(90, 90, 90);

        private DvTextIconAlignment eTextIconAlignment = DvTextIconAlignment.LR_IconText;

        private DvDrawMode eDrawMode = DvDrawMode.LOCAL;

        public Color FrameColor
        {
            get
            {
                return cFrameColor;
            }
            set
            {
                if (cFrameColor != value)
                {
                    cFrameColor = value;
                    Invalidate();
                }
            }
        }

        public Color TabColor
        {
            get
            {
                return cTabColor;
            }
            set
            {
                if (cTabColor != value)
                {
                    cTabColor = value;
                    Invalidate();
                }
            }
        }

        public Color TabBorderColor
        {
            get
            {
                return cTabBorderColor;
            }
            set
            {
                if (cTabBorderColor != value)
                {
                    cTabBorderColor = value;
                    Invalidate();
                }
            }
        }

        public Color TabTitleColor
        {
            get
            {
                return cTabTitleColor;
            }
            set
            {
                if (cTabTitleColor != value)
                {
                    cTabTitleColor = value;
                    Invalidate();
                }
            }
        }

        public Color SelectedTabColor
        {
            get
            {
                return cSelectedTabColor;
            }
            set
            {
                if (cSelectedTabColor != value)
                {
                    cSelectedTabColor = value;
                    Invalidate();
                }
            }
        }

        public Color SelectedTabBorderColor
        {
            get
            {
                return cSelectedTabBorderColor;
            }
            set
            {
                if (cSelectedTabBorderColor != value)
                {
                    cSelectedTabBorderColor = value;
                    Invalidate();
                }
            }
        }

        public List<DvTabIcon> TabIconList
        {
            get => lstTabIcon;
            private set
            {
                lstTabIcon = value;
            }
        }

        public DvTabIcon DefaultTabIcon
        {
            get => defaultTabIcon;
            // Unlike the color setters, assigning a new default icon does not call Invalidate, so
            // the change appears only at the next repaint that has some other cause.
            set
            {
                defaultTabIcon = value;
            }
        }

        public DvTextIconAlignment TextIconAlignment
        {
            get
            {
                return eTextIconAlignment;
            }
            set
            {
                if (eTextIconAlignment != value)
                {
                    eTextIconAlignment = value;
                    Invalidate();
                }
            }
        }

        public DvDrawMode DvDrawMode
        {
            get
            {
                return eDrawMode;
            }
            set
            {
                if (eDrawMode != value)
                {
                    eDrawMode = value;
                    Invalidate();
                }
            }
        }

        public DvTabControl() : base()
        {
            // UserPaint sends all painting to OnPaint, AllPaintingInWmPaint skips the separate
            // background erase, and DoubleBuffer draws off-screen first. Together they keep the
            // themed tabs from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Repaints the whole control on every resize, so no drawing from the previous size is
            // left behind.
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            // Fixed size mode makes every tab header the ItemSize of 70 by 27 pixels, whatever the
            // length of its text.
            base.SizeMode = TabSizeMode.Fixed;
            base.ItemSize = new Size(70, 27);
            // Set here so the list exists before any paint can read TabIconList.
            TabIconList = new List<DvTabIcon>();
        }

        /// <summary>
        /// Forces a repaint when Enabled changes, so the theme can draw the control in its new
        /// state.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint raises the Paint event first, so the theme's drawing lands on top of
            // anything that Paint handlers drew.
            base.OnPaint(e);
            // The theme is looked up on every paint instead of being cached, so switching
            // CurrentTheme takes effect at the next repaint.
            IDvTheme currentTheme = Theme.DvTheme.CurrentTheme;
            if (currentTheme != null)
            {
                currentTheme.DrawTabControl(e.Graphics, this);
            }
        }
    }
}
