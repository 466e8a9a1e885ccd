/*
 * Draws text, bitmap icons and text-glyph icons into a target rectangle with GDI+, builds
 * rounded-corner paths, and measures text-plus-icon widths. Each drawing method converts a
 * nine-way DvContentAlignment into either StringFormat alignments or an explicit X/Y for a
 * combined icon-and-text block, then splits that block into an icon box and a text box. The
 * LR_IconText layouts put the icon left of the text, and TB_IconText puts it above; any other
 * DvTextIconAlignment value draws nothing. The SH variants repeat the plain layouts with the text,
 * and sometimes the icon, moved one pixel further down, and the bitmap SH variants draw only the
 * text. No state is shared between calls apart from the two constants; every brush and
 * StringFormat is created and disposed inside the call.
 */
using Peldenia.UI.Enumeration;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows;
using Size = System.Drawing.Size;

namespace Peldenia.Tool
{
    /// <summary>
    /// Stateless helper holding static drawing, path and measuring methods, plus instance methods
    /// for a single rounded corner. RoundedCorner and its two helpers are instance members, so they
    /// need an object; everything else is called through the type.
    /// </summary>
    public class DrawingTool
    {
        /// <summary>
        /// Pixels between icon and text in every combined layout. DrawTextMultiColor also uses it
        /// as extra width on each character box. In LR layouts the gap drops to 0 when the text is
        /// blank; TB layouts always keep it.
        /// </summary>
        const int TextIconGap = 5;
        /// <summary>
        /// One-pixel downward nudge applied to text (and in some TB layouts the icon) after the
        /// block is laid out. The SH variants add a further +1 on top of it.
        /// </summary>
        const int YOffset = 1;

        /// <summary>
        /// Draws a single string aligned inside rt through StringFormat, so GDI+ does the placement
        /// and wraps the text within rt. The nine DvContentAlignment values map to Near/Center/Far
        /// pairs for horizontal and vertical alignment.
        /// </summary>
        public static void DrawText(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign)
        {
            // Null, empty or whitespace-only text returns before any brush or format is allocated,
            // so nothing is drawn.
            if (string.IsNullOrWhiteSpace(Text)) return;
            using (var brush = new SolidBrush(TextColor))
            {
                // Both axes start at Center, so an alignment value outside the nine cases below
                // draws the text centred in rt.
                StringAlignment HAlign = StringAlignment.Center, VAlign = StringAlignment.Center;
                switch (ContentAlign)
                {
                    case DvContentAlignment.TopLeft: VAlign = StringAlignment.Near; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.TopCenter: VAlign = StringAlignment.Near; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.TopRight: VAlign = StringAlignment.Near; HAlign = StringAlignment.Far; break;
                    case DvContentAlignment.MiddleLeft: VAlign = StringAlignment.Center; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.MiddleCenter: VAlign = StringAlignment.Center; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.MiddleRight: VAlign = StringAlignment.Center; HAlign = StringAlignment.Far; break;
                    case DvContentAlignment.BottomLeft: VAlign = StringAlignment.Far; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.BottomCenter: VAlign = StringAlignment.Far; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.BottomRight: VAlign = StringAlignment.Far; HAlign = StringAlignment.Far; break;
                }
                // The using block disposes the StringFormat even if DrawString throws. The brush's
                // outer using does the same for the brush.
                using (StringFormat fm = new StringFormat() { Alignment = HAlign, LineAlignment = VAlign })
                {
                    // Tab stops are set only in this method. The first tab begins at offset 0 with
                    // a 40-unit interval, so tab-separated text lines up in columns; DrawTextSH
                    // uses the default tab stops.
                    fm.SetTabStops(0, new float[] { 40 });
                    g.DrawString(Text, ft, brush, rt, fm);
                }
            }
        }
        /// <summary>
        /// Same alignment mapping and blank-text early return as DrawText, but without custom tab
        /// stops. The text is drawn into a copy of rt moved down by YOffset.
        /// </summary>
        public static void DrawTextSH(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign)
        {
            if (string.IsNullOrWhiteSpace(Text)) return;
            using (var brush = new SolidBrush(TextColor))
            {
                StringAlignment HAlign = StringAlignment.Center, VAlign = StringAlignment.Center;
                switch (ContentAlign)
                {
                    case DvContentAlignment.TopLeft: VAlign = StringAlignment.Near; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.TopCenter: VAlign = StringAlignment.Near; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.TopRight: VAlign = StringAlignment.Near; HAlign = StringAlignment.Far; break;
                    case DvContentAlignment.MiddleLeft: VAlign = StringAlignment.Center; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.MiddleCenter: VAlign = StringAlignment.Center; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.MiddleRight: VAlign = StringAlignment.Center; HAlign = StringAlignment.Far; break;
                    case DvContentAlignment.BottomLeft: VAlign = StringAlignment.Far; HAlign = StringAlignment.Near; break;
                    case DvContentAlignment.BottomCenter: VAlign = StringAlignment.Far; HAlign = StringAlignment.Center; break;
                    case DvContentAlignment.BottomRight: VAlign = StringAlignment.Far; HAlign = StringAlignment.Far; break;
                }
                using (StringFormat fm = new StringFormat() { Alignment = HAlign, LineAlignment = VAlign })
                {
                    // Only Y changes; width and height stay those of rt. The shifted rectangle's
                    // bottom edge therefore extends one pixel below rt, and bottom-aligned text
                    // lands one pixel lower than in DrawText.
                    g.DrawString(Text, ft, brush, new Rectangle(rt.X, rt.Y + YOffset, rt.Width, rt.Height), fm);
                }
            }
        }
        /// <summary>
        /// Draws a bitmap and optional text as one block positioned in rt. The block size is
        /// computed from the measured text and the icon size, and a switch on ContentAlign moves it
        /// to an edge of rt. Icon must be non-null, because its Width and Height are read before
        /// any drawing. Unlike DrawText, blank text does not return early: the icon is still drawn.
        /// </summary>
        public static void DrawTextIcon(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, Bitmap Icon, DvTextIconAlignment TIAlign)
        {
            // Only LR_IconText and TB_IconText have branches. For any other TIAlign value the
            // method returns without drawing.
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    // With blank text there is nothing to separate from the icon, so the gap is 0.
                    // The block is then exactly the icon width wide, and MathTool.CenterRectangle
                    // places the icon on its own.
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    // Measured float sizes are rounded up, so the integer text box is never
                    // narrower than the measurement. For example, 30.2 × 14.6 becomes 31 × 15.
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    // Block width is text + gap + icon, and its height is the taller of text and
                    // icon. For example, text 31 × 15 and a 16 × 16 icon give a 52 × 16 block. The
                    // MiddleCenter case keeps MathTool.CenterRectangle's placement unchanged.
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + Icon.Width, size.Height > Icon.Height ? size.Height : Icon.Height));
                    // Top* cases pin the block's Y to rt.Y and Bottom* cases pin it to rt.Bottom −
                    // height. *Left cases pin X to rt.X and *Right cases to rt.Right − width. Axes
                    // that no case sets keep the CenterRectangle position.
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // The icon sits at the block's left edge and is centred vertically using
                    // integer halves. For a block at Y = 12 with height 16 and a 16-pixel icon,
                    // the icon's Y is 12 + 8 − 8 = 12.
                    Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                    // The text starts after the icon and gap, and is centred vertically plus
                    // YOffset. Continuing the example, X = block.X + 5 + 16 = block.X + 21 and Y =
                    // 12 + 8 − 7 + 1 = 14. The box is exactly the measured 31 × 15.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset, size.Width, size.Height);

                    // The icon is drawn first, so where the two boxes overlap the text is painted
                    // over it.
                    g.DrawImage(Icon, IconRT);
                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    // This StringFormat is not in a using block, so its Dispose runs only if both
                    // draw calls return normally.
                    fm.Dispose();
                }
            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    // Vertical layout with the icon on top and the text under it. Both are centred
                    // horizontally within the block.
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    // Block width is the wider of text and icon, and its height is icon +
                    // TextIconGap + text. For a 16 × 16 icon and 31 × 15 text the block is 31 ×
                    // 36. The full gap stays even when the text is blank.
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > Icon.Width ? size.Width : Icon.Width, Icon.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // The icon is centred horizontally by integer halves and sits YOffset below
                    // the block top. In the 31-wide example its X = block.X + 15 − 8 = block.X +
                    // 7.
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - Icon.Width / 2, TextIconRT.Y + YOffset, Icon.Width, Icon.Height);
                    // The text sits below icon height + gap + YOffset, so with a 16-pixel icon its
                    // Y = block.Y + 22. The text box is centred horizontally the same way as the
                    // icon.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset, size.Width, size.Height);

                    g.DrawImage(Icon, IconRT);
                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    fm.Dispose();

                }
            }
        }
        /// <summary>
        /// Computes the same layout as DrawTextIcon, but draws only the text and never calls
        /// DrawImage. The icon's size still reserves its space, so the text lands where
        /// DrawTextIcon would put it, one pixel lower.
        /// </summary>
        public static void DrawTextIconSH(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, Bitmap Icon, DvTextIconAlignment TIAlign)
        {
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };

                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + Icon.Width, size.Height > Icon.Height ? size.Height : Icon.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // IconRT is used only for its width when the text box is positioned.
                    Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                    // Same as DrawTextIcon's text box but with an extra +1, making it YOffset + 1
                    // = 2 pixels below the vertically centred position.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset + 1, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    fm.Dispose();
                }
            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };

                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    // TB layout identical to DrawTextIcon's, so the text stays under the space
                    // that the icon would occupy.
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > Icon.Width ? size.Width : Icon.Width, Icon.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - Icon.Width / 2, TextIconRT.Y + YOffset, Icon.Width, Icon.Height);
                    // The text starts at icon height + gap + YOffset + 1. With a 16-pixel icon
                    // this is block.Y + 23, one more than in DrawTextIcon.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset + 1, size.Width, size.Height);
                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    fm.Dispose();
                }
            }
        }
        /// <summary>
        /// Draws a text string used as the icon (IconText) in its own font and colour, alongside
        /// the main text. The icon's width is fixed by IconTextWidth instead of measured, while its
        /// height comes from measuring IconText. In the LR branch both strings are rendered as
        /// filled GraphicsPaths; in the TB branch they are drawn with DrawString.
        /// </summary>
        public static void DrawTextIconText(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, string IconText, Color IconTextColor, int IconTextWidth, Font IconTextFont, DvTextIconAlignment TIAlign)
        {
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    // With no IconTextFont given, the icon string is measured and drawn in the
                    // main font ft. The reassignment only affects the parameter inside this call.
                    if (IconTextFont == null) IconTextFont = ft;
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    // Only the height of this measurement is used for layout. The width comes from
                    // IconTextWidth, so the caller controls the column width whatever the glyph
                    // measures.
                    SizeF IconSize = g.MeasureString(IconText, IconTextFont);
                    Size iconsize = new Size((int)Math.Ceiling(IconSize.Width), (int)Math.Ceiling(IconSize.Height));

                    // The block is text width + gap + IconTextWidth wide and as tall as the taller
                    // measured string. For example, 40 × 15 text with IconTextWidth 20 and an
                    // 18-pixel-tall icon string gives a 65 × 18 block.
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + IconTextWidth, size.Height > iconsize.Height ? size.Height : iconsize.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // The icon box is IconTextWidth wide and centred vertically in the block.
                    // Unlike the text box, it gets no YOffset here.
                    Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - iconsize.Height / 2, IconTextWidth, iconsize.Height);
                    Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(IconText)) // draw Icon
                    {
                        using (GraphicsPath iconGP = new GraphicsPath())
                        {
                            // The font style is cast to int because AddString takes the style as
                            // an int. SizeInPoints is passed as the em size, and the same centred
                            // StringFormat positions the glyphs inside IconRT.
                            iconGP.AddString(IconText, IconTextFont.FontFamily, (int)IconTextFont.Style, IconTextFont.SizeInPoints, IconRT, fm);
                            // One brush serves both strings: its colour is switched to
                            // IconTextColor for the icon and back to TextColor before the text is
                            // filled.
                            brush.Color = IconTextColor;
                            g.FillPath(brush, iconGP);
                            
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(Text)) // draw Text
                    {
                        using (GraphicsPath textGP = new GraphicsPath())
                        {
                            textGP.AddString(Text, ft.FontFamily, (int)ft.Style, ft.SizeInPoints, TextRT, fm);
                            // The brush colour must be reset here, because drawing the icon string
                            // may already have changed it to IconTextColor.
                            brush.Color = TextColor;
                            g.FillPath(brush, textGP);
                        } 
                    }

                    fm.Dispose();
                }
            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    if (IconTextFont == null) IconTextFont = ft;
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    SizeF IconSize = g.MeasureString(IconText, IconTextFont);
                    Size iconsize = new Size((int)Math.Ceiling(IconSize.Width), (int)Math.Ceiling(IconSize.Height));

                    // TB block width is the larger of the text width and IconTextWidth. Its height
                    // is the icon string's height + TextIconGap + the text height.
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > IconTextWidth ? size.Width : IconTextWidth, iconsize.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // The icon box is centred horizontally by IconTextWidth and placed YOffset
                    // below the block top. The text box starts under it after the gap.
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - IconTextWidth / 2, TextIconRT.Y + YOffset, IconTextWidth, iconsize.Height);
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(IconText)) // draw Icon
                    {
                        // The TB branch draws through DrawString with IconTextFont instead of
                        // building a path. Unlike the LR branch, the glyphs are therefore drawn as
                        // text rather than filled outlines.
                        brush.Color = IconTextColor;
                        g.DrawString(IconText, IconTextFont, brush, IconRT, fm);

                    }
                    if (!string.IsNullOrWhiteSpace(Text)) // draw Text
                    {
                        brush.Color = TextColor;
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    }
                    fm.Dispose();
                }
            }
        }
        /// <summary>
        /// Same as DrawTextIconText, including drawing the icon string, but both strings are drawn
        /// lower: the LR icon by YOffset and the LR text by YOffset + 1. In the TB branch both
        /// boxes are one pixel lower than in DrawTextIconText.
        /// </summary>
        public static void DrawTextIconTextSH(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, string IconText, Color IconTextColor, int IconTextWidth, Font IconTextFont, DvTextIconAlignment TIAlign)
        {
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    if (IconTextFont == null) IconTextFont = ft;
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    SizeF IconSize = g.MeasureString(IconText, IconTextFont);
                    Size iconsize = new Size((int)Math.Ceiling(IconSize.Width), (int)Math.Ceiling(IconSize.Height));

                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + IconTextWidth, size.Height > iconsize.Height ? size.Height : iconsize.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // Unlike DrawTextIconText's LR branch, the icon box here also gets YOffset,
                    // moving it one pixel down.
                    Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - iconsize.Height / 2 + YOffset, IconTextWidth, iconsize.Height);
                    // The text is 2 pixels below vertical centre (YOffset + 1), compared with 1
                    // pixel in DrawTextIconText.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset + 1, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(IconText)) // draw Icon
                    {
                        using (GraphicsPath iconGP = new GraphicsPath())
                        {
                            iconGP.AddString(IconText, IconTextFont.FontFamily, (int)IconTextFont.Style, IconTextFont.SizeInPoints, IconRT, fm);
                            brush.Color = IconTextColor;
                            g.FillPath(brush, iconGP);
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(Text)) // draw Text
                    {
                        using (GraphicsPath textGP = new GraphicsPath())
                        {
                            textGP.AddString(Text, ft.FontFamily, (int)ft.Style, ft.SizeInPoints, TextRT, fm);
                            brush.Color = TextColor;
                            g.FillPath(brush, textGP);
                        }
                    }


                    fm.Dispose();
                }
            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    if (IconTextFont == null) IconTextFont = ft;
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    SizeF IconSize = g.MeasureString(IconText, IconTextFont);
                    Size iconsize = new Size((int)Math.Ceiling(IconSize.Width), (int)Math.Ceiling(IconSize.Height));

                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > IconTextWidth ? size.Width : IconTextWidth, iconsize.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    // The TB icon box starts YOffset + 1 = 2 pixels below the block top. The text
                    // box also includes the extra +1.
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - IconTextWidth / 2, TextIconRT.Y + YOffset + 1, IconTextWidth, iconsize.Height);
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset + 1, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(IconText)) // draw Icon
                    {
                        brush.Color = IconTextColor;
                        g.DrawString(IconText, IconTextFont, brush, IconRT, fm);

                    }
                    if (!string.IsNullOrWhiteSpace(Text)) // draw Text
                    {
                        brush.Color = TextColor;
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    }
                    fm.Dispose();
                }
            }
        }
        /// <summary>
        /// Draws each character of Text in its own colour while keeping the layout the whole string
        /// would have in rt. It measures every character's box within the full aligned string, then
        /// draws each character alone into its box with the matching colour from TextColors.
        /// </summary>
        public static void DrawTextMultiColor(Graphics g, Rectangle rt, Color[] TextColors, Font ft, string Text, DvContentAlignment ContentAlign)
        {
            // There must be exactly one colour per UTF-16 char of Text. Blank text, a null colour
            // array or a length mismatch return without drawing anything.
            if (string.IsNullOrWhiteSpace(Text) || TextColors == null || Text.Length != TextColors.Length)
                return;

            // The starting colour is a placeholder; every character sets brush.Color from
            // TextColors before it is drawn.
            SolidBrush brush = new SolidBrush(Color.Black);
            var stringFormat = new StringFormat();

            StringAlignment HAlign = StringAlignment.Center, VAlign = StringAlignment.Center;
            switch (ContentAlign)
            {
                case DvContentAlignment.TopLeft: VAlign = StringAlignment.Near; HAlign = StringAlignment.Near; break;
                case DvContentAlignment.TopCenter: VAlign = StringAlignment.Near; HAlign = StringAlignment.Center; break;
                case DvContentAlignment.TopRight: VAlign = StringAlignment.Near; HAlign = StringAlignment.Far; break;
                case DvContentAlignment.MiddleLeft: VAlign = StringAlignment.Center; HAlign = StringAlignment.Near; break;
                case DvContentAlignment.MiddleCenter: VAlign = StringAlignment.Center; HAlign = StringAlignment.Center; break;
                case DvContentAlignment.MiddleRight: VAlign = StringAlignment.Center; HAlign = StringAlignment.Far; break;
                case DvContentAlignment.BottomLeft: VAlign = StringAlignment.Far; HAlign = StringAlignment.Near; break;
                case DvContentAlignment.BottomCenter: VAlign = StringAlignment.Far; HAlign = StringAlignment.Center; break;
                case DvContentAlignment.BottomRight: VAlign = StringAlignment.Far; HAlign = StringAlignment.Far; break;
            }
            stringFormat.LineAlignment = VAlign;
            stringFormat.Alignment = HAlign;

            // This measures one range per character. GDI+ accepts at most 32 ranges at a time, so
            // the characters are measured 32 at a time.
            var regions = new Region[Text.Length];
            // Processes chunks of at most 32 characters. For 70 characters the passes start at 0,
            // 32 and 64 with 32, 32 and 6 ranges. Each pass copies its regions into
            // regions[start..], so all 70 slots are filled once.
            for (int start = 0; start < Text.Length; start += 32)
            {
                // The last chunk is shorter when Text.Length is not a multiple of 32. Math.Min
                // keeps the range count from running past the end of the string.
                var ranges = new CharacterRange[Math.Min(32, Text.Length - start)];
                for (int i = 0; i < ranges.Length; i++)
                    ranges[i] = new CharacterRange(start + i, 1);
                stringFormat.SetMeasurableCharacterRanges(ranges);

                // Measuring the whole string gives each character's box where it sits in the full
                // aligned layout in rt, including any line breaks.
                g.MeasureCharacterRanges(Text, ft, rt, stringFormat).CopyTo(regions, start);
            }

            // Draws each char separately, in the order of the string. Each char gets its own
            // colour, so "AB" with {Red, Blue} draws A red and B blue at the positions they hold
            // in "AB" laid out in rt.
            for (int i = 0; i < Text.Length; i++)
            {
                // GetBounds converts the measured region into a float rectangle in the Graphics'
                // coordinates.
                RectangleF byteBounds = regions[i].GetBounds(g);
                // Each character box is widened by TextIconGap pixels on the right. Its X, Y and
                // height stay as measured.
                RectangleF byteBoundsPadding = new RectangleF(byteBounds.X, byteBounds.Y, byteBounds.Width + TextIconGap, byteBounds.Height);
                brush.Color = TextColors[i];
                // The same StringFormat is used as for the measurement, so the character is
                // aligned inside its own box with the alignment chosen for the whole string.
                g.DrawString(Text.Substring(i, 1), ft, brush, byteBoundsPadding, stringFormat);
            }
            stringFormat.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Variant of DrawTextIcon for content that may not fit. Its StringFormat trims overflowing
        /// text with an ellipsis. In the LR branch, a block wider than rt minus 14 pixels is
        /// replaced by one inset 7 pixels on each side, and the text box is stretched to the
        /// remaining width so trimming can apply.
        /// </summary>
        public static void DrawTextIconComp(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, Bitmap Icon, DvTextIconAlignment TIAlign)
        {
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    // EllipsisCharacter trimming only has an effect when the text box is narrower
                    // than the text. That happens in the overflow branch below, where TextRT's
                    // width comes from the block rather than the measurement.
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + Icon.Width, size.Height > Icon.Height ? size.Height : Icon.Height));
                    // Any exception thrown while laying out or drawing in the LR branch is caught
                    // and discarded, so drawing stops at the failing step without reaching the
                    // caller. The StringFormat is still disposed after the catch.
                    try
                    {
                        // Example: rt 100 wide gives a limit of 86. Text 104 + gap 5 + icon 16 =
                        // 125 > 86, so the block is clamped.
                        if (TextIconRT.Width > rt.Width - 14)  // 14 是當內容比整個按鈕寬時，前後各預留 7，若文字置中可保持整體中置
                        {
                            // The clamped block is rt's full height, 7 pixels in from the left and
                            // 14 pixels narrower than rt. The alignment switch below can still
                            // move it: the *Left cases put X back at rt.X, and the *Right cases
                            // put it at rt.Right − width.
                            TextIconRT = new Rectangle(rt.X + 7, rt.Y, rt.Width - 14, rt.Height);
                            switch (ContentAlign)
                            {
                                case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                                case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                                case DvContentAlignment.MiddleCenter: break;
                                case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                                case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                            }
                            Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                            // The text box width is the block width minus the icon width, for
                            // example 86 − 16 = 70. The measured text does not fit, so DrawString
                            // ends it with an ellipsis. Its height stays the measured text height.
                            Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset, TextIconRT.Width - IconRT.Width, size.Height);

                            g.DrawImage(Icon, IconRT);
                            if (!string.IsNullOrWhiteSpace(Text))
                                g.DrawString(Text, ft, brush, TextRT, fm);
                        }
                        else
                        {
                            switch (ContentAlign)
                            {
                                case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                                case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                                case DvContentAlignment.MiddleCenter: break;
                                case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                                case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                            }
                            Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                            // When the content fits, the layout matches DrawTextIcon's LR branch
                            // exactly, with the text box sized to the measured text.
                            Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset, size.Width, size.Height);

                            g.DrawImage(Icon, IconRT);
                            if (!string.IsNullOrWhiteSpace(Text))
                                g.DrawString(Text, ft, brush, TextRT, fm);
                        }
                    }
                    catch (Exception)
                    { }
                    // Reached after both the normal path and a caught exception, because the catch
                    // block is empty.
                    fm.Dispose();
                }

            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    // The TB branch has no width check or try block. Its text box keeps the
                    // measured width, so the ellipsis trimming set here rarely has room to apply.
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > Icon.Width ? size.Width : Icon.Width, Icon.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - Icon.Width / 2, TextIconRT.Y + YOffset, Icon.Width, Icon.Height);
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset, size.Width, size.Height);

                    g.DrawImage(Icon, IconRT);
                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);

                    fm.Dispose();

                }
            }
        }
        /// <summary>
        /// Text-only counterpart of DrawTextIconComp: the icon reserves space but is not drawn, and
        /// the text sits one pixel lower. The overflow check, the 7-pixel inset and the exception
        /// swallowing are the same as in DrawTextIconComp.
        /// </summary>
        public static void DrawTextIconCompSH(Graphics g, Rectangle rt, Color TextColor, Font ft, string Text, DvContentAlignment ContentAlign, Bitmap Icon, DvTextIconAlignment TIAlign)
        {
            if (TIAlign == DvTextIconAlignment.LR_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap; StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width + gap + Icon.Width, size.Height > Icon.Height ? size.Height : Icon.Height));
                    try
                    {
                        if (TextIconRT.Width > rt.Width - 14)  // 14 是當內容比整個按鈕寬時，前後各預留 7，若文字置中可保持整體中置
                        {
                            TextIconRT = new Rectangle(rt.X + 7, rt.Y, rt.Width - 14, rt.Height);
                            switch (ContentAlign)
                            {
                                case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                                case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                                case DvContentAlignment.MiddleCenter: break;
                                case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                                case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                            }
                            // Here the icon box gets an extra +7 on X, but the text box below is
                            // positioned from TextIconRT.X and IconRT.Width only.
                            Rectangle IconRT = new Rectangle(TextIconRT.X + 7, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                            // The text box starts after gap + icon width and is block width − icon
                            // width wide, so long text is trimmed with an ellipsis. It sits 2
                            // pixels below centre.
                            Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset + 1, TextIconRT.Width - IconRT.Width, size.Height);


                            if (!string.IsNullOrWhiteSpace(Text))
                                g.DrawString(Text, ft, brush, TextRT, fm);
                        }
                        else
                        {
                            switch (ContentAlign)
                            {
                                case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                                case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                                case DvContentAlignment.MiddleCenter: break;
                                case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                                case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                                case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                                case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                            }
                            Rectangle IconRT = new Rectangle(TextIconRT.X, TextIconRT.Y + TextIconRT.Height / 2 - Icon.Height / 2, Icon.Width, Icon.Height);
                            Rectangle TextRT = new Rectangle(TextIconRT.X + gap + IconRT.Width, TextIconRT.Y + TextIconRT.Height / 2 - size.Height / 2 + YOffset + 1, size.Width, size.Height);


                            if (!string.IsNullOrWhiteSpace(Text))
                                g.DrawString(Text, ft, brush, TextRT, fm);
                        }
                    }
                    catch (Exception)
                    { }
                    fm.Dispose();
                }

            }
            else if (TIAlign == DvTextIconAlignment.TB_IconText)
            {
                using (var brush = new SolidBrush(TextColor))
                {
                    StringFormat fm = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

                    SizeF Size = g.MeasureString(Text, ft);
                    Size size = new Size((int)Math.Ceiling(Size.Width), (int)Math.Ceiling(Size.Height));
                    var TextIconRT = MathTool.CenterRectangle(rt, new Size(size.Width > Icon.Width ? size.Width : Icon.Width, Icon.Height + TextIconGap + size.Height));
                    switch (ContentAlign)
                    {
                        case DvContentAlignment.TopLeft: TextIconRT.Y = rt.Y; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.TopCenter: TextIconRT.Y = rt.Y; break;
                        case DvContentAlignment.TopRight: TextIconRT.Y = rt.Y; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.MiddleLeft: TextIconRT.X = rt.X; break;
                        case DvContentAlignment.MiddleCenter: break;
                        case DvContentAlignment.MiddleRight: TextIconRT.X = rt.Right - TextIconRT.Width; break;
                        case DvContentAlignment.BottomLeft: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.X; break;
                        case DvContentAlignment.BottomCenter: TextIconRT.Y = rt.Bottom - TextIconRT.Height; break;
                        case DvContentAlignment.BottomRight: TextIconRT.Y = rt.Bottom - TextIconRT.Height; TextIconRT.X = rt.Right - TextIconRT.Width; break;
                    }
                    Rectangle IconRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - Icon.Width / 2, TextIconRT.Y + YOffset, Icon.Width, Icon.Height);
                    // The text sits at icon height + gap + YOffset + 1 below the block top, one
                    // pixel lower than in DrawTextIconComp.
                    Rectangle TextRT = new Rectangle(TextIconRT.X + TextIconRT.Width / 2 - size.Width / 2, TextIconRT.Y + IconRT.Height + TextIconGap + YOffset + 1, size.Width, size.Height);

                    if (!string.IsNullOrWhiteSpace(Text))
                        g.DrawString(Text, ft, brush, TextRT, fm);
                    fm.Dispose();

                }
            }
        }
        /// <summary>
        /// Builds a closed rounded-rectangle path by passing r's four corners, clockwise on screen,
        /// to the polygon overload. For example, r = (0, 0, 100, 50) gives the points (0, 0), (100,
        /// 0), (100, 50), (0, 50).
        /// </summary>
        public static GraphicsPath RoundCorners(Rectangle r, float radius)
        {
            return RoundCorners(new PointF[]
                {
                    new PointF(r.Left, r.Top),
                    new PointF(r.Right,r.Top),
                    new PointF(r.Right, r.Bottom),
                    new PointF(r.Left,r.Bottom)
                }, radius);
        }
        /// <summary>
        /// Rounds every vertex of a polygon with an arc of the given radius. At each vertex it
        /// offsets the two adjacent edges inward by radius and intersects the offset lines to find
        /// the arc centre. It then adds an arc between the two tangent directions. Consecutive arcs
        /// in the one figure are joined by straight segments, and the figure is closed at the end.
        /// </summary>
        public static GraphicsPath RoundCorners(PointF[] points, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            // A polygon needs at least three vertices; fewer throws ArgumentException.
            if (points.Length < 3)
            {
                throw new ArgumentException();
            }
            PointF point1, point2;
            Vector e, f, v, w;
            // The arc's bounding square is a diameter on each side. The same size is reused for
            // every vertex.
            SizeF rs = new SizeF(2 * radius, 2 * radius);
            PointF o = new PointF();
            for (int i = 0; i < points.Length; i++)
            {
                point1 = points[i];
                // e runs from this vertex to the next vertex, wrapping from the last point to the
                // first.
                point2 = points[i == points.Length - 1 ? 0 : i + 1];
                e = new Vector(point2.X, point2.Y) - new Vector(point1.X, point1.Y);
                // f runs from this vertex to the previous vertex, wrapping from the first point to
                // the last.
                point2 = points[i == 0 ? points.Length - 1 : i - 1];
                f = new Vector(point2.X, point2.Y) - new Vector(point1.X, point1.Y);

                // The sign of the angle from e to f tells which side the polygon's interior lies
                // on. The perpendiculars below are flipped so that v and w both point inward.
                float wsa = (float)AngleBetween(e, f); //底角的外環性 wise angle
                // Rectangle top-left example: e = (100, 0) and f = (0, 50) give cross = 5000 and
                // dot = 0, so the angle is +90°. The else branch then gives v = (0, 100) and w =
                // (50, 0).
                if (wsa < 0)
                {
                    v = new Vector(e.Y, -e.X);
                    w = new Vector(-f.Y, f.X);
                }
                else
                {
                    v = new Vector(-e.Y, e.X);
                    w = new Vector(f.Y, -f.X);
                }
                // After normalising and scaling by the radius, v and w have length radius. In the
                // example with radius 10, v = (0, 10) and w = (10, 0).
                v.Normalize();
                w.Normalize();
                v *= radius;
                w *= radius;
                PointF pp = points[i];
                // point1 lies on the line parallel to edge e shifted inward by radius, and point2
                // on the line parallel to edge f shifted inward by radius. In the example these
                // are (0, 10) and (10, 0).
                point1 = new PointF((float)(pp.X + v.X), (float)(pp.Y + v.Y));
                point2 = new PointF((float)(pp.X + w.X), (float)(pp.Y + w.Y));

                //计算三线焦点
                double k1 = e.Y / e.X;
                // Slopes are doubles, so a vertical edge gives an infinite (or NaN) slope instead
                // of throwing. The branches below avoid using e's or f's slope when that edge is
                // vertical or horizontal.
                double k2 = f.Y / f.X;

                // With e vertical, its offset line is x = point1.X, and the centre lies where f's
                // offset line crosses it.
                if (e.X == 0)
                {
                    o.X = point1.X;
                    o.Y = (float)(k2 * (point1.X - point2.X) + point2.Y);
                }
                else if (e.Y == 0)
                {
                    o.X = (float)((point1.Y - point2.Y) / k2 + point2.X);
                    o.Y = point1.Y;
                }
                else if (f.X == 0)
                {
                    o.X = point2.X;
                    o.Y = (float)(k1 * (point2.X - point1.X) + point1.Y);
                }
                else if (f.Y == 0)
                {
                    o.X = (float)((point2.Y - point1.Y) / k1 + point1.X);
                    o.Y = point2.Y;
                }
                else
                {
                    // The general case intersects y = k1(x − point1.X) + point1.Y with y = k2(x −
                    // point2.X) + point2.Y. Parallel edges would make k1 − k2 zero.
                    o.X = (float)((point2.Y - point1.Y + k1 * point1.X - k2 * point2.X) / (k1 - k2));
                    o.Y = (float)(point1.Y + k1 * (o.X - point1.X));
                }

                // After negation, v and w point from the centre o outward to the two tangent
                // points on the edges.
                v.Negate();
                w.Negate();
                point1 = new PointF((float)(o.X + v.X), (float)(o.Y + v.Y));
                point2 = new PointF((float)(o.X + w.X), (float)(o.Y + w.Y));

                //求中心角度数
                RectangleF r = new RectangleF(new PointF(o.X - radius, o.Y - radius), rs);
                // The sweep is the signed angle from w to v. In the example, w = (−10, 0) and v =
                // (0, −10), giving +90°.
                float angle = (float)AngleBetween(w, v);
                // The start angle is the direction of w from the positive x-axis; (−10, 0) gives
                // 180°. The arc in square (0, 0, 20, 20) sweeps from 180° to 270°, that is from
                // (0, 10) to (10, 0).
                path.AddArc(r, (float)AngleBetween(new Vector(1, 0), w), angle);
            }
            // Closing the figure joins the last arc back to the first, completing the outline.
            path.CloseAllFigures();
            return path;
        }

        /// <summary>
        /// Signed angle from a to b in degrees, as .NET's Vector.AngleBetween gives it (Mono's
        /// drops the sign).
        /// </summary>
        private static double AngleBetween(Vector a, Vector b)
        {
            // The cross product gives the sine and the dot product the cosine, so Atan2 returns
            // the signed angle in degrees in (−180, 180]. For example, (1, 0) to (0, 1) gives
            // +90°.
            return Math.Atan2(a.X * b.Y - a.Y * b.X, a.X * b.X + a.Y * b.Y) * 180 / Math.PI;
        }

        /// <summary>
        /// Builds the path for one rounded corner at angularPoint between the legs towards p1 and
        /// p2. The radius is shrunk when the tangent points would lie beyond the shorter leg. The
        /// result is a path with each leg's straight segment up to its tangent point, followed by
        /// the arc. Worked example: corner (0, 0), p1 (10, 0), p2 (0, 10), radius 2.
        /// </summary>
        public GraphicsPath RoundedCorner(PointF angularPoint, PointF p1, PointF p2, float radius)
        {
            // 拐弯点到p1点的向量
            double ppdx = angularPoint.X - p1.X;
            // These are vectors from p1 and p2 to the corner. The example gives (−10, 0) and (0,
            // −10).
            double ppdy = angularPoint.Y - p1.Y;

            // 拐弯点到p2点的向量
            double nndx = angularPoint.X - p2.X;
            // The two Atan2 values are π and −π/2, so the half-angle is 3π/4. Because the tangent
            // is taken as an absolute value, |tan 3π/4| = |tan π/4| = 1, so segment = 2 / 1 = 2.
            double nndy = angularPoint.Y - p2.Y;

            // 两个向量夹角的二分之一
            double halfAngle = Math.Abs(Math.Atan2(ppdy, ppdx) - Math.Atan2(nndy, nndx)) / 2;

            // 切点到拐弯点的距离
            double segment = radius / Math.Abs(Math.Tan(halfAngle));

            // Caps how far the tangent points can be from the corner. In the example the shorter
            // leg is 10, so segment 2 is kept.
            double maxSegment;

            // 取得p1点和p2点的线段长度
            double p1Length = GetLength(ppdx, ppdy);
            double p2Length = GetLength(nndx, nndy);
            // 取得p1点和p2点的最小线段长度
            maxSegment = Math.Min(p1Length, p2Length);

            // 切点到拐弯点的距离大于线段长度时，取最小线段长度
            if (segment > maxSegment)
            {
                // 重新计算圆半径
                segment = maxSegment;
                // With the segment capped, the radius is recomputed so the arc still touches both
                // legs. For example, a 90° corner whose shorter leg is 3 while radius 5 asked for
                // segment 5 gets segment 3 and radius 3.
                radius = (float)(maxSegment * Math.Abs(Math.Tan(halfAngle)));
            }

            // p1方向交点
            PointF toP1 = GetProportionPoint(angularPoint, segment, p1Length, ppdx, ppdy);

            // p2方向交点
            PointF toP2 = GetProportionPoint(angularPoint, segment, p2Length, nndx, nndy);

            // 拐弯点到圆心的向量多1倍
            double odx = angularPoint.X * 2 - toP1.X - toP2.X;
            // 拐弯点到圆心的向量多1倍
            double ody = angularPoint.Y * 2 - toP1.Y - toP2.Y;

            // 圆心
            double ocLength = GetLength(odx, ody);
            // Corner, tangent point and centre form a right triangle, so the corner-to-centre
            // distance is the hypotenuse of segment and radius. In the example that is √8.
            double rbLength = GetLength(segment, radius);
            // The doubled bisector vector (−2, −2) also has length √8. Moving that distance from
            // the corner against it gives centre (2, 2) in the example.
            PointF originPoint = GetProportionPoint(angularPoint, rbLength, ocLength, odx, ody);

            // 角度
            double endAngle = Math.Atan2(toP1.Y - originPoint.Y, toP1.X - originPoint.X);
            double startAngle = Math.Atan2(toP2.Y - originPoint.Y, toP2.X - originPoint.X);
            // Example: toP1 = (2, 0) gives endAngle −π/2, and toP2 = (0, 2) gives startAngle π, so
            // the sweep is 3π/2 before the adjustments below.
            double sweepAngle = startAngle - endAngle;
            // A negative sweep is made positive by starting from the other tangent point.
            if (sweepAngle < 0)
            {
                endAngle = startAngle;
                sweepAngle = -sweepAngle;
            }
            // Past π the short arc runs the other way round, so the sweep turns negative.
            if (sweepAngle > Math.PI)
                sweepAngle = sweepAngle - 2 * Math.PI;

            // The arc is in radians up to here and is converted to degrees only in the AddArc
            // call.
            GraphicsPath mPath = new GraphicsPath();
            mPath.AddLine(p1, toP1);
            mPath.AddLine(p2, toP2);
            float StartX = originPoint.X - radius;
            float StartY = originPoint.Y - radius;
            float Diameter = 2 * radius;
            double AngleAdjust = 180 / Math.PI;
            // The example ends with a start of −90° and a sweep of −90°, in the 4 × 4 square at
            // (0, 0). The arc runs from (2, 0) to (0, 2).
            mPath.AddArc(StartX, StartY, Diameter, Diameter, (float)(endAngle * AngleAdjust), (float)(sweepAngle * AngleAdjust));

            return mPath;
        }

        /// <summary>
        /// Euclidean length of the vector (dx, dy).
        /// </summary>
        private double GetLength(double dx, double dy)
        {
            return Math.Sqrt(dx * dx + dy * dy);
        }

        private PointF GetProportionPoint(PointF point, double segment, double length, double dx, double dy)
        {
            // Moves from point a distance segment along the vector (dx, dy) of length length, in
            // the direction opposite to it. Because the callers pass corner-minus-endpoint
            // vectors, this walks from the corner toward p1 or p2. A zero length makes the factor
            // infinite or NaN.
            double factor = segment / length;
            return new PointF((float)(point.X - dx * factor), (float)(point.Y - dy * factor));
        }

        /// <summary>
        /// Returns the width LR_IconText layouts need: text width + gap + icon width, or just the
        /// text width when Icon is null. The gap is dropped for blank text. Unlike the draw
        /// methods, the measured width is not rounded up.
        /// </summary>
        public static float MessureTextIcon(Graphics g, Font ft, string Text, Bitmap Icon)
        {
            int gap = string.IsNullOrWhiteSpace(Text) ? 0 : TextIconGap;
            if (Icon != null)
                return g.MeasureString(Text, ft).Width + gap + Icon.Width;
            else
                return g.MeasureString(Text, ft).Width;
        }
        /// <summary>
        /// Width of Text in ft as measured by GDI+, with no gap or icon added.
        /// </summary>
        public static float MessureText(Graphics g, Font ft, string Text)
        {
            return g.MeasureString(Text, ft).Width;
        }
    }
}
