using System;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Controls
{
    /// <summary>
    /// Text box drawn by the current theme around a plain TextBox (OriginalTextBox), with an
    /// optional unit at its right and InputType limiting what can be typed.
    /// </summary>
    public class DvTextBox : DvControl
    {
        #region Properties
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
        Color cTextBoxColor = Color.FromArgb(15, 15, 15);
        public Color TextBoxColor
        {
            get { return cTextBoxColor; }
            set
            {
                if (cTextBoxColor != value)
                {
                    cTextBoxColor = value;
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
        string strUnit = "";
        public string Unit
        {
            get { return strUnit; }
            set
            {
                if (strUnit != value)
                {
                    strUnit = value;
                    PerformLayout();
                    Invalidate();
                }
            }
        }
        bool bUnitDisplay = false;
        /// <summary>
        /// Shows Unit at the right, beside the entry.
        /// </summary>
        public bool UnitDisplay
        {
            get { return bUnitDisplay; }
            set
            {
                if (bUnitDisplay != value)
                {
                    bUnitDisplay = value;
                    PerformLayout();
                    Invalidate();
                }
            }
        }
        DvInputTypeKinds eInputType = DvInputTypeKinds.TEXT;
        /// <summary>
        /// NUMBER takes digits, FLOATING digits and one dot, HEX hex digits, ENG_NUM letters and
        /// digits, TEXT anything.
        /// </summary>
        public DvInputTypeKinds InputType
        {
            get { return eInputType; }
            set { eInputType = value; }
        }
        bool bMinusInput = false;
        /// <summary>
        /// Lets NUMBER and FLOATING entries start with a minus.
        /// </summary>
        public bool MinusInput
        {
            get { return bMinusInput; }
            set { bMinusInput = value; }
        }
        public int MaxLength
        {
            get { return OriginalTextBox.MaxLength; }
            set { OriginalTextBox.MaxLength = value; }
        }
        public bool MultiLine
        {
            get { return OriginalTextBox.Multiline; }
            set
            {
                if (OriginalTextBox.Multiline != value)
                {
                    OriginalTextBox.Multiline = value;
                    PerformLayout();
                }
            }
        }
        public HorizontalAlignment TextAlign
        {
            get { return OriginalTextBox.TextAlign; }
            set { OriginalTextBox.TextAlign = value; }
        }
        /// <summary>
        /// The text is the inner box's text.
        /// </summary>
        public override string Text
        {
            get { return OriginalTextBox.Text; }
            set { OriginalTextBox.Text = value; }
        }
        /// <summary>
        /// The TextBox that takes the typing.
        /// </summary>
        public TextBox OriginalTextBox { get; private set; }
        /// <summary>
        /// Where the theme draws Unit; empty when it is not shown.
        /// </summary>
        internal Rectangle UnitBounds { get; private set; }
        #endregion

        public DvTextBox()
        {
            OriginalTextBox = new TextBox { BorderStyle = BorderStyle.None };
            OriginalTextBox.KeyPress += OriginalTextBox_KeyPress;
            OriginalTextBox.TextChanged += (o, s) => OnTextChanged(s);
            Controls.Add(OriginalTextBox);
            Size = new Size(150, 27);
            if (DvTheme.CurrentTheme != null)
            {
                cBorderColor = DvTheme.CurrentTheme.BorderColor;
                cTextBoxColor = DvTheme.CurrentTheme.TextBoxColor;
                cTextColor = DvTheme.CurrentTheme.TextColor;
            }
        }

        #region Event Handler
        protected override void OnPaint(PaintEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) theme.DrawTextBox(e.Graphics, this);
            base.OnPaint(e);
        }
        protected override void OnFontChanged(EventArgs e)
        {
            OriginalTextBox.Font = Font;
            base.OnFontChanged(e);
            PerformLayout();
        }
        /// <summary>
        /// The entry fills the box inside a 5 px margin, centred on one line unless MultiLine,
        /// leaving the unit's width at the right when UnitDisplay.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            int nUnit = 0;
            if (bUnitDisplay && !string.IsNullOrEmpty(strUnit))
                nUnit = TextRenderer.MeasureText(strUnit, Font).Width + 10;
            UnitBounds = nUnit > 0 ? new Rectangle(Width - nUnit - 1, 0, nUnit, Height - 2) : Rectangle.Empty;
            int h = OriginalTextBox.Multiline ? Height - 10 : OriginalTextBox.PreferredHeight;
            OriginalTextBox.Bounds = new Rectangle(5, OriginalTextBox.Multiline ? 5 : (Height - h) / 2, Math.Max(1, Width - 10 - nUnit), h);
            base.OnLayout(e);
        }

        /// <summary>
        /// Drops every typed character that InputType does not take.
        /// </summary>
        private void OriginalTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            if (char.IsControl(ch)) return;
            // The text as it stands once the selection is replaced.
            string rest = OriginalTextBox.Text.Remove(OriginalTextBox.SelectionStart, OriginalTextBox.SelectionLength);
            bool digit = ch >= '0' && ch <= '9';
            bool minus = ch == '-' && bMinusInput && OriginalTextBox.SelectionStart == 0 && !rest.Contains("-");
            switch (eInputType)
            {
                case DvInputTypeKinds.NUMBER: e.Handled = !(digit || minus); break;
                case DvInputTypeKinds.FLOATING: e.Handled = !(digit || minus || (ch == '.' && !rest.Contains("."))); break;
                case DvInputTypeKinds.HEX: e.Handled = !Uri.IsHexDigit(ch); break;
                case DvInputTypeKinds.ENG_NUM: e.Handled = !(digit || (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z')); break;
            }
        }
        #endregion
    }
}
