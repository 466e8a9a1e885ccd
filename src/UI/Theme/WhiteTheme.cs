/*
 * Supplies one complete colour set for the shared drawing. Each abstract colour of DvThemeBase is
 * backed by a field with a starting value and overridden with a plain get and set, so the base
 * drawing routines pick the values up on every paint and any setter changes the look on the next
 * repaint. Two routines of its own are added: one fills a splitter layout panel's splitter bars,
 * and one paints a colour picker's saturation strip and colour picture with their markers. A
 * nested menu colour table, created once with the theme, is handed out through MenuColorTable.
 */
using System.Drawing;
using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Containers;
using Peldenia.UI.Controls;
using Peldenia.UI.Dialogs;
using Peldenia.UI.Theme.Interface;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace Peldenia.UI.Theme
{
    /// <summary>
    /// WhiteTheme
    /// </summary>
    public partial class WhiteTheme : DvThemeBase, IDvTheme
    {
        /// <summary>
        /// Nothing to set up: every colour starts from its field initialiser.
        /// </summary>
        public WhiteTheme()
        {

        }

        /// <summary>
        /// BackColor
        /// </summary>
        private Color cBackColor = Color.WhiteSmoke;

        /// <summary>
        /// BorderColor
        /// </summary>
        private Color cBorderColor = Color.DimGray;

        /// <summary>
        /// TextColor
        /// </summary>
        private Color cTextColor = Color.Black;

        /// <summary>
        /// FrameColor
        /// </summary>
        private Color cFrameColor = Color.Gainsboro;

        /// <summary>
        /// StateButtonColor
        /// </summary>
        private Color cStateButtonColor = Color.DimGray;

        /// <summary>
        /// TitleColor
        /// </summary>
        private Color cTitleColor = Color.Black;

        /// <summary>
        /// DescriptionColor
        /// </summary>
        private Color cDescriptionColor = Color.DimGray;

        /// <summary>
        /// ButtonColor
        /// </summary>
        private Color cButtonColor = Color.WhiteSmoke;

        /// <summary>
        /// LabelColor
        /// </summary>
        private Color cLabelColor = Color.FromArgb(25, 25, 25);

        /// <summary>
        /// NameBackColor
        /// </summary>
        private Color cNameBackColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// ValueBackColor
        /// </summary>
        private Color cValueBackColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// SwitchColor
        /// </summary>
        private Color cSwitchColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// DefaultTextColor
        /// </summary>
        private Color cDefaultTextColor = Color.Gray;

        /// <summary>
        /// OnTextColor
        /// </summary>
        private Color cOnTextColor = Color.White;

        /// <summary>
        /// OffTextColor
        /// </summary>
        private Color cOffTextColor = Color.Gray;

        /// <summary>
        /// EmptyColor
        /// </summary>
        private Color cEmptyColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// FillColor
        /// </summary>
        private Color cFillColor = Color.Teal;

        /// <summary>
        /// CursorColor
        /// </summary>
        private Color cCursorColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// BoxColor
        /// </summary>
        private Color cBoxColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// CheckColor
        /// </summary>
        private Color cCheckColor = Color.GreenYellow;

        /// <summary>
        /// BarColor
        /// </summary>
        private Color cBarColor = Color.White;

        /// <summary>
        /// GridLineColor
        /// </summary>
        private Color cGridLineColor = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// RemarkColor
        /// </summary>
        private Color cRemarkColor = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// SelectDaysBackColor
        /// </summary>
        private Color cSelectDaysBackColor = Color.Teal;

        /// <summary>
        /// DaysBackColor
        /// </summary>
        private Color cDaysBackColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// WeeklyBackColor
        /// </summary>
        private Color cWeeklyBackColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// MothlyBackColor
        /// </summary>
        private Color cMothlyBackColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// SelectTextColor
        /// </summary>
        private Color cSelectTextColor = Color.GreenYellow;

        /// <summary>
        /// OnLampColor
        /// </summary>
        private Color cOnLampColor = Color.Orange;

        /// <summary>
        /// OffLampColor
        /// </summary>
        private Color cOffLampColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// LampBackColor
        /// </summary>
        private Color cLampBackColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// GraduationColor
        /// </summary>
        public Color cGraduationColor = Color.White;

        /// <summary>
        /// NeedleColor
        /// </summary>
        public Color cNeedleColor = Color.White;

        /// <summary>
        /// NeedlePointColor
        /// </summary>
        private Color cNeedlePointColor = Color.Red;

        /// <summary>
        /// NeedleBorderColor
        /// </summary>
        private Color cNeedleBorderColor = Color.Black;

        /// <summary>
        /// OffColor
        /// </summary>
        private Color cOffColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// OnColor
        /// </summary>
        private Color cOnColor = Color.White;

        /// <summary>
        /// PlusMinusButtonColor
        /// </summary>
        private Color cPlusMinusButtonColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// OnButtonColor
        /// </summary>
        private Color cOnButtonColor = Color.CadetBlue;

        /// <summary>
        /// OffButtonColor
        /// </summary>
        private Color cOffButtonColor = Color.WhiteSmoke;


        /// <summary>
        /// RowColor
        /// </summary>
        private Color cRowColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// SelectRowColor
        /// </summary>
        private Color cSelectRowColor = Color.Teal;

        /// <summary>
        /// SelectNodeColor
        /// </summary>
        private Color cSelectNodeColor = Color.Teal;

        /// <summary>
        /// RadioColor
        /// </summary>
        private Color cRadioColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// FillRadioColor
        /// </summary>
        private Color cFillRadioColor = Color.White;

        /// <summary>
        /// SelectToolColor
        /// </summary>
        private Color cSelectToolColor = Color.Teal;

        /// <summary>
        /// CategoryColor
        /// </summary>
        private Color cCategoryColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// VolumeColor
        /// </summary>
        private Color cVolumeColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// ComboBoxColor
        /// </summary>
        private Color cComboBoxColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// ItemColor
        /// </summary>
        private Color cItemColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// SelectItemColor
        /// </summary>
        private Color cSelectItemColor = Color.Teal;

        /// <summary>
        /// ScrollBorderColor
        /// </summary>
        private Color cScrollBorderColor = Color.Black;

        /// <summary>
        /// ScrollbarColor
        /// </summary>
        private Color cScrollBarColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// ScrollColor
        /// </summary>
        private Color cScrollColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// SelectScrollColor
        /// </summary>
        private Color cSelectScrollColor = Color.Teal;

        /// <summary>
        /// ScrollButtonColor
        /// </summary>
        private Color cScrollButtonColor = Color.White;

        /// <summary>
        /// ColumnColor
        /// </summary>
        private Color cColumnColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// TitleBarColor
        /// </summary>
        private Color cTitleBarColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// TextBoxColor
        /// </summary>
        private Color cTextBoxColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// TabColor
        /// </summary>
        private Color cTabColor = Color.Black;

        /// <summary>
        /// TabBorderColor
        /// </summary>
        private Color cTabBorderColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// TabTitleColor
        /// </summary>
        private Color cTabTitleColor = Color.White;

        /// <summary>
        /// SelectedTabColor
        /// </summary>
        private Color cSelectedTabColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// SelectedTabBorderColor
        /// </summary>
        private Color cSelectedTabBorderColor = Color.FromArgb(90, 90, 90);

        /// <summary>
        /// SplitterColor
        /// </summary>
        private Color cSplitterColor = Color.Black;

        /// <summary>
        /// MenuColorTable
        /// </summary>
        private ProfessionalColorTable ctMenuColorTable = new BlackMenuColorTable();

        /// <summary>
        /// CheckedRadioButtonColor
        /// </summary>
        private Color cCheckedRadioButtonColor = Color.Cyan;

        /// <summary>
        /// RadioButtonColor
        /// </summary>
        private Color cRadioButtonColor = Color.WhiteSmoke;

        #region < 색상 프로퍼티 >
        /// <summary>
        /// BackColor is read by most of DvThemeBase's routines: for clears, for shadow tints, for
        /// the disabled veil and, below, for the colour picker's shadows.
        /// </summary>
        public override Color BackColor { get { return cBackColor; } set { cBackColor = value; } }
        /// <summary>
        /// BorderColor outlines the panel, group box, dialog, button, label, text box and input
        /// faces in theme mode, and the text box's unit divider.
        /// </summary>
        public override Color BorderColor { get { return cBorderColor; } set { cBorderColor = value; } }
        /// <summary>
        /// TextColor is the text of those controls in theme mode, and in every mode the text of
        /// DvInput's title and of DrawBarGraph's names.
        /// </summary>
        public override Color TextColor { get { return cTextColor; } set { cTextColor = value; } }
        /// <summary>
        /// FrameColor fills the background of a DvTabControl in theme mode.
        /// </summary>
        public override Color FrameColor { get { return cFrameColor; } set { cFrameColor = value; } }
        public override Color StateButtonColor { get { return cStateButtonColor; } set { cStateButtonColor = value; } }
        public override Color TitleColor { get { return cTitleColor; } set { cTitleColor = value; } }
        public override Color DescriptionColor { get { return cDescriptionColor; } set { cDescriptionColor = value; } }
        /// <summary>
        /// ButtonColor is a DvButton's face; the pressed state darkens it by ShadowBright.
        /// </summary>
        public override Color ButtonColor { get { return cButtonColor; } set { cButtonColor = value; } }
        /// <summary>
        /// LabelColor fills DvLabel's sunken face in theme mode and DvInput's title face in every
        /// mode.
        /// </summary>
        public override Color LabelColor { get { return cLabelColor; } set { cLabelColor = value; } }
        public override Color NameBackColor { get { return cNameBackColor; } set { cNameBackColor = value; } }
        public override Color ValueBackColor { get { return cValueBackColor; } set { cValueBackColor = value; } }
        public override Color SwitchColor { get { return cSwitchColor; } set { cSwitchColor = value; } }
        public override Color DefaultTextColor { get { return cDefaultTextColor; } set { cDefaultTextColor = value; } }
        public override Color OnTextColor { get { return cOnTextColor; } set { cOnTextColor = value; } }
        public override Color OffTextColor { get { return cOffTextColor; } set { cOffTextColor = value; } }
        /// <summary>
        /// EmptyColor fills the DvBarH track in either draw mode.
        /// </summary>
        public override Color EmptyColor { get { return cEmptyColor; } set { cEmptyColor = value; } }
        public override Color FillColor { get { return cFillColor; } set { cFillColor = value; } }
        public override Color CursorColor { get { return cCursorColor; } set { cCursorColor = value; } }
        public override Color BoxColor { get { return cBoxColor; } set { cBoxColor = value; } }
        public override Color CheckColor { get { return cCheckColor; } set { cCheckColor = value; } }
        public override Color BarColor { get { return cBarColor; } set { cBarColor = value; } }
        public override Color GridLineColor { get { return cGridLineColor; } set { cGridLineColor = value; } }
        public override Color RemarkColor { get { return cRemarkColor; } set { cRemarkColor = value; } }
        public override Color SelectDaysBackColor { get { return cSelectDaysBackColor; } set { cSelectDaysBackColor = value; } }
        public override Color DaysBackColor { get { return cDaysBackColor; } set { cDaysBackColor = value; } }
        public override Color WeeklyBackColor { get { return cWeeklyBackColor; } set { cWeeklyBackColor = value; } }
        public override Color MothlyBackColor { get { return cMothlyBackColor; } set { cMothlyBackColor = value; } }
        public override Color SelectTextColor { get { return cSelectTextColor; } set { cSelectTextColor = value; } }
        public override Color OnLampColor { get { return cOnLampColor; } set { cOnLampColor = value; } }
        public override Color OffLampColor { get { return cOffLampColor; } set { cOffLampColor = value; } }
        public override Color LampBackColor { get { return cLampBackColor; } set { cLampBackColor = value; } }
        /// <summary>
        /// GraduationColor and NeedleColor are backed by public fields, so they can also be changed
        /// directly without going through the property.
        /// </summary>
        public override Color GraduationColor { get { return cGraduationColor; } set { cGraduationColor = value; } }
        public override Color NeedleColor { get { return cNeedleColor; } set { cNeedleColor = value; } }
        public override Color NeedlePointColor { get { return cNeedlePointColor; } set { cNeedlePointColor = value; } }
        public override Color NeedleBorderColor { get { return cNeedleBorderColor; } set { cNeedleBorderColor = value; } }
        public override Color OnColor { get { return cOnColor; } set { cOnColor = value; } }
        public override Color OffColor { get { return cOffColor; } set { cOffColor = value; } }
        public override Color PlusMinusButtonColor { get { return cPlusMinusButtonColor; } set { cPlusMinusButtonColor = value; } }
        public override Color OnButtonColor { get { return cOnButtonColor; } set { cOnButtonColor = value; } }
        public override Color OffButtonColor { get { return cOffButtonColor; } set { cOffButtonColor = value; } }
        public override Color RowColor { get { return cRowColor; } set { cRowColor = value; } }
        public override Color SelectRowColor { get { return cSelectRowColor; } set { cSelectRowColor = value; } }
        public override Color ColumnColor { get { return cColumnColor; } set { cColumnColor = value; } }
        public override Color SelectNodeColor { get { return cSelectNodeColor; } set { cSelectNodeColor = value; } }
        public override Color RadioColor { get { return cRadioColor; } set { cRadioColor = value; } }
        public override Color FillRadioColor { get { return cFillRadioColor; } set { cFillRadioColor = value; } }
        public override Color VolumeColor { get { return cVolumeColor; } set { cVolumeColor = value; } }
        public override Color ComboBoxColor { get { return cComboBoxColor; } set { cComboBoxColor = value; } }
        public override Color ItemColor { get { return cItemColor; } set { cItemColor = value; } }
        public override Color SelectItemColor { get { return cSelectItemColor; } set { cSelectItemColor = value; } }
        /// <summary>
        /// These scroll colours are theme values; DrawScrollBar in the base reads the pane's own
        /// scroll colours.
        /// </summary>
        public override Color ScrollBorderColor { get { return cScrollBorderColor; } set { cScrollBorderColor = value; } }
        public override Color ScrollBarColor { get { return cScrollBarColor; } set { cScrollBarColor = value; } }
        public override Color ScrollColor { get { return cScrollColor; } set { cScrollColor = value; } }
        public override Color SelectScrollColor { get { return cSelectScrollColor; } set { cSelectScrollColor = value; } }
        public override Color ScrollButtonColor { get { return cScrollButtonColor; } set { cScrollButtonColor = value; } }
        public override Color SelectToolColor { get { return cSelectToolColor; } set { cSelectToolColor = value; } }
        public override Color CategoryColor { get { return cCategoryColor; } set { cCategoryColor = value; } }
        /// <summary>
        /// TitleBarColor is the title face of DvPanel and DvDialog; DvDialog keeps it even in LOCAL
        /// mode.
        /// </summary>
        public override Color TitleBarColor { get { return cTitleBarColor; } set { cTitleBarColor = value; } }
        /// <summary>
        /// TextBoxColor fills DvTextBox and is copied into its inner TextBox at paint time.
        /// </summary>
        public override Color TextBoxColor { get { return cTextBoxColor; } set { cTextBoxColor = value; } }
        public override Color CheckedRadioButtonColor { get { return cCheckedRadioButtonColor; } set { cCheckedRadioButtonColor = value; } }
        public override Color RadioButtonColor { get { return cRadioButtonColor; } set { cRadioButtonColor = value; } }
        /// <summary>
        /// The five tab colours feed DrawTabControl. Unselected tabs use TabColor and
        /// TabBorderColor, the selected tab and its page use the Selected pair, and all tab text
        /// uses TabTitleColor.
        /// </summary>
        public override Color TabColor { get { return cTabColor; } set { cTabColor = value; } }
        public override Color TabBorderColor { get { return cTabBorderColor; } set { cTabBorderColor = value; } }
        public override Color TabTitleColor { get { return cTabTitleColor; } set { cTabTitleColor = value; } }
        public override Color SelectedTabColor { get { return cSelectedTabColor; } set { cSelectedTabColor = value; } }
        public override Color SelectedTabBorderColor { get { return cSelectedTabBorderColor; } set { cSelectedTabBorderColor = value; } }
        /// <summary>
        /// SplitterColor fills the splitter bars drawn by DrawSplitterTableLayoutPanel.
        /// </summary>
        public override Color SplitterColor { get { return cSplitterColor; } set { cSplitterColor = value; } }
        /// <summary>
        /// Returns the table created with the theme, the same instance on every call; there is no
        /// setter.
        /// </summary>
        public override ProfessionalColorTable MenuColorTable { get { return ctMenuColorTable; } }
        #endregion


        /// <summary>
        /// Fills each splitter's Bounds in the splitter colour when DrawSplitter is set. Only the
        /// splitter bars are painted; the background is left as it is.
        /// </summary>
        public void DrawSplitterTableLayoutPanel(Graphics g, DvSplitterTableLayoutPanel c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics eg = new ExtendsGraphics(g);

            SolidBrush pb = new SolidBrush(Color.Black);
            Pen p = new Pen(Color.Black);
            StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            Color backC = BackColor;
            Color splC = SplitterColor;

            // In LOCAL mode the splitter colour comes from the panel itself.
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                backC = c.BackColor;
                splC = c.SplitterColor;
            }

            // With DrawSplitter off this routine paints nothing.
            if (c.DrawSplitter == true)
            {
                // Splitters are axis-aligned rectangles, so anti-aliasing is turned off while they
                // are filled and restored afterwards, leaving g as it was set above.
                g.SmoothingMode = SmoothingMode.HighSpeed;
                pb.Color = splC;

                // Every splitter gets the same colour, so their order does not affect the result.
                foreach (DvSplitter spl in c.GetSplitter())
                    g.FillRectangle(pb, spl.Bounds);

                g.SmoothingMode = SmoothingMode.HighQuality;
            }

            // Released by hand; none of these was created in a using block.
            sf.Dispose();
            p.Dispose();
            pb.Dispose();
        }

        /// <summary>
        /// WhiteTheme 컬러선택기
        /// </summary>
        public void DrawColorPickerDialog(Graphics g, DvColorPickerDialog c)
        {
            // The strip and the picture are each drawn as shadow outline, clipped image and black
            // outline, in that order, then their markers go on top.
            g.SmoothingMode = SmoothingMode.HighQuality;

            Pen p = new Pen(Color.Black);
            SolidBrush pb = new SolidBrush(Color.Black);
            ExtendsGraphics eg = new ExtendsGraphics(g);

            // The corner radius shared by both rounded areas.
            int r = 3;

            Rectangle colorRect = c.GetColorRect();
            Rectangle saturRect = c.GetSaturationRect();
            // Shadow copies one pixel lower, outlined before the images, so each area shows a dark
            // line along its bottom.
            Rectangle colorBackRect = new Rectangle(colorRect.X, colorRect.Y + 1, colorRect.Width, colorRect.Height);
            Rectangle saturBackRect = new Rectangle(saturRect.X, saturRect.Y + 1, saturRect.Width, saturRect.Height);

            // The dialog supplies the picture shown in the main area on each paint.
            Bitmap bm = c.GetColorImage();

            // The shadow tint is this theme's BackColor darkened by ShadowBright, whatever the
            // dialog's own colours are.
            p.Color = ColorTool.TransformHSV(this.BackColor, 1.0, 1.0, ShadowBright);
            eg.DrawRoundRectangle(p, saturBackRect, r);
            // Clipping to the rounded path trims the square saturation image to rounded corners.
            // The clip is reset before the marker is drawn, so the marker can extend outside the
            // strip.
            using (var path = eg.GetRoundedRect(saturRect, r))
            {
                g.SetClip(path);
                g.DrawImage(ResourceTool.saturation, saturRect);
                g.ResetClip();

                // The saturation marker is a white triangle whose tip touches the strip's left
                // edge SaturationY px down. SaturationY 40 puts the tip at (Left, Top + 40) and
                // the base from (Left - 8, Top + 35) to (Left - 8, Top + 45).
                int cx = saturRect.Left, cy = saturRect.Top + c.SaturationY;
                Point[] points = { new Point(cx, cy), new Point(cx - 8, cy - 5), new Point(cx - 8, cy + 5) };
                pb.Color = Color.White;
                g.FillPolygon(pb, points);
            }

            // A black outline over the image's clipped edge.
            p.Color = Color.Black;
            eg.DrawRoundRectangle(p, saturRect, r);

            // The same shadow outline for the colour picture.
            p.Color = ColorTool.TransformHSV(this.BackColor, 1.0, 1.0, ShadowBright);
            eg.DrawRoundRectangle(p, colorBackRect, r);
            // The picture is clipped to the rounded area exactly as the strip was.
            using (var path = eg.GetRoundedRect(colorRect, r))
            {
                g.SetClip(path);
                g.DrawImage(bm, colorRect);
                g.ResetClip();
            }

            // A black outline over the picture's edge.
            p.Color = Color.Black;
            eg.DrawRoundRectangle(p, colorRect, r);

            // ColorX and ColorY are offsets inside the picture, so adding its corner gives drawing
            // coordinates. For example, (50, 20) in a picture at (10, 10) marks (60, 30).
            int x = c.ColorX + colorRect.X, y = c.ColorY + colorRect.Y;

            // A white ring of radius 3 inside a black ring of radius 4 keeps the marker visible on
            // both light and dark colours.
            p.Color = Color.White;
            g.DrawEllipse(p, new Rectangle(x - 3, y - 3, 6, 6));
            p.Color = Color.Black;
            g.DrawEllipse(p, new Rectangle(x - 4, y - 4, 8, 8));

            // Released by hand; only the pen and brush were created here.
            pb.Dispose();
            p.Dispose();
        }

        #region >> BlackMenuColorTable <<

        /// <summary>
        /// Colours for the WinForms professional ToolStrip renderer: each overridden property
        /// replaces its default, and the rest keep the base table's values.
        /// </summary>
        public class BlackMenuColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// The same start and end colour, so the menu strip is a flat black.
            /// </summary>
            public override Color MenuStripGradientBegin => Color.Black;
            public override Color MenuStripGradientEnd => Color.Black;

            /// <summary>
            /// Hovered items are a flat dark grey of 30, 30, 30.
            /// </summary>
            public override Color MenuItemSelectedGradientBegin => Color.FromArgb(30, 30, 30);
            public override Color MenuItemSelectedGradientEnd => Color.FromArgb(30, 30, 30);
            public override Color MenuItemSelected => Color.FromArgb(30, 30, 30);
            /// <summary>
            /// EnableAlpha is used here as all three RGB channels, giving grey 90, 90, 90, the same
            /// as MenuBorder.
            /// </summary>
            public override Color MenuItemBorder => Color.FromArgb(EnableAlpha, EnableAlpha, EnableAlpha);
            public override Color MenuBorder => Color.FromArgb(90, 90, 90);

            /// <summary>
            /// Pressed top-level items and the drop-down background are black.
            /// </summary>
            public override Color MenuItemPressedGradientBegin => Color.Black;
            public override Color MenuItemPressedGradientMiddle => Color.Black;
            public override Color MenuItemPressedGradientEnd => Color.Black;
            public override Color ToolStripDropDownBackground => Color.Black;

            /// <summary>
            /// A flat image margin in the same grey as hovered items.
            /// </summary>
            public override Color ImageMarginGradientBegin => Color.FromArgb(30, 30, 30);
            public override Color ImageMarginGradientEnd => Color.FromArgb(30, 30, 30);
            public override Color ImageMarginGradientMiddle => Color.FromArgb(30, 30, 30);

            /// <summary>
            /// The dark and light separator lines share one grey, so separators show as a single
            /// flat tone.
            /// </summary>
            public override Color SeparatorDark => Color.FromArgb(90, 90, 90);
            public override Color SeparatorLight => Color.FromArgb(90, 90, 90);
        }

        #endregion >> BlackMenuColorTable <<
    }
}
