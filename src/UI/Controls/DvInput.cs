/*
 * An input row: the current theme paints a title on the left, and a child DvTextBox, placed by
 * OnLayout, takes the rest of the width and does the typing. Text, InputType and MinusInput pass
 * straight through to that entry, and the entry's TextChanged is raised again as this control's
 * own.
 */
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>
    /// One input row: a title TitleWidth wide, drawn by the current theme, and a DvTextBox entry
    /// filling the rest.
    /// </summary>
    public class DvInput : DvControl
    {
        #region Properties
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
        int nTitleWidth = 80;
        public int TitleWidth
        {
            get { return nTitleWidth; }
            set
            {
                if (nTitleWidth != value)
                {
                    nTitleWidth = value;
                    // Layout runs before the repaint because the entry's left edge is TitleWidth.
                    PerformLayout();
                    Invalidate();
                }
            }
        }
        public DvInputTypeKinds InputType
        {
            get { return txt.InputType; }
            set { txt.InputType = value; }
        }
        public bool MinusInput
        {
            get { return txt.MinusInput; }
            set { txt.MinusInput = value; }
        }
        /// <summary>
        /// The text is the entry's text.
        /// </summary>
        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = value; }
        }
        #endregion

        private DvTextBox txt = new DvTextBox();

        public DvInput()
        {
            Size = new Size(200, 27);
            // Edits in the entry, and Text set on this control, reach this control's TextChanged
            // subscribers through this handler.
            txt.TextChanged += (o, s) => OnTextChanged(s);
            Controls.Add(txt);
        }

        #region Event Handler
        /// <summary>
        /// The theme paints first, so the base pass can lay the disabled veil over the title.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) theme.DrawInput(e.Graphics, this);
            base.OnPaint(e);
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            // For Width 200 and TitleWidth 80, the entry sits at x 80 and is 120 wide. A
            // TitleWidth past Width leaves it 1 px wide.
            txt.Bounds = new Rectangle(nTitleWidth, 0, System.Math.Max(1, Width - nTitleWidth), Height);
            base.OnLayout(e);
        }
        #endregion
    }
}
