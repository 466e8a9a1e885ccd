/*
 * Paints the library's controls in the colours of a theme. Each public Draw method takes a
 * Graphics and a control and picks its colours from the abstract properties below or, where the
 * control is in LOCAL draw mode, from the control's own properties. Most of them then clear the
 * surface and paint back to front: shadow, fill, gloss, border, then text. Raised and sunken faces
 * come from the shared DrawFace and DrawInset, and text goes through DrawText and DrawContent.
 * Those two draw a shadow pass in the background colour darkened by ShadowBright before the real
 * text. Subclasses only supply the colours; the drawing itself is shared.
 */
using System;
using System.Linq;
using Peldenia.UI.Theme.Interface;
using System.Windows.Forms;
using System.Drawing;
using Peldenia.UI.Containers;
using System.Drawing.Drawing2D;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Controls;
using Peldenia.UI.Dialogs;

namespace Peldenia.UI.Theme
{
    /// <summary>
    /// Drawing shared by BlackTheme and WhiteTheme: each routine paints with the colours of the
    /// theme it is called on, or with the control's own colours in LOCAL draw mode.
    /// </summary>
    public abstract class DvThemeBase
    {
        #region < 상수 >
        /// <summary>
        /// Brightness factor for shadows and pressed faces, e.g. TransformHSV(c, 1, 1, ShadowBright).
        /// </summary>
        public const double ShadowBright = 0.75;
        /// <summary>
        /// Alpha of the veil laid over disabled controls and unselected tabs.
        /// </summary>
        public const int EnableAlpha = 90;
        /// <summary>
        /// Alpha of the white bevel line along the top of a title bar.
        /// </summary>
        public const int BevelAlpha = 80;
        /// <summary>
        /// Extra room given around a group box caption.
        /// </summary>
        public const int HighLightAlpha = 20;
        #endregion

        #region < 색상 >
        /// <summary>
        /// These colours are read afresh on every paint by the Draw methods below, wherever a
        /// control is not in LOCAL mode or a method takes no colour from the control. A change
        /// therefore shows on the next repaint. Subclasses decide where the values are stored.
        /// </summary>
        public abstract Color BackColor { get; set; }
        public abstract Color BorderColor { get; set; }
        public abstract Color TextColor { get; set; }
        public abstract Color FrameColor { get; set; }
        public abstract Color StateButtonColor { get; set; }
        public abstract Color TitleColor { get; set; }
        public abstract Color DescriptionColor { get; set; }
        public abstract Color ButtonColor { get; set; }
        public abstract Color LabelColor { get; set; }
        public abstract Color NameBackColor { get; set; }
        public abstract Color ValueBackColor { get; set; }
        public abstract Color SwitchColor { get; set; }
        public abstract Color DefaultTextColor { get; set; }
        public abstract Color OnTextColor { get; set; }
        public abstract Color OffTextColor { get; set; }
        public abstract Color EmptyColor { get; set; }
        public abstract Color FillColor { get; set; }
        public abstract Color CursorColor { get; set; }
        public abstract Color BoxColor { get; set; }
        public abstract Color CheckColor { get; set; }
        public abstract Color BarColor { get; set; }
        public abstract Color GridLineColor { get; set; }
        public abstract Color RemarkColor { get; set; }
        public abstract Color SelectDaysBackColor { get; set; }
        public abstract Color DaysBackColor { get; set; }
        public abstract Color WeeklyBackColor { get; set; }
        public abstract Color MothlyBackColor { get; set; }
        public abstract Color SelectTextColor { get; set; }
        public abstract Color OnLampColor { get; set; }
        public abstract Color OffLampColor { get; set; }
        public abstract Color LampBackColor { get; set; }
        public abstract Color GraduationColor { get; set; }
        public abstract Color NeedleColor { get; set; }
        public abstract Color NeedlePointColor { get; set; }
        public abstract Color NeedleBorderColor { get; set; }
        public abstract Color OnColor { get; set; }
        public abstract Color OffColor { get; set; }
        public abstract Color PlusMinusButtonColor { get; set; }
        public abstract Color OnButtonColor { get; set; }
        public abstract Color OffButtonColor { get; set; }
        public abstract Color RowColor { get; set; }
        public abstract Color SelectRowColor { get; set; }
        public abstract Color ColumnColor { get; set; }
        public abstract Color SelectNodeColor { get; set; }
        public abstract Color RadioColor { get; set; }
        public abstract Color FillRadioColor { get; set; }
        public abstract Color VolumeColor { get; set; }
        public abstract Color ComboBoxColor { get; set; }
        public abstract Color ItemColor { get; set; }
        public abstract Color SelectItemColor { get; set; }
        public abstract Color ScrollBorderColor { get; set; }
        public abstract Color ScrollBarColor { get; set; }
        public abstract Color ScrollColor { get; set; }
        public abstract Color SelectScrollColor { get; set; }
        public abstract Color ScrollButtonColor { get; set; }
        public abstract Color SelectToolColor { get; set; }
        public abstract Color CategoryColor { get; set; }
        public abstract Color TitleBarColor { get; set; }
        public abstract Color TextBoxColor { get; set; }
        public abstract Color CheckedRadioButtonColor { get; set; }
        public abstract Color RadioButtonColor { get; set; }
        public abstract Color TabColor { get; set; }
        public abstract Color TabBorderColor { get; set; }
        public abstract Color TabTitleColor { get; set; }
        public abstract Color SelectedTabColor { get; set; }
        public abstract Color SelectedTabBorderColor { get; set; }
        public abstract Color SplitterColor { get; set; }
        /// <summary>
        /// Get-only, unlike the colours, so callers can use a theme's menu table but cannot replace
        /// it through the base type.
        /// </summary>
        public abstract ProfessionalColorTable MenuColorTable { get; }
        #endregion

        /// <summary>
        /// 패널 스킨 그리기
        /// </summary>       

        public void DrawPanel(Graphics g, DvPanel c)
        {
            // Most Draw methods open with these two settings: anti-aliased shapes so the rounded
            // corners are smooth, and ClearType grid-fitted text.
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // ExtendsGraphics supplies the rounded-rectangle fills and outlines used below and
            // draws onto the same Graphics.
            ExtendsGraphics ext = new ExtendsGraphics(g);
            SolidBrush sbrBrush = new SolidBrush(Color.Black);
            Pen pPen = new Pen(Color.Black);
            StringFormat stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            // Theme colours first. The content colour also starts as BackColor, so in theme mode
            // the panel body and the area around it share one colour.
            Color colorBackDefault = BackColor;
            Color colorBorderDefault = BorderColor;
            Color colorContentDefault = BackColor;
            Color colorTitle = TitleBarColor;
            Color colorText = TextColor;

            // In LOCAL mode the pixels outside the rounded frame take the parent's colour so the
            // corners blend into the surroundings, while the body, border, title bar and text take
            // the panel's own properties. Without a parent the panel's BackColor serves for both
            // outside and body.
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorBackDefault = c.Parent != null ? c.Parent.BackColor : c.BackColor;
                colorContentDefault = c.BackColor;
                colorBorderDefault = c.BorderColor;
                colorTitle = c.TitleBarColor;
                colorText = c.TextColor;
            }

            // Width - 1 keeps the one-pixel pen's right edge inside the client area, and Height -
            // 2 leaves the last row free for the drop shadow a pixel lower. For example, a 200 x
            // 100 panel gets a 199 x 98 frame whose shadow reaches y 99.
            Rectangle RectBigBorder = new Rectangle(0, 0, c.Width - 1, c.Height - 2);
            Rectangle RectDropShadow = new Rectangle(0, 1, c.Width - 1, c.Height - 2);
            // The title bar spans the frame's full width and TitleHeight rows from the top; its
            // bottom edge is where the two separator lines go.
            Rectangle RectTitleBarBorder = new Rectangle(0, 0, c.Width - 1, c.TitleHeight);

            // One pixel larger all round than the bar it shades, so the gradient brush's rectangle
            // encloses the whole filled shape. GDI+ repeats a linear gradient outside its
            // rectangle, and a brush of exactly the shape's size can show the wrapped colour along
            // an edge.
            Rectangle RectTitleBarHighlight = new Rectangle(0, 0, c.Width - 1, c.TitleHeight);
            RectTitleBarHighlight.Inflate(1, 1);

            Rectangle RectTitleBarBevel = new Rectangle(0, 0, c.Width - 1, c.TitleHeight);
            // Inset one pixel so the white bevel runs just inside the bar's outline rather than on
            // top of it.
            RectTitleBarBevel.Inflate(-1, -1);

            // The title text starts 7 px in from the left edge, clear of the rounded corner.
            Rectangle RectTitle = new Rectangle(RectTitleBarBorder.X + 7, RectTitleBarBorder.Y, RectTitleBarBorder.Width - 7, RectTitleBarBorder.Height);

            // Clearing with the outside colour first gives the pixels beyond the rounded corners
            // their final colour; nothing later paints there.
            g.Clear(colorBackDefault);

            // The shadow outline is drawn before the body, so the fill covers all of it except its
            // lowest row, which shows as a dark line under the frame. Its colour is the outside
            // colour darkened by ShadowBright.
            pPen.Color = ColorTool.TransformHSV(colorBackDefault, 1, 1, ShadowBright);
            ext.DrawRoundRectangle(pPen, RectDropShadow, 5);

            sbrBrush.Color = colorContentDefault;
            // The body fills the frame in the content colour; the title bar, when there is one, is
            // painted over its top part.
            ext.FillRoundRectangle(sbrBrush, RectBigBorder, 5);

            Color llc;
            Color lhc;
            LinearGradientBrush brush;
            Pen pen;

            // With TitleDraw off the panel is only the shadowed, bordered body, and Title is not
            // drawn at all.
            if (c.TitleDraw)
            {
                sbrBrush.Color = colorTitle;
                // The title bar is filled in the title colour with the HalfUp form of the rounded
                // fill, on top of the body just painted.
                ext.FillRoundRectangleHalfUp(sbrBrush, RectTitleBarBorder, 5);

                // Gloss: a top-to-bottom gradient (angle 90) from white at alpha 50 to black at
                // alpha 50, laid over the title fill. It lightens the upper part of the bar and
                // darkens the lower part.
                llc = Color.FromArgb(50, Color.White);
                lhc = Color.FromArgb(50, Color.Black);
                using (brush = new LinearGradientBrush(RectTitleBarHighlight, llc, lhc, 90))
                    ext.FillRoundRectangleHalfUp(brush, RectTitleBarBorder, 5);

                // Bevel: a pen cut from a gradient that starts as white at BevelAlpha and fades to
                // fully transparent. The inner outline is therefore lit along the top and vanishes
                // toward the bottom.
                llc = Color.FromArgb(BevelAlpha, Color.White);
                lhc = Color.FromArgb(0, Color.White);
                using (brush = new LinearGradientBrush(RectTitleBarBorder, llc, lhc, 90))
                using (pen = new Pen(brush))
                    ext.DrawRoundRectangleHalfUp(pen, RectTitleBarBevel, 5);

                // Two separator lines under the bar. The first is in the border colour on the
                // bar's bottom row. The second, one row lower, is the content colour darkened by
                // ShadowBright and reads as a shadow cast onto the body.
                pPen.Color = colorBorderDefault;
                g.DrawLine(pPen, RectTitleBarBorder.Left, RectTitleBarBorder.Bottom, RectTitleBarBorder.Right, RectTitleBarBorder.Bottom);
                pPen.Color = ColorTool.TransformHSV(colorContentDefault, 1, 1, ShadowBright);
                g.DrawLine(pPen, RectTitleBarBorder.Left, RectTitleBarBorder.Bottom + 1, RectTitleBarBorder.Right, RectTitleBarBorder.Bottom + 1);

                // Both branches write the title twice: a shadow pass in the title colour darkened
                // by ShadowBright, then the real text in the text colour. The second pass must
                // come last so it lands on top.
                if (c.TitleIcon != null)
                {
                    llc = ColorTool.TransformHSV(colorTitle, 1, 1, ShadowBright);
                    lhc = colorText;
                    DrawingTool.DrawTextIconSH(g, RectTitle, llc, c.Font, c.Title, DvContentAlignment.MiddleLeft, c.TitleIcon, DvTextIconAlignment.LR_IconText);
                    DrawingTool.DrawTextIcon(g, RectTitle, lhc, c.Font, c.Title, DvContentAlignment.MiddleLeft, c.TitleIcon, DvTextIconAlignment.LR_IconText);
                }
                else
                {
                    llc = ColorTool.TransformHSV(colorTitle, 1, 1, ShadowBright);
                    lhc = colorText;
                    DrawingTool.DrawTextSH(g, RectTitle, llc, c.Font, c.Title, Enumeration.DvContentAlignment.MiddleLeft);
                    DrawingTool.DrawText(g, RectTitle, lhc, c.Font, c.Title, Enumeration.DvContentAlignment.MiddleLeft);
                }
            }

            // The outer border is drawn last so no fill, gloss or bevel paints over it.
            pPen.Color = colorBorderDefault;
            ext.DrawRoundRectangle(pPen, RectBigBorder, 5);

            // The brush, pen and string format were created without using blocks, so they are
            // released by hand here, after the last drawing call.
            stringFormat.Dispose();
            pPen.Dispose();
            sbrBrush.Dispose();
        }

        /// <summary>
        /// 그룹 박스 스킨 그리기
        /// </summary>   
        public void DrawGroupBox(Graphics g, DvGroupBox c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);
            SolidBrush sbrBrush = new SolidBrush(Color.Black);
            Pen pPen = new Pen(Color.Black);
            StringFormat stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            // Unlike DrawPanel, LOCAL mode here fills the box with its own BackColor. The parent's
            // colour is fetched separately below for the area outside the frame.
            Color colorBackDefault = BackColor;
            Color colorBorderDefault = BorderColor;
            Color colorText = TextColor;

            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorBackDefault = c.BackColor;
                colorBorderDefault = c.BorderColor;
                colorText = c.TextColor;
            }

            int w_text = 0;
            // The caption height is the taller of a capital H in the box's font and the icon, plus
            // 4 px. For example, a 15 px line with a 16 px icon gives 20.
            int h_text = (int)Math.Max(g.MeasureString("H", c.Font).Height, c.TitleIcon != null ? c.TitleIcon.Height : 0) + 4;
            // The caption width is the measured title (with its icon when there is one) plus
            // HighLightAlpha. That gives 20 px of margin around the centred text, so a 30 px title
            // gets a 50 px caption box.
            if (c.TitleIcon != null)
                w_text = (int)DrawingTool.MessureTextIcon(g, c.Font, c.Title, c.TitleIcon) + HighLightAlpha;
            else
                w_text = (int)DrawingTool.MessureText(g, c.Font, c.Title) + HighLightAlpha;

            // The same frame arithmetic as DrawPanel: one column and two rows are held back for
            // the pen and the shadow.
            Rectangle RectBigBorder = new Rectangle(0, 0, c.Width - 1, c.Height - 2);
            Rectangle RectDropShadow = new Rectangle(0, 1, c.Width - 1, c.Height - 2);
            // The caption box sits 10 px in from the left, at the very top of the control.
            Rectangle RectTitle = new Rectangle(10, 0, w_text, h_text);

            // The frame starts halfway down the caption, so its top line runs through the
            // caption's middle. With h_text 20 the frame begins at y 10 and is 10 px shorter than
            // the full client frame.
            Rectangle RectContent = new Rectangle(0, h_text / 2, RectBigBorder.Width, RectBigBorder.Height - h_text / 2);
            // The bevel is the frame inset by one pixel, and the shadow below is the frame moved
            // one pixel down.
            Rectangle RectBevel = new Rectangle(0, h_text / 2, RectBigBorder.Width, RectBigBorder.Height - h_text / 2);
            RectBevel.Inflate(-1, -1);
            Rectangle RectDropShadowBevel = new Rectangle(0, h_text / 2, RectBigBorder.Width, RectBigBorder.Height - h_text / 2);
            RectDropShadowBevel.Offset(0, 1);

            // The whole surface first takes the parent's colour, so the area above the frame and
            // around the corners matches the surroundings. Without a parent the box's own colour
            // stands in for it, here and under the caption.
            Color colorParent = c.Parent != null ? c.Parent.BackColor : colorBackDefault;
            g.Clear(colorParent);

            // The shadow goes first, as in DrawFace, so the fill and border leave only its lowest
            // row visible. It is tinted from the box colour rather than the parent's.
            pPen.Color = ColorTool.TransformHSV(colorBackDefault, 1, 1, ShadowBright);
            ext.DrawRoundRectangle(pPen, RectDropShadowBevel, 5);

            sbrBrush.Color = colorBackDefault;
            // Fill, then border, both on the lowered frame; the caption is painted over them
            // afterwards.
            ext.FillRoundRectangle(sbrBrush, RectContent, 5);
            pPen.Color = colorBorderDefault;
            ext.DrawRoundRectangle(pPen, RectContent, 5);

            // A fainter bevel than the panel's: white at alpha 37, fading to transparent from the
            // top of the frame downward.
            Color llc = Color.FromArgb(37, Color.White);
            Color lhc = Color.FromArgb(0, Color.White);
            using (LinearGradientBrush brush = new LinearGradientBrush(RectContent, llc, lhc, 90))
            using (Pen pen = new Pen(brush))
                ext.DrawRoundRectangle(pen, RectBevel, 5);

            // The caption background is a vertical gradient whose brush rectangle is one pixel
            // larger than the caption on each side. It stays at the parent colour to 45 % and at
            // the box colour from 50 %. The caption's upper half therefore matches the area above
            // the frame and its lower half matches the fill, hiding the frame's top line behind
            // the caption. For a 20 px caption the brush spans y -1 to 21 and switches between
            // about y 9 and y 10, where the frame line lies.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(RectTitle.X - 1, RectTitle.Y - 1, RectTitle.Width + 2, RectTitle.Height + 2), colorParent, colorBackDefault, 90))
            {
                ColorBlend cb = new ColorBlend();
                cb.Positions = new float[] { 0, 0.45f, 0.5f, 1 };
                cb.Colors = new Color[] { colorParent, colorParent, colorBackDefault, colorBackDefault };
                brush.InterpolationColors = cb;

                g.FillRectangle(brush, RectTitle);
            }

            // Title and icon are centred in the caption box, so the extra HighLightAlpha width
            // becomes equal margins on both sides. The shadow pass in the darkened box colour
            // comes first.
            if (c.TitleIcon != null)
            {
                llc = ColorTool.TransformHSV(colorBackDefault, 1, 1, ShadowBright);
                lhc = colorText;
                DrawingTool.DrawTextIconSH(g, RectTitle, llc, c.Font, c.Title, DvContentAlignment.MiddleCenter, c.TitleIcon, DvTextIconAlignment.LR_IconText);
                DrawingTool.DrawTextIcon(g, RectTitle, lhc, c.Font, c.Title, DvContentAlignment.MiddleCenter, c.TitleIcon, DvTextIconAlignment.LR_IconText);
            }
            else
            {
                llc = ColorTool.TransformHSV(colorBackDefault, 1, 1, ShadowBright);
                lhc = colorText;
                DrawingTool.DrawTextSH(g, RectTitle, llc, c.Font, c.Title, Enumeration.DvContentAlignment.MiddleCenter);
                DrawingTool.DrawText(g, RectTitle, lhc, c.Font, c.Title, Enumeration.DvContentAlignment.MiddleCenter);
            }

            // Released by hand, as in DrawPanel.
            stringFormat.Dispose();
            pPen.Dispose();
            sbrBrush.Dispose();
        }

        /// <summary>
        /// 탭 컨트롤 스킨 그리기
        /// </summary>   
        public void DrawTabControl(Graphics g, DvTabControl c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);
            SolidBrush sbrBrush = new SolidBrush(Color.Black);
            Pen pPen = new Pen(Color.Black);
            StringFormat stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

            // Seven colours follow the theme or, in LOCAL mode, the control. The switch here reads
            // the control's DvDrawMode property where the other methods read DrawMode.
            Color colorBackDefault = BackColor;
            Color colorTabDefault = TabColor;
            Color colorTabBorderDefault = TabBorderColor;
            Color colorTabTitleDefault = TabTitleColor;
            Color colorSelectedTabDefault = SelectedTabColor;
            Color colorSelectedTabBorderDefault = SelectedTabBorderColor;
            Color colorFrameDefault = FrameColor;

            if (c.DvDrawMode == DvDrawMode.LOCAL)
            {
                colorBackDefault = c.BackColor;
                colorTabDefault = c.TabColor;
                colorTabBorderDefault = c.TabBorderColor;
                colorTabTitleDefault = c.TabTitleColor;
                colorSelectedTabDefault = c.SelectedTabColor;
                colorSelectedTabBorderDefault = c.SelectedTabBorderColor;
                colorFrameDefault = c.FrameColor;
            }

            // The frame colour fills everything that no tab and no selected-page outline covers
            // afterwards.
            g.Clear(colorFrameDefault);

            // Each tab rectangle is trimmed by 3 px in both directions, so neighbouring tabs don't
            // touch and each tab stands a little off the outer edge. For example, a Top tab at (0,
            // 0, 80, 24) is drawn as (0, 3, 77, 21).
            int gap = 3;
            int gap2 = 3;
            // Two passes: every unselected tab here, then the selected one afterwards. That way
            // the selected tab and its page outline end up painted over their neighbours.
            for (int i = 0; i < c.TabPages.Count; i++)
            {
                TabPage tab = c.TabPages[i];
                // Icons are matched by tab text, not by page. With duplicate TabName entries the
                // first one wins, and with no match the DefaultTabIcon's bitmap, if it has one, is
                // used.
                DvTabIcon ticon = c.TabIconList.Where(_ => (_.TabName == tab.Text)).FirstOrDefault();
                Bitmap bmpIcon = ticon != null ? ticon.TabIcon : null;
                if (bmpIcon == null && c.DefaultTabIcon != null && c.DefaultTabIcon.TabIcon != null)
                    bmpIcon = c.DefaultTabIcon.TabIcon;

                // The selected tab is left for the second pass.
                if (tab == c.SelectedTab)
                    continue;

                // The four alignments differ only in how the tab rectangle is trimmed and which
                // rounded variant (HalfUp, HalfDn, HalfLT, HalfRT) draws it. The text, shadow and
                // veil steps are the same.
                if (c.Alignment == TabAlignment.Top)
                {
                    Rectangle trect = c.GetTabRect(i);
                    // Top tabs move down by gap, off the control's top edge, and lose gap2 at
                    // their right end.
                    Rectangle rect = new Rectangle(trect.X, trect.Y + gap, trect.Width - gap2, trect.Height - gap);

                    var borderColor = colorTabBorderDefault;
                    var backColor = colorTabDefault;
                    var frontColor = colorTabTitleDefault;

                    sbrBrush.Color = backColor;
                    // Fill, then outline, both in the unselected tab colours.
                    ext.FillRoundRectangleHalfUp(sbrBrush, rect, 5);

                    pPen.Color = borderColor;
                    ext.DrawRoundRectangleHalfUp(pPen, rect, 5);

                    // Top tabs use the DrawTextIconComp pair; the other three alignments use
                    // DrawTextIcon. Each draws a shadow pass in the darkened tab colour before the
                    // real text and icon.
                    if (c.TabIconList != null && bmpIcon != null)
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextIconCompSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        DrawingTool.DrawTextIconComp(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                    }
                    else
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                        DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                    }

                    // An inner veil of the tab's own colour at EnableAlpha, inset 3 px, tones down
                    // the text and icon so unselected tabs look dimmer than the selected one. The
                    // size test keeps the inset rectangle from going empty or negative on tabs 6
                    // px or smaller.
                    if (rect.Height - 6 > 0 && rect.Width - 6 > 0)
                    {
                        sbrBrush.Color = Color.FromArgb(EnableAlpha, backColor);
                        g.FillRectangle(sbrBrush, new Rectangle(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6));
                    }
                }
                else if (c.Alignment == TabAlignment.Bottom)
                {
                    Rectangle trect = c.GetTabRect(i);
                    // Bottom tabs keep their top edge, next to the page, and lose gap at the
                    // bottom and gap2 on the right.
                    Rectangle rect = new Rectangle(trect.X, trect.Y, trect.Width - gap2, trect.Height - gap);

                    var borderColor = colorTabBorderDefault;
                    var backColor = colorTabDefault;
                    var frontColor = colorTabTitleDefault;

                    sbrBrush.Color = backColor;
                    ext.FillRoundRectangleHalfDn(sbrBrush, rect, 5);

                    pPen.Color = borderColor;
                    ext.DrawRoundRectangleHalfDn(pPen, rect, 5);

                    if (c.TabIconList != null && bmpIcon != null)
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                    }
                    else
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                        DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                    }

                    if (rect.Height - 6 > 0 && rect.Width - 6 > 0)
                    {
                        sbrBrush.Color = Color.FromArgb(EnableAlpha, backColor);
                        g.FillRectangle(sbrBrush, new Rectangle(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6));
                    }
                }
                else if (c.Alignment == TabAlignment.Left)
                {
                    Rectangle trect = c.GetTabRect(i);
                    // Left tabs move right by gap2, off the control's left edge, and lose gap at
                    // the bottom.
                    Rectangle rect = new Rectangle(trect.X + gap2, trect.Y, trect.Width - gap2, trect.Height - gap);

                    var borderColor = colorTabBorderDefault;
                    var backColor = colorTabDefault;
                    var frontColor = colorTabTitleDefault;

                    sbrBrush.Color = backColor;
                    ext.FillRoundRectangleHalfLT(sbrBrush, rect, 5);

                    pPen.Color = borderColor;
                    ext.DrawRoundRectangleHalfLT(pPen, rect, 5);

                    if (c.TabIconList != null && bmpIcon != null)
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                    }
                    else
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                        DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                    }

                    if (rect.Height - 6 > 0 && rect.Width - 6 > 0)
                    {
                        sbrBrush.Color = Color.FromArgb(EnableAlpha, backColor);
                        g.FillRectangle(sbrBrush, new Rectangle(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6));
                    }
                }
                else if (c.Alignment == TabAlignment.Right)
                {
                    Rectangle trect = c.GetTabRect(i);
                    // Right tabs keep their left edge, next to the page, and lose gap2 on the
                    // right and gap at the bottom.
                    Rectangle rect = new Rectangle(trect.X, trect.Y, trect.Width - gap2, trect.Height - gap);

                    var borderColor = colorTabBorderDefault;
                    var backColor = colorTabDefault;
                    var frontColor = colorTabTitleDefault;

                    sbrBrush.Color = backColor;
                    ext.FillRoundRectangleHalfRT(sbrBrush, rect, 5);

                    pPen.Color = borderColor;
                    ext.DrawRoundRectangleHalfRT(pPen, rect, 5);

                    if (c.TabIconList != null && bmpIcon != null)
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                    }
                    else
                    {
                        string tat = tab.Text;
                        DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                        DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                    }

                    if (rect.Height - 6 > 0 && rect.Width - 6 > 0)
                    {
                        sbrBrush.Color = Color.FromArgb(EnableAlpha, backColor);
                        g.FillRectangle(sbrBrush, new Rectangle(rect.X + 3, rect.Y + 3, rect.Width - 6, rect.Height - 6));
                    }
                }
            }

            // The selected tab is painted last so it overlaps its neighbours. IndexOf and the
            // range test skip a SelectedTab that is not among TabPages.
            if (c.SelectedTab != null)
            {
                int i = c.TabPages.IndexOf(c.SelectedTab);
                if (i >= 0 && i < c.TabPages.Count)
                {
                    // The same text-based icon lookup and default fallback as in the first pass.
                    DvTabIcon ticon = c.TabIconList.Where(_ => (_.TabName == c.SelectedTab.Text)).FirstOrDefault();
                    Bitmap bmpIcon = ticon != null ? ticon.TabIcon : null;
                    if (bmpIcon == null && c.DefaultTabIcon != null && c.DefaultTabIcon.TabIcon != null)
                        bmpIcon = c.DefaultTabIcon.TabIcon;

                    if (c.Alignment == TabAlignment.Top)
                    {
                        TabPage SelectedTab = c.SelectedTab;
                        Rectangle trect = c.GetTabRect(i);
                        Rectangle rect = new Rectangle(trect.X, trect.Y + gap, trect.Width - gap2, trect.Height - gap);

                        var borderColor = colorSelectedTabBorderDefault;
                        var backColor = colorSelectedTabDefault;
                        // Selected tabs use the selected fill and border colours but the same
                        // title colour as the others, and they get no veil.
                        var frontColor = colorTabTitleDefault;

                        sbrBrush.Color = backColor;
                        ext.FillRoundRectangleHalfUp(sbrBrush, rect, 5);

                        pPen.Color = borderColor;
                        ext.DrawRoundRectangleHalfUp(pPen, rect, 5);

                        // The page area, grown 2 px up and 2 px left with its right and bottom
                        // edges unchanged, is filled with the selected-tab colour and outlined in
                        // the selected border colour. The page then reads as one piece with its
                        // tab.
                        Rectangle LastRect = new Rectangle(SelectedTab.Bounds.Left - 2, SelectedTab.Bounds.Top - 2, SelectedTab.Width + 2, (SelectedTab.Height + 2));
                        sbrBrush.Color = backColor;
                        g.FillRectangle(sbrBrush, LastRect);
                        pPen.Color = borderColor;
                        g.DrawRectangle(pPen, LastRect);

                        pPen.Color = backColor;
                        // A line in the fill colour along the tab's bottom edge, one pixel short
                        // of each corner, erases the border where the tab meets the page so the
                        // two join.
                        g.DrawLine(pPen, rect.Left + 1, rect.Bottom, rect.Right - 1, rect.Bottom);

                        if (c.TabIconList != null && bmpIcon != null)
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextIconCompSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                            DrawingTool.DrawTextIconComp(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        }
                        else
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                            DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                        }
                    }
                    else if (c.Alignment == TabAlignment.Bottom)
                    {
                        TabPage SelectedTab = c.SelectedTab;
                        Rectangle trect = c.GetTabRect(i);
                        Rectangle rect = new Rectangle(trect.X, trect.Y, trect.Width - gap2, trect.Height - gap);

                        var borderColor = colorSelectedTabBorderDefault;
                        var backColor = colorSelectedTabDefault;
                        var frontColor = colorTabTitleDefault;

                        sbrBrush.Color = backColor;
                        ext.FillRoundRectangleHalfDn(sbrBrush, rect, 5);

                        pPen.Color = borderColor;
                        ext.DrawRoundRectangleHalfDn(pPen, rect, 5);

                        // For bottom tabs the page rectangle is grown 2 px left and 1 px up and
                        // made 3 px taller, so its lower edge reaches 2 px past the page toward
                        // the tabs.
                        Rectangle LastRect = new Rectangle(SelectedTab.Bounds.Left - 2, SelectedTab.Bounds.Top - 1, SelectedTab.Width + 2, (SelectedTab.Height + 3));
                        sbrBrush.Color = backColor;
                        g.FillRectangle(sbrBrush, LastRect);
                        pPen.Color = borderColor;
                        g.DrawRectangle(pPen, LastRect);

                        pPen.Color = backColor;
                        // Here the joining line runs along the tab's top edge, the side that faces
                        // the page.
                        g.DrawLine(pPen, rect.Left + 1, rect.Top, rect.Right - 1, rect.Top);

                        if (c.TabIconList != null && bmpIcon != null)
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                            DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        }
                        else
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                            DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                        }
                    }
                    else if (c.Alignment == TabAlignment.Left)
                    {
                        TabPage SelectedTab = c.SelectedTab;
                        Rectangle trect = c.GetTabRect(i);
                        Rectangle rect = new Rectangle(trect.X + gap2, trect.Y, trect.Width - gap2, trect.Height - gap);

                        var borderColor = colorSelectedTabBorderDefault;
                        var backColor = colorSelectedTabDefault;
                        var frontColor = colorTabTitleDefault;

                        sbrBrush.Color = backColor;
                        ext.FillRoundRectangleHalfLT(sbrBrush, rect, 5);

                        pPen.Color = borderColor;
                        ext.DrawRoundRectangleHalfLT(pPen, rect, 5);
                        // For left tabs the page grows 2 px up and left, as for top tabs.
                        Rectangle LastRect = new Rectangle(SelectedTab.Bounds.Left - 2, SelectedTab.Bounds.Top - 2, SelectedTab.Width + 2, (SelectedTab.Height + 2));
                        sbrBrush.Color = backColor;
                        g.FillRectangle(sbrBrush, LastRect);
                        pPen.Color = borderColor;
                        g.DrawRectangle(pPen, LastRect);

                        pPen.Color = backColor;
                        // Left tabs face the page with their right edge, so that edge is the one
                        // erased.
                        g.DrawLine(pPen, rect.Right, rect.Top + 1, rect.Right, rect.Bottom - 1);

                        if (c.TabIconList != null && bmpIcon != null)
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                            DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        }
                        else
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                            DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                        }
                    }
                    else if (c.Alignment == TabAlignment.Right)
                    {
                        TabPage SelectedTab = c.SelectedTab;
                        Rectangle trect = c.GetTabRect(i);
                        Rectangle rect = new Rectangle(trect.X, trect.Y, trect.Width - gap2, trect.Height - gap);

                        var borderColor = colorSelectedTabBorderDefault;
                        var backColor = colorSelectedTabDefault;
                        var frontColor = colorTabTitleDefault;

                        sbrBrush.Color = backColor;
                        ext.FillRoundRectangleHalfRT(sbrBrush, rect, 5);

                        pPen.Color = borderColor;
                        ext.DrawRoundRectangleHalfRT(pPen, rect, 5);

                        // For right tabs the page is grown 1 px left and 2 px up and made 3 px
                        // wider, so its right edge reaches 2 px past the page toward the tabs.
                        Rectangle LastRect = new Rectangle(SelectedTab.Bounds.Left - 1, SelectedTab.Bounds.Top - 2, SelectedTab.Width + 3, (SelectedTab.Height + 2));
                        sbrBrush.Color = backColor;
                        g.FillRectangle(sbrBrush, LastRect);
                        pPen.Color = borderColor;
                        g.DrawRectangle(pPen, LastRect);

                        pPen.Color = backColor;
                        // Right tabs face the page with their left edge, so that edge is erased.
                        g.DrawLine(pPen, rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 1);

                        if (c.TabIconList != null && bmpIcon != null)
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextIconSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                            DrawingTool.DrawTextIcon(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter, bmpIcon, c.TextIconAlignment);
                        }
                        else
                        {
                            string tat = SelectedTab.Text;
                            DrawingTool.DrawTextSH(g, rect, ColorTool.TransformHSV(backColor, 1, 1, ShadowBright), c.Font, tat, DvContentAlignment.MiddleCenter);
                            DrawingTool.DrawText(g, rect, frontColor, c.Font, tat, DvContentAlignment.MiddleCenter);
                        }
                    }
                }
            }

            // Released by hand after both passes.
            stringFormat.Dispose();
            pPen.Dispose();
            sbrBrush.Dispose();
        }
            #region < 공용 그리기 >
        /// <summary>
        /// Paints the frame of a dialog: the title bar with its gloss, bevel and title, the boxes
        /// the flags ask for, and the border.
        /// </summary>
        public void DrawDialog(Graphics g, DvDialog c, bool Min, bool Max, bool Exit)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);

            // LOCAL mode swaps in only the dialog's BackColor and ForeColor. The border and title
            // bar keep the theme colours in either mode.
            Color colorBack = BackColor;
            Color colorBorder = BorderColor;
            Color colorTitle = TitleBarColor;
            Color colorText = TextColor;
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorBack = c.BackColor;
                colorText = c.ForeColor;
            }

            g.Clear(colorBack);
            // The geometry comes from the dialog's own rectangle methods; this routine only paints
            // into them.
            Rectangle rtBar = c.GetTitleBarRect();
            // A raised, glossy title bar with 5 px corners. Its drop shadow is tinted from the
            // dialog's back colour.
            DrawFace(g, ext, rtBar, colorTitle, colorBorder, colorBack, true, 5);
            // The title is indented 7 px, as on DvPanel, and its shadow pass uses the darkened
            // title colour.
            DrawText(g, new Rectangle(rtBar.X + 7, rtBar.Y, rtBar.Width - 7, rtBar.Height), c.Font, c.Title, colorText, colorTitle, DvContentAlignment.MiddleLeft);

            // One 2 px pen in the text colour draws all three glyphs, each inside the middle third
            // of its box.
            using (Pen pen = new Pen(colorText, 2))
            {
                // Close is an X drawn corner to corner, maximise an outlined square, and minimise
                // a line along the glyph's bottom. A false flag leaves that box blank.
                if (Exit)
                {
                    Rectangle rt = Glyph(c.GetExitBoxRect());
                    g.DrawLine(pen, rt.Left, rt.Top, rt.Right, rt.Bottom);
                    g.DrawLine(pen, rt.Left, rt.Bottom, rt.Right, rt.Top);
                }
                if (Max) g.DrawRectangle(pen, Glyph(c.GetMaximizeBoxRect()));
                if (Min)
                {
                    Rectangle rt = Glyph(c.GetMinimizeBoxRect());
                    g.DrawLine(pen, rt.Left, rt.Bottom, rt.Right, rt.Bottom);
                }
            }

            // The 1 px border around the whole dialog is drawn last, over the title bar's edges.
            using (Pen pen = new Pen(colorBorder))
                g.DrawRectangle(pen, 0, 0, c.Width - 1, c.Height - 1);
        }

        /// <summary>
        /// The square a title bar box's glyph is drawn in: its middle third.
        /// </summary>
        private static Rectangle Glyph(Rectangle box)
        {
            // Shrinking by a third of the size on each side keeps the middle third. A 30 x 30 box
            // at (100, 0) gives a 10 x 10 square at (110, 10); a 25 px box loses 8 per side and
            // keeps 9.
            Rectangle rt = box;
            rt.Inflate(-box.Width / 3, -box.Height / 3);
            return rt;
        }

        /// <summary>
        /// Paints a button: its face, darker and without the gloss while Down, then its text and
        /// icon, a pixel lower while Down. NoDrawBackground leaves out the face.
        /// </summary>
        public void DrawButton(Graphics g, DvButton c, bool Down)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);

            // Face, border and text colours follow the theme unless the button is LOCAL. The
            // surrounding colour always comes from the parent, or from the theme's BackColor when
            // there is none.
            Color colorButton = ButtonColor;
            Color colorBorder = BorderColor;
            Color colorText = TextColor;
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorButton = c.ButtonColor;
                colorBorder = c.BorderColor;
                colorText = c.TextColor;
            }
            Color colorBack = c.Parent != null ? c.Parent.BackColor : BackColor;
            // While pressed, the face is darkened by ShadowBright and drawn without gloss, so it
            // looks pushed in.
            if (Down) colorButton = ColorTool.TransformHSV(colorButton, 1, 1, ShadowBright);

            g.Clear(colorBack);
            // The same one-column, two-row allowance for border and shadow as the other faces.
            Rectangle rt = new Rectangle(0, 0, c.Width - 1, c.Height - 2);
            // With NoDrawBackground only the parent colour lies behind the content.
            if (!c.NoDrawBackground) DrawFace(g, ext, rt, colorButton, colorBorder, colorBack, !Down, 5);

            // TextIconOffset nudges the content within the face, and a pressed button moves it
            // down one more pixel.
            rt.Offset(c.TextIconOffset);
            if (Down) rt.Offset(0, 1);
            // The text shadow is derived from whatever lies behind the text: the parent colour
            // when no face is drawn, otherwise the face colour, already darkened when pressed.
            DrawContent(g, rt, c.Font, c.Text, colorText, c.NoDrawBackground ? colorBack : colorButton, c.ContentAlign, c.Icon, c.TextIconAlign);
        }

        /// <summary>
        /// Paints a label: a sunken face when BackgroundDraw, then its text and icon.
        /// </summary>
        public void DrawLabel(Graphics g, DvLabel c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);

            // Unlike DrawButton, a label uses DrawInset, a sunken face, and has no pressed state.
            // Its text shadow likewise follows the background that is actually behind it.
            Color colorLabel = LabelColor;
            Color colorBorder = BorderColor;
            Color colorText = TextColor;
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorLabel = c.LabelColor;
                colorBorder = c.BorderColor;
                colorText = c.TextColor;
            }
            Color colorBack = c.Parent != null ? c.Parent.BackColor : BackColor;

            g.Clear(colorBack);
            Rectangle rt = new Rectangle(0, 0, c.Width - 1, c.Height - 2);
            if (c.BackgroundDraw) DrawInset(g, ext, rt, colorLabel, colorBorder, colorBack);

            rt.Offset(c.TextIconOffset);
            DrawContent(g, rt, c.Font, c.Text, colorText, c.BackgroundDraw ? colorLabel : colorBack, c.ContentAlign, c.Icon, c.TextIconAlign);
        }

        /// <summary>
        /// Paints a text box's sunken face, colours its inner TextBox to match, and draws Unit
        /// behind a divider at the right.
        /// </summary>
        public void DrawTextBox(Graphics g, DvTextBox c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);

            Color colorBox = TextBoxColor;
            Color colorBorder = BorderColor;
            Color colorText = TextColor;
            if (c.DrawMode == DvDrawMode.LOCAL)
            {
                colorBox = c.TextBoxColor;
                colorBorder = c.BorderColor;
                colorText = c.TextColor;
            }
            Color colorBack = c.Parent != null ? c.Parent.BackColor : BackColor;
            // The inner TextBox paints its own text, so its colours are brought in line with the
            // box and text colours here. The checks mean a paint only assigns a colour that
            // differs from the current one.
            if (c.OriginalTextBox.BackColor != colorBox) c.OriginalTextBox.BackColor = colorBox;
            if (c.OriginalTextBox.ForeColor != colorText) c.OriginalTextBox.ForeColor = colorText;

            // The sunken face covers the whole control, less the usual column and two rows.
            g.Clear(colorBack);
            DrawInset(g, ext, new Rectangle(0, 0, c.Width - 1, c.Height - 2), colorBox, colorBorder, colorBack);

            // UnitBounds comes from the control. An empty rectangle means there is no unit, and
            // nothing is drawn there.
            Rectangle rtUnit = c.UnitBounds;
            if (!rtUnit.IsEmpty)
            {
                // The divider stops 4 px short of the top and bottom of the unit area, in the
                // border colour.
                using (Pen pen = new Pen(colorBorder))
                    g.DrawLine(pen, rtUnit.Left, rtUnit.Top + 4, rtUnit.Left, rtUnit.Bottom - 4);
                DrawText(g, rtUnit, c.Font, c.Unit, colorText, colorBox, DvContentAlignment.MiddleCenter);
            }
        }

        /// <summary>
        /// Paints an input row's title on a label face TitleWidth wide; its entry paints itself.
        /// </summary>
        public void DrawInput(Graphics g, DvInput c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);

            // There is no LOCAL branch: the title face always uses the theme's LabelColor,
            // BorderColor and TextColor.
            Color colorBack = c.Parent != null ? c.Parent.BackColor : BackColor;
            g.Clear(colorBack);
            // The face is 4 px narrower than TitleWidth, leaving a gap at its right; TitleWidth
            // 100 gives a 96 px face.
            Rectangle rt = new Rectangle(0, 0, c.TitleWidth - 4, c.Height - 2);
            DrawFace(g, ext, rt, LabelColor, BorderColor, colorBack, true, 5);
            DrawText(g, rt, c.Font, c.Title, TextColor, LabelColor, DvContentAlignment.MiddleCenter);
        }

        /// <summary>
        /// Paints a horizontal bar graph: names at the left, XAxisGridCount + 1 grid lines labelled
        /// with FormatString underneath, and one bar a row, running from Minimum to the value.
        /// </summary>
        public void DrawBarGraphH(Graphics g, DvBarGraphH c)
        {
            // Only the grid count and the final Horizontal flag differ from the vertical form.
            DrawBarGraph(g, c, c.GetData(), c.Minimum, c.Maximum, c.XAxisGridCount, c.FormatString, c.BarColor, c.GridLineColor, c.RemarkColor, true);
        }

        /// <summary>
        /// Paints a vertical bar graph: names underneath, YAxisGridCount + 1 grid lines labelled
        /// with FormatString at the left, and one bar a column, rising from Minimum to the value.
        /// </summary>
        public void DrawBarGraphV(Graphics g, DvBarGraphV c)
        {
            DrawBarGraph(g, c, c.GetData(), c.Minimum, c.Maximum, c.YAxisGridCount, c.FormatString, c.BarColor, c.GridLineColor, c.RemarkColor, false);
        }

        /// <summary>
        /// Both bar graphs; Horizontal lays bars along x. A bar takes its item's BarColor unless
        /// that is Transparent, else the graph's.
        /// </summary>
        private void DrawBarGraph(Graphics g, DvControl c, System.Collections.Generic.List<BarGraphData> data, int Minimum, int Maximum, int GridCount, string FormatString, Color colorBar, Color colorGrid, Color colorRemark, bool Horizontal)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The graph clears with the theme's BackColor and writes names in the theme's
            // TextColor whatever the control's draw mode. Only the bar, grid and axis-label
            // colours come from the control.
            g.Clear(BackColor);

            // The names' room runs across the value axis; the axis labels' room runs along it.
            int nameSize = Horizontal ? (int)data.Select(d => DrawingTool.MessureText(g, c.Font, d.Name)).DefaultIfEmpty(0).Max() + 10 : c.Font.Height + 8;
            // Vertical graphs need room for the widest axis label, so all GridCount + 1 values are
            // formatted and measured, plus 10 px. Horizontal graphs need only one text row under
            // the plot. An empty data list gives horizontal names a 10 px column.
            int labelSize = Horizontal ? c.Font.Height + 8 : (int)Enumerable.Range(0, GridCount + 1).Select(i => DrawingTool.MessureText(g, c.Font, GridValue(Minimum, Maximum, GridCount, i).ToString(FormatString))).Max() + 10;
            // A horizontal plot starts at x nameSize, y 5 and keeps 20 px at the right for the
            // last axis label. For example, a 300 x 200 control with 60 px names and a 12 px font
            // gives (60, 5, 220, 175). A vertical plot starts at y 10 and keeps 10 px at the
            // right.
            Rectangle plot = Horizontal
                ? new Rectangle(nameSize, 5, c.Width - nameSize - 20, c.Height - 5 - labelSize)
                : new Rectangle(labelSize, 10, c.Width - labelSize - 10, c.Height - 10 - nameSize);
            // A control too small for any plot gets only the clear.
            if (plot.Width <= 0 || plot.Height <= 0) return;

            using (Pen pen = new Pen(colorGrid))
            using (SolidBrush brush = new SolidBrush(colorBar))
            {
                // Grid positions use integer division by GridCount, so GridCount must be at least
                // 1. With a 220 px plot and GridCount 4 the lines fall at 0, 55, 110, 165 and 220
                // px from the left.
                for (int i = 0; i <= GridCount; i++)
                {
                    string label = GridValue(Minimum, Maximum, GridCount, i).ToString(FormatString);
                    if (Horizontal)
                    {
                        int x = plot.Left + plot.Width * i / GridCount;
                        g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                        // Each value label is centred in an 80 px box on its line, below the plot.
                        DrawText(g, new Rectangle(x - 40, plot.Bottom, 80, labelSize), c.Font, label, colorRemark, BackColor, DvContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        // Vertical grid values count up from the bottom. Their labels are
                        // right-aligned in a 20 px high box that ends 5 px before the plot.
                        int y = plot.Bottom - plot.Height * i / GridCount;
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                        DrawText(g, new Rectangle(0, y - 10, labelSize - 5, 20), c.Font, label, colorRemark, BackColor, DvContentAlignment.MiddleRight);
                    }
                }

                for (int i = 0; i < data.Count; i++)
                {
                    // Each item gets an equal slot; its bar takes the middle 60 %.
                    double slot = (double)(Horizontal ? plot.Height : plot.Width) / data.Count;
                    // With a 175 px plot and 5 items, each slot is 35 px: bar i starts 7 px into
                    // its slot and is 21 px thick. Thickness never drops below 1 px, even for many
                    // items.
                    int start = (int)(slot * i + slot * 0.2), thick = Math.Max(1, (int)(slot * 0.6));
                    // Values are clamped to Minimum..Maximum before scaling, so out-of-range
                    // values give an empty or full-length bar. With 0..100 over a 220 px plot, a
                    // value of 50 gives a 110 px bar.
                    int len = (int)MathTool.Map(MathTool.Constrain(data[i].Value, Minimum, Maximum), Minimum, Maximum, 0, Horizontal ? plot.Width : plot.Height);
                    // Horizontal bars grow right from the plot's left edge; vertical bars grow up
                    // from its bottom edge, hence the y of Bottom - len.
                    Rectangle rtBar = Horizontal
                        ? new Rectangle(plot.Left, plot.Top + start, len, thick)
                        : new Rectangle(plot.Left + start, plot.Bottom - len, thick, len);
                    // Each name gets its whole slot: beside the bar, right-aligned, for horizontal
                    // graphs and beneath it for vertical ones.
                    Rectangle rtName = Horizontal
                        ? new Rectangle(0, plot.Top + (int)(slot * i), nameSize - 5, (int)slot)
                        : new Rectangle(plot.Left + (int)(slot * i), plot.Bottom, (int)slot, nameSize);

                    // The test compares with the named Color.Transparent. Color equality in .NET
                    // also compares names, so an unnamed colour with the same ARGB value counts as
                    // a colour of its own.
                    brush.Color = data[i].BarColor != Color.Transparent ? data[i].BarColor : colorBar;
                    // A zero-length bar is skipped, but its name is still written.
                    if (len > 0) g.FillRectangle(brush, rtBar);
                    DrawText(g, rtName, c.Font, data[i].Name, TextColor, BackColor, Horizontal ? DvContentAlignment.MiddleRight : DvContentAlignment.MiddleCenter);
                }
            }
        }

        /// <summary>
        /// The value at grid line i of GridCount between Minimum and Maximum.
        /// </summary>
        private static double GridValue(int Minimum, int Maximum, int GridCount, int i)
        {
            // Computed in double so fractions survive: 0..100 with GridCount 3 gives 0, 33.33,
            // 66.67 and 100, and FormatString decides how they print. GridCount 0 yields NaN here
            // rather than an exception.
            return Minimum + (double)(Maximum - Minimum) * i / GridCount;
        }

        /// <summary>
        /// Paints a bar gauge: a sunken track whose left share, from Minimum to Value, is filled,
        /// the value written on it, and GraduationCount + 1 graduations labelled underneath.
        /// </summary>
        public void DrawBarH(Graphics g, DvBarH c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            ExtendsGraphics ext = new ExtendsGraphics(g);
            Color colorBack = c.Parent != null ? c.Parent.BackColor : BackColor;
            g.Clear(colorBack);

            // One text row plus 10 px is kept under the track for the graduation ticks and labels.
            int labelSize = c.Font.Height + 10;
            // The track leaves 10 px at the left, 11 at the right and 5 at the top. A 220 x 60
            // control with a 12 px font gives a 199 x 28 track.
            Rectangle rtTrack = new Rectangle(10, 5, c.Width - 21, c.Height - 10 - labelSize);
            if (rtTrack.Width <= 0 || rtTrack.Height <= 0) return;
            // The empty track uses the theme's EmptyColor with the bar's own BorderColor.
            DrawInset(g, ext, rtTrack, EmptyColor, c.BorderColor, colorBack);

            // The fill sits 2 px inside the track, so the value is scaled onto Width - 4. Value 30
            // of 0..100 on a 199 px track fills about 58 px.
            int len = (int)MathTool.Map(MathTool.Constrain(c.Value, c.Minimum, c.Maximum), c.Minimum, c.Maximum, 0, rtTrack.Width - 4);
            if (len > 0)
            {
                using (SolidBrush brush = new SolidBrush(c.BarColor))
                    ext.FillRoundRectangle(brush, new Rectangle(rtTrack.X + 2, rtTrack.Y + 2, len, rtTrack.Height - 4), 3);
            }
            // The value is written centred over the whole track, on top of the fill, with its
            // shadow taken from EmptyColor.
            DrawText(g, rtTrack, c.Font, c.Value.ToString(c.FormatString), c.TextColor, EmptyColor, DvContentAlignment.MiddleCenter);

            using (Pen pen = new Pen(c.GridLineColor))
            {
                // GraduationCount + 1 ticks, each 4 px long, hang 2 px below the track, and each
                // is labelled in a 60 px box centred on it. Integer division means GraduationCount
                // must be at least 1.
                for (int i = 0; i <= c.GraduationCount; i++)
                {
                    int x = rtTrack.Left + rtTrack.Width * i / c.GraduationCount;
                    g.DrawLine(pen, x, rtTrack.Bottom + 2, x, rtTrack.Bottom + 6);
                    DrawText(g, new Rectangle(x - 30, rtTrack.Bottom + 6, 60, labelSize - 6), c.Font, GridValue(c.Minimum, c.Maximum, c.GraduationCount, i).ToString(c.FormatString), c.TextColor, colorBack, DvContentAlignment.MiddleCenter);
                }
            }
        }

        /// <summary>
        /// Paints a scroll pane's bar at its right: the track, the up and down buttons (lit while
        /// held) and the thumb (lit while dragged), in the pane's scroll colours.
        /// </summary>
        public void DrawScrollBar(Graphics g, DvScrollPane c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            ExtendsGraphics ext = new ExtendsGraphics(g);
            // The bar occupies the ScrollBarWidth column at the right, with the same one-column,
            // two-row allowance as the faces. Its buttons are squares of that width at each end.
            int w = DvScrollPane.ScrollBarWidth;
            Rectangle sb = new Rectangle(c.Width - 1 - w, 0, w, c.Height - 2);
            Rectangle up = new Rectangle(sb.X, sb.Y, w, w);
            Rectangle down = new Rectangle(sb.X, sb.Bottom - w, w, w);

            using (SolidBrush brush = new SolidBrush(c.ScrollBarColor))
            using (Pen pen = new Pen(c.ScrollBorderColor))
            {
                g.FillRectangle(brush, sb);
                // The two buttons are walked as one small array. A held button gets
                // SelectScrollColor behind its arrow, and dir flips the arrow: -1 points up, 1
                // points down.
                foreach (var btn in new[] { new { rt = up, down = c.UpButtonState, dir = -1 }, new { rt = down, down = c.DownButtonState, dir = 1 } })
                {
                    if (btn.down)
                    {
                        brush.Color = c.SelectScrollColor;
                        g.FillRectangle(brush, btn.rt);
                    }
                    // A triangle pointing the way the button scrolls.
                    int cx = btn.rt.X + w / 2, cy = btn.rt.Y + w / 2;
                    // Reset for each arrow, because a held button's fill may have changed the
                    // shared brush.
                    brush.Color = c.ScrollButtonColor;
                    // The base is 8 px wide and lies 2 px from the centre on the side away from
                    // the tip, which lies 3 px past the centre. For the up button the points are
                    // (cx-4, cy+2), (cx+4, cy+2) and (cx, cy-3).
                    g.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2 * btn.dir), new Point(cx + 4, cy - 2 * btn.dir), new Point(cx, cy + 3 * btn.dir) });
                }

                // The pane decides the thumb's bounds; null means there is no thumb to draw.
                Rectangle? thumb = c.GetScrollCursorBounds();
                if (thumb.HasValue)
                {
                    brush.Color = c.ScrollCursorState ? c.SelectScrollColor : c.ScrollColor;
                    ext.FillRoundRectangle(brush, thumb.Value, 3);
                }
                // The outline goes on last, over the buttons and thumb.
                g.DrawRectangle(pen, sb);
            }
        }

        /// <summary>
        /// Veils a disabled control in the back colour at EnableAlpha.
        /// </summary>
        public void DrawEnabled(Graphics g, DvControl c)
        {
            DrawDisabled(g, c);
        }
        /// <summary>
        /// Veils a disabled panel in the back colour at EnableAlpha.
        /// </summary>
        public void DrawEnabled(Graphics g, Panel c)
        {
            DrawDisabled(g, c);
        }
        /// <summary>
        /// Shared by both DrawEnabled overloads. An enabled control is left untouched; a disabled
        /// one gets its client area covered in the theme's BackColor at EnableAlpha (90 of 255),
        /// whatever its draw mode.
        /// </summary>
        private void DrawDisabled(Graphics g, Control c)
        {
            if (c.Enabled) return;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(EnableAlpha, BackColor)))
                g.FillRectangle(brush, c.ClientRectangle);
        }

        /// <summary>
        /// Writes Text with its shadow, a pixel lower in BGColor darkened by ShadowBright.
        /// </summary>
        public void DrawText(Graphics g, Rectangle Bounds, Font ft, string Text, Color TextColor, Color BGColor, DvContentAlignment Align)
        {
            // The shadow colour is derived from the background, not the text, so it is always a
            // darker shade of whatever the text sits on. It is drawn first so the text covers it.
            DrawingTool.DrawTextSH(g, Bounds, ColorTool.TransformHSV(BGColor, 1, 1, ShadowBright), ft, Text, Align);
            DrawingTool.DrawText(g, Bounds, TextColor, ft, Text, Align);
        }

        /// <summary>
        /// Writes Text as DrawText does and underlines it.
        /// </summary>
        public void DrawTextUnderline(Graphics g, Rectangle Bounds, Font ft, string Text, Color TextColor, Color BGColor, DvContentAlignment Align)
        {
            // The underlined font is a new GDI+ object built from ft and disposed once the text is
            // drawn; ft itself keeps its style.
            using (Font ftUnderline = new Font(ft, ft.Style | FontStyle.Underline))
                DrawText(g, Bounds, ftUnderline, Text, TextColor, BGColor, Align);
        }

        /// <summary>
        /// Text with its shadow, and the icon beside or above it when there is one.
        /// </summary>
        private void DrawContent(Graphics g, Rectangle rt, Font ft, string Text, Color TextColor, Color BGColor, DvContentAlignment Align, Bitmap Icon, DvTextIconAlignment TIAlign)
        {
            // Without an icon this is plain DrawText. With one, DrawingTool lays out text and icon
            // according to TIAlign, again shadow pass first.
            if (Icon == null)
            {
                DrawText(g, rt, ft, Text, TextColor, BGColor, Align);
                return;
            }
            DrawingTool.DrawTextIconSH(g, rt, ColorTool.TransformHSV(BGColor, 1, 1, ShadowBright), ft, Text, Align, Icon, TIAlign);
            DrawingTool.DrawTextIcon(g, rt, TextColor, ft, Text, Align, Icon, TIAlign);
        }

        /// <summary>
        /// A raised face, as on the panel's title bar: a drop shadow a pixel lower, the fill, a
        /// translucent gloss and white bevel when Gloss, and the border last.
        /// </summary>
        private void DrawFace(Graphics g, ExtendsGraphics ext, Rectangle rt, Color fill, Color border, Color back, bool Gloss, int round)
        {
            // Faces of 2 px or less in either direction are skipped entirely, shadow and border
            // included.
            if (rt.Width <= 2 || rt.Height <= 2) return;
            // The shadow is the outline moved one pixel down and drawn before the fill, so only
            // its bottom row shows. It is tinted from the surrounding colour, darkened by
            // ShadowBright.
            using (Pen pen = new Pen(ColorTool.TransformHSV(back, 1, 1, ShadowBright)))
                ext.DrawRoundRectangle(pen, new Rectangle(rt.X, rt.Y + 1, rt.Width, rt.Height), round);
            using (SolidBrush brush = new SolidBrush(fill))
                ext.FillRoundRectangle(brush, rt, round);
            // Gloss and bevel mirror DrawPanel's title bar: a white-to-black gradient at alpha 50
            // over the fill, then a white BevelAlpha outline fading out downward. Both brushes
            // span the face grown by one pixel.
            if (Gloss)
            {
                Rectangle rtHighlight = rt;
                rtHighlight.Inflate(1, 1);
                using (LinearGradientBrush brush = new LinearGradientBrush(rtHighlight, Color.FromArgb(50, Color.White), Color.FromArgb(50, Color.Black), 90))
                    ext.FillRoundRectangle(brush, rt, round);
                Rectangle rtBevel = rt;
                rtBevel.Inflate(-1, -1);
                using (LinearGradientBrush brush = new LinearGradientBrush(rtHighlight, Color.FromArgb(BevelAlpha, Color.White), Color.FromArgb(0, Color.White), 90))
                using (Pen pen = new Pen(brush))
                    ext.DrawRoundRectangle(pen, rtBevel, round);
            }
            // The border comes last so the gloss and bevel stay inside it.
            using (Pen pen = new Pen(border))
                ext.DrawRoundRectangle(pen, rt, round);
        }

        /// <summary>
        /// A sunken face, as on entries: the fill, a shadow line along its inner top, the border,
        /// and a light edge a pixel below it.
        /// </summary>
        private void DrawInset(Graphics g, ExtendsGraphics ext, Rectangle rt, Color fill, Color border, Color back)
        {
            // The same size guard as DrawFace.
            if (rt.Width <= 2 || rt.Height <= 2) return;
            // The light edge goes first, one pixel down; after the fill and border only its bottom
            // row is left. That highlight under the face is the reverse of DrawFace's dark shadow.
            using (Pen pen = new Pen(Color.FromArgb(BevelAlpha, Color.White)))
                ext.DrawRoundRectangle(pen, new Rectangle(rt.X, rt.Y + 1, rt.Width, rt.Height), 5);
            using (SolidBrush brush = new SolidBrush(fill))
                ext.FillRoundRectangle(brush, rt, 5);
            // A darker line one row inside the top, 3 px in from each side to clear the corners,
            // reads as the lip of a recess.
            using (Pen pen = new Pen(ColorTool.TransformHSV(fill, 1, 1, ShadowBright)))
                g.DrawLine(pen, rt.Left + 3, rt.Top + 1, rt.Right - 3, rt.Top + 1);
            // The border is drawn last, over the fill and the inner shadow line.
            using (Pen pen = new Pen(border))
                ext.DrawRoundRectangle(pen, rt, 5);
        }
        #endregion
    }
}
