using System;
using System.Windows.Forms;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>
    /// Base of the library's controls: double-buffered and user-painted. After the subclass has
    /// drawn, the current theme veils it while it is disabled.
    /// </summary>
    public class DvControl : Control
    {
        public DvControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }

        /// <summary>
        /// The theme draws the enabled state, so toggling it needs a repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) theme.DrawEnabled(e.Graphics, this);
        }
    }
}
