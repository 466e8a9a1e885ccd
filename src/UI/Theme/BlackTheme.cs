/*
 * Defines a dark color scheme as mutable Color fields, each exposed through a property that
 * overrides DvThemeBase, plus a menu color table and two drawing routines. DvTheme creates an
 * instance of it as the starting current theme, and DvMenuStrip passes its MenuColorTable to a
 * renderer. Each draw method takes a Graphics and a control, reads geometry and state from the
 * control and colors from this theme, then disposes the pens and brushes it created. In LOCAL draw
 * mode the splitter routine takes its colors from the control instead; the color picker routine
 * has no such branch.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Peldenia;
using Peldenia.Tool;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Theme
{
    public partial class BlackTheme : DvThemeBase, IDvTheme
    {
        #region < 색상 >

        /// <summary>
        /// 전체 객체의 배경색
        /// </summary>
        private Color cBackColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// 객체 외곽색
        /// </summary>
        private Color cBorderColor = Color.Black;

        /// <summary>
        /// 객체 글자색
        /// </summary>
        private Color cTextColor = Color.White;

        /// <summary>
        /// 테두리색
        /// </summary>
        private Color cFrameColor = Color.Black;

        /// <summary>
        /// 컨트롤 버튼색
        /// </summary>
        private Color cStateButtonColor = Color.Gray;

        /// <summary>
        /// 제목 글자색
        /// </summary>
        private Color cTitleColor = Color.White;

        /// <summary>
        /// 내용 글자색
        /// </summary>
        private Color cDescriptionColor = Color.LightGray;

        /// <summary>
        /// 버튼 배경색
        /// </summary>
        private Color cButtonColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 라벨 배경색
        /// </summary>
        private Color cLabelColor = Color.FromArgb(25, 25, 25);

        /// <summary>
        /// 항목 배경색
        /// </summary>
        private Color cNameBackColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 값 배경색
        /// </summary>
        private Color cValueBackColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 스위치 배경색
        /// </summary>
        private Color cSwitchColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 기본 문자색
        /// </summary>
        private Color cDefaultTextColor = Color.Gray;

        /// <summary>
        /// ON 문자색
        /// </summary>
        private Color cOnTextColor = Color.White;

        /// <summary>
        /// OFF 문자색
        /// </summary>
        private Color cOffTextColor = Color.Gray;

        /// <summary>
        /// 빈 영역 색상
        /// </summary>
        private Color cEmptyColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// 채움 영역 색상
        /// </summary>
        private Color cFillColor = Color.Teal;

        /// <summary>
        /// 커서 색상
        /// </summary>
        private Color cCursorColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 상자 색상
        /// </summary>
        private Color cBoxColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// 체크색
        /// </summary>
        private Color cCheckColor = Color.GreenYellow;

        /// <summary>
        /// 줄색
        /// </summary>
        private Color cBarColor = Color.White;

        /// <summary>
        /// 격자 라인색
        /// </summary>
        private Color cGridLineColor = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// 주석색
        /// </summary>
        private Color cRemarkColor = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// 선택 배경색
        /// </summary>
        private Color cSelectDaysBackColor = Color.Teal;

        /// <summary>
        /// 일반 배경색
        /// </summary>
        private Color cDaysBackColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// 주 배경색
        /// </summary>
        private Color cWeeklyBackColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// 월 배경색
        /// </summary>
        private Color cMothlyBackColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// 선택 글자색
        /// </summary>
        private Color cSelectTextColor = Color.GreenYellow;

        /// <summary>
        /// ON 램프색
        /// </summary>
        private Color cOnLampColor = Color.Orange;

        /// <summary>
        /// OFF 램프색
        /// </summary>
        private Color cOffLampColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// 램프 배경색
        /// </summary>
        private Color cLampBackColor = Color.FromArgb(20, 20, 20);

        /// <summary>
        /// 그래듀에이션 색
        /// </summary>
        public Color cGraduationColor = Color.White;

        /// <summary>
        /// Needle color, read and written through NeedleColor; like cGraduationColor it is public,
        /// so code can also assign it directly, and the property still sees that value because it
        /// has no storage of its own.
        /// </summary>
        public Color cNeedleColor = Color.White;

        /// <summary>
        /// 바늘 포인트 색
        /// </summary>
        private Color cNeedlePointColor = Color.Red;

        /// <summary>
        /// Needle border color, returned and set by NeedleBorderColor.
        /// </summary>
        private Color cNeedleBorderColor = Color.Black;

        /// <summary>
        /// OFF 색상
        /// </summary>
        private Color cOffColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// ON 색상
        /// </summary>
        private Color cOnColor = Color.White;

        /// <summary>
        /// 증감 버튼색
        /// </summary>
        private Color cPlusMinusButtonColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// ON 버튼색
        /// </summary>
        private Color cOnButtonColor = Color.CadetBlue;

        /// <summary>
        /// OFF 버튼색
        /// </summary>
        private Color cOffButtonColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 데이터 그리드 첫행 배경색
        /// </summary>
        private Color cRowColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 데이터 그리드 선택 첫행 배경색
        /// </summary>
        private Color cSelectRowColor = Color.Teal;

        /// <summary>
        /// 노드 선택 배경색
        /// </summary>
        private Color cSelectNodeColor = Color.Teal;

        /// <summary>
        /// 선택 버튼색
        /// </summary>
        private Color cRadioColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// 선택됨 버튼색
        /// </summary>
        private Color cFillRadioColor = Color.White;

        /// <summary>
        /// 선택툴 배경색
        /// </summary>
        private Color cSelectToolColor = Color.Teal;

        /// <summary>
        /// Category color, returned and set by CategoryColor.
        /// </summary>
        private Color cCategoryColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 볼륨 색상
        /// </summary>
        private Color cVolumeColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 콤보박스 대화상자 버튼색
        /// </summary>
        private Color cComboBoxColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 아이템 배경색
        /// </summary>
        private Color cItemColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 선택된 아이템 배경색
        /// </summary>
        private Color cSelectItemColor = Color.Teal;

        /// <summary>
        /// 스크롤 테두리색
        /// </summary>
        private Color cScrollBorderColor = Color.Black;

        /// <summary>
        /// 스크롤 바 배경색
        /// </summary>
        private Color cScrollBarColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// 스크롤 배경색
        /// </summary>
        private Color cScrollColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// 선택 스크롤 배경색
        /// </summary>
        private Color cSelectScrollColor = Color.Teal;

        /// <summary>
        /// 스크롤 버튼색
        /// </summary>
        private Color cScrollButtonColor = Color.White;

        /// <summary>
        /// 컬럼 배경색
        /// </summary>
        private Color cColumnColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// 타이틀바 배경색
        /// </summary>
        private Color cTitleBarColor = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// 텍스트박스 배경색  
        /// </summary>
        private Color cTextBoxColor = Color.FromArgb(15, 15, 15);

        /// <summary>
        /// 탭 배경색
        /// </summary>
        private Color cTabColor = Color.Black;

        /// <summary>
        /// 탭 테두리색
        /// </summary>
        private Color cTabBorderColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// 탭 제목글자
        /// </summary>
        private Color cTabTitleColor = Color.White;

        /// <summary>
        /// 선택된 탭 배경색
        /// </summary>
        private Color cSelectedTabColor = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// 선택된 탭 테두리색
        /// </summary>
        private Color cSelectedTabBorderColor = Color.FromArgb(90, 90, 90);

        /// <summary>
        /// 스플리터 색상
        /// </summary>
        private Color cSplitterColor = Color.Black;

        /// <summary>
        /// 메뉴스트립 테마
        /// </summary>
        private ProfessionalColorTable ctMenuColorTable = new BlackTheme.BlackMenuColorTable();

        /// <summary>
        /// 체크된 라디오 버튼색
        /// </summary>
        private Color cCheckedRadioButtonColor = Color.OrangeRed;

        /// <summary>
        /// 라디오 버튼 배경색
        /// </summary>
        private Color cRadioButtonColor = Color.FromArgb(15, 15, 15);

        #endregion

        #region < 색상 프로퍼티 >
        /// <summary>
        /// Every color property below reads and writes its backing field directly, with no check or
        /// change event, so a set takes effect only for drawing done after it.
        /// </summary>
        public override Color BackColor { get { return cBackColor; } set { cBackColor = value; } }
        public override Color BorderColor { get { return cBorderColor; } set { cBorderColor = value; } }
        public override Color TextColor { get { return cTextColor; } set { cTextColor = value; } }
        public override Color FrameColor { get { return cFrameColor; } set { cFrameColor = value; } }
        public override Color StateButtonColor { get { return cStateButtonColor; } set { cStateButtonColor = value; } }
        public override Color TitleColor { get { return cTitleColor; } set { cTitleColor = value; } }
        public override Color DescriptionColor { get { return cDescriptionColor; } set { cDescriptionColor = value; } }
        public override Color ButtonColor { get { return cButtonColor; } set { cButtonColor = value; } }
        public override Color LabelColor { get { return cLabelColor; } set { cLabelColor = value; } }
        public override Color NameBackColor { get { return cNameBackColor; } set { cNameBackColor = value; } }
        public override Color ValueBackColor { get { return cValueBackColor; } set { cValueBackColor = value; } }
        public override Color SwitchColor { get { return cSwitchColor; } set { cSwitchColor = value; } }
        public override Color DefaultTextColor { get { return cDefaultTextColor; } set { cDefaultTextColor = value; } }
        public override Color OnTextColor { get { return cOnTextColor; } set { cOnTextColor = value; } }
        public override Color OffTextColor { get { return cOffTextColor; } set { cOffTextColor = value; } }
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
        /// Reads the public field cGraduationColor, so a direct write to that field and a write
        /// through this property have the same effect.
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
        public override Color ScrollBorderColor { get { return cScrollBorderColor; } set { cScrollBorderColor = value; } }
        public override Color ScrollBarColor { get { return cScrollBarColor; } set { cScrollBarColor = value; } }
        public override Color ScrollColor { get { return cScrollColor; } set { cScrollColor = value; } }
        public override Color SelectScrollColor { get { return cSelectScrollColor; } set { cSelectScrollColor = value; } }
        public override Color ScrollButtonColor { get { return cScrollButtonColor; } set { cScrollButtonColor = value; } }
        public override Color SelectToolColor { get { return cSelectToolColor; } set { cSelectToolColor = value; } }
        public override Color CategoryColor { get { return cCategoryColor; } set { cCategoryColor = value; } }
        public override Color TitleBarColor { get { return cTitleBarColor; } set { cTitleBarColor = value; } }
        public override Color TextBoxColor { get { return cTextBoxColor; } set { cTextBoxColor = value; } }
        public override Color CheckedRadioButtonColor { get { return cCheckedRadioButtonColor; } set { cCheckedRadioButtonColor = value; } }
        public override Color RadioButtonColor { get { return cRadioButtonColor; } set { cRadioButtonColor = value; } }
        public override Color TabColor { get { return cTabColor; } set { cTabColor = value; } }
        public override Color TabBorderColor { get { return cTabBorderColor; } set { cTabBorderColor = value; } }
        public override Color TabTitleColor { get { return cTabTitleColor; } set { cTabTitleColor = value; } }
        public override Color SelectedTabColor { get { return cSelectedTabColor; } set { cSelectedTabColor = value; } }
        public override Color SelectedTabBorderColor { get { return cSelectedTabBorderColor; } set { cSelectedTabBorderColor = value; } }
        public override Color SplitterColor { get { return cSplitterColor; } set { cSplitterColor = value; } }
        /// <summary>
        /// Has no setter and returns the same BlackMenuColorTable instance on every call, created
        /// once when this theme is constructed.
        /// </summary>
        public override ProfessionalColorTable MenuColorTable { get { return ctMenuColorTable; } }
        #endregion




        #region < IDvTheme Members >

        /// <summary>
        /// Fills the rectangles returned by c.GetSplitter() with the splitter color and draws
        /// nothing when c.DrawSplitter is false.
        /// </summary>
        public void DrawSplitterTableLayoutPanel(Graphics g, Peldenia.UI.Containers.DvSplitterTableLayoutPanel c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            var egx = new ExtendsGraphics(g);

            // Created and disposed at the end of the call.
            var SolidBrush = new SolidBrush(Color.Black);
            var Pen = new Pen(Color.Black);
            var FormatCenter = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            // Theme colors are the default; the LOCAL branch below replaces them with the panel's
            // own BackColor and SplitterColor.
            var BackColor = this.BackColor;
            var SplitterColor = this.SplitterColor;


            // Any draw mode other than LOCAL keeps the theme colors.
            if (c.DrawMode == Enumeration.DvDrawMode.LOCAL)
            {
                BackColor = c.BackColor;
                SplitterColor = c.SplitterColor;
            }


            #region < 스플리터 LINE >

            if (c.DrawSplitter)
            {
                // Switched to HighSpeed for the fills so the splitter rectangles get hard edges
                // without antialiasing, then set back to HighQuality for anything drawn after.
                g.SmoothingMode = SmoothingMode.HighSpeed;
                SolidBrush.Color = SplitterColor;
                // Each splitter's Bounds is filled as is, so the panel decides the size and
                // position of every line.
                foreach (var v in c.GetSplitter()) g.FillRectangle(SolidBrush, v.Bounds);
                g.SmoothingMode = SmoothingMode.HighQuality;
            }

            #endregion

            // Disposed in reverse order of creation; an exception thrown earlier in the method
            // skips these calls.
            FormatCenter.Dispose();
            Pen.Dispose();
            SolidBrush.Dispose();
        }

        /// <summary>
        /// Draws the saturation strip with its triangular marker and the main color square with its
        /// ring marker. Both get a shadow outline, a clipped rounded image and a black outline, in
        /// that order. Geometry, images and marker positions come from the dialog; the shadow uses
        /// this theme's BackColor whatever the dialog's draw mode.
        /// </summary>
        public void DrawColorPickerDialog(Graphics g, Peldenia.UI.Dialogs.DvColorPickerDialog c)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;

            var Pen = new Pen(Color.Black);
            var SolidBrush = new SolidBrush(Color.Black);
            var egx = new ExtendsGraphics(g);


            //라운드 수치
            var nRound = 3;

            //쉐이드를 둘 최종색 사각형
            var rtColor = c.GetColorRect();
            // The saturation strip; SaturationY below is an offset from its top edge.
            var rtBar = c.GetSaturationRect();

            // Both shadow rectangles match their targets but sit one pixel lower. The image and
            // black outline drawn later cover most of the shadow outline, leaving an offset edge
            // along the bottom.
            var rtShadowColor = new Rectangle(rtColor.X, rtColor.Y + 1, rtColor.Width, rtColor.Height);
            var rtColorBarShadow = new Rectangle(rtBar.X, rtBar.Y + 1, rtBar.Width, rtBar.Height);

            // Fetched before any drawing, then drawn into rtColor further down.
            var imgMainColorBitmap = c.GetColorImage();

            //채도바 쉐이드
            Pen.Color = ColorTool.TransformHSV(BackColor, 1, 1, ShadowBright);
            // The shadow pen color comes from ColorTool.TransformHSV applied to the theme
            // BackColor with ShadowBright; the same color is used again for the color square's
            // shadow.
            egx.DrawRoundRectangle(Pen, rtColorBarShadow, nRound);

            //채도바 영역을 클리핑한다.
            var path = egx.GetRoundedRect(rtBar, nRound);
            // The try/finally disposes the rounded path even if drawing throws; the path variable
            // is reused for the color square, with its own try/finally.
            try
            {
                // Clipping to the rounded path trims the corners of the rectangular saturation
                // image so it matches the rounded outline.
                g.SetClip(path);

                //채도바를 그린다.
                g.DrawImage(Tool.ResourceTool.saturation, rtBar);
                // The clip is reset before the marker because the marker lies entirely left of
                // rtBar. Example: Left 50, Top 100, SaturationY 20 gives points (50,120), (42,115)
                // and (42,125), which would all be clipped away otherwise.
                g.ResetClip();

                //채도 조절자
                var MarkerPoints = new Point[]
                {
                    new Point(rtBar.Left, rtBar.Top + c.SaturationY),
                    new Point(rtBar.Left - 8, rtBar.Top + c.SaturationY - 5),
                    new Point(rtBar.Left - 8, rtBar.Top + c.SaturationY + 5)
                };

                SolidBrush.Color = Color.White;
                // A filled white triangle whose tip touches the strip's left edge at the selected
                // saturation height.
                g.FillPolygon(SolidBrush, MarkerPoints);
            }
            finally { if (path != null) path.Dispose(); }
            Pen.Color = Color.Black;
            // Drawn after ResetClip, so the part of the stroke outside the rounded path is not cut
            // off and the outline covers the image's edge.
            egx.DrawRoundRectangle(Pen, rtBar, nRound);

            //쉐이드를 그린다.
            Pen.Color = ColorTool.TransformHSV(BackColor, 1, 1, ShadowBright);
            egx.DrawRoundRectangle(Pen, rtShadowColor, nRound);

            //색을 그린다.
            path = egx.GetRoundedRect(rtColor, nRound);
            // Same clip, draw and reset steps as the strip, using the bitmap fetched from the
            // dialog.
            try
            {
                g.SetClip(path);
                g.DrawImage(imgMainColorBitmap, rtColor);
                g.ResetClip();
            }
            finally { if (path != null) path.Dispose(); }

            Pen.Color = Color.Black;
            // The black outline is drawn on top of the image after the clip is reset, as for the
            // strip.
            egx.DrawRoundRectangle(Pen, rtColor, nRound);

            //색 조절자
            var x = c.ColorX + rtColor.X;
            // ColorX and ColorY are offsets inside rtColor, converted here to Graphics
            // coordinates. Example: rtColor at (200,40) with ColorX 10 and ColorY 15 gives a
            // center of (210,55).
            var y = c.ColorY + rtColor.Y;

            Pen.Color = Color.White;
            // A white circle 6 pixels across, then a black circle 8 pixels across with the same
            // center, so the marker shows two outlines. Example: center (210,55) gives boxes from
            // (207,52) and (206,51).
            g.DrawEllipse(Pen, new Rectangle(x - 3, y - 3, 6, 6));
            Pen.Color = Color.Black;
            g.DrawEllipse(Pen, new Rectangle(x - 4, y - 4, 8, 8)); 

            // Only the pen and brush are disposed here; the paths were disposed in their finally
            // blocks.
            SolidBrush.Dispose();
            Pen.Dispose();
        }

        #endregion

        #region < 메뉴 색상표 >

        /// <summary>
        /// A color table for ProfessionalColorTable-based menu rendering. It overrides only the
        /// entries listed here; every other entry keeps the base class value. Each getter returns a
        /// fixed color, apart from MenuItemBorder.
        /// </summary>
        public class BlackMenuColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// Equal begin and end colors make the strip's gradient a flat black fill.
            /// </summary>
            public override Color MenuStripGradientBegin { get { return Color.Black; } }
            public override Color MenuStripGradientEnd { get { return Color.Black; } }
            /// <summary>
            /// Begin, end and the plain selected color are the same gray, so a hovered item is a
            /// flat block with no gradient.
            /// </summary>
            public override Color MenuItemSelectedGradientBegin { get { return Color.FromArgb(30, 30, 30); } }
            public override Color MenuItemSelectedGradientEnd { get { return Color.FromArgb(30, 30, 30); } }
            public override Color MenuItemSelected { get { return Color.FromArgb(30, 30, 30); } }
            /// <summary>
            /// Uses EnableAlpha, which is not declared in this class, as all three channels, so the
            /// border is a neutral gray whose shade follows that value. Color.FromArgb throws if it
            /// lies outside 0 to 255.
            /// </summary>
            public override Color MenuItemBorder { get { return Color.FromArgb(EnableAlpha, EnableAlpha, EnableAlpha); } }
            /// <summary>
            /// The drop-down border matches the separator gray further down.
            /// </summary>
            public override Color MenuBorder { get { return Color.FromArgb(90, 90, 90); } }
            /// <summary>
            /// The pressed top-level item is black in all three gradient stops, the same as the
            /// strip and the drop-down background.
            /// </summary>
            public override Color MenuItemPressedGradientBegin { get { return Color.Black; } }
            public override Color MenuItemPressedGradientMiddle { get { return Color.Black; } }
            public override Color MenuItemPressedGradientEnd { get { return Color.Black; } }
            /// <summary>
            /// The drop-down body is black like the strip, so an open menu and its pressed item
            /// read as one surface.
            /// </summary>
            public override Color ToolStripDropDownBackground { get { return Color.Black; } }
            /// <summary>
            /// The image margin is a flat gray in all three stops, the same gray as a selected
            /// item.
            /// </summary>
            public override Color ImageMarginGradientBegin { get { return Color.FromArgb(30, 30, 30); } }
            public override Color ImageMarginGradientEnd { get { return Color.FromArgb(30, 30, 30); } }
            public override Color ImageMarginGradientMiddle { get { return Color.FromArgb(30, 30, 30); } }
            /// <summary>
            /// Dark and light separator lines share one gray, so a separator draws in a single
            /// tone.
            /// </summary>
            public override Color SeparatorDark { get { return Color.FromArgb(90, 90, 90); } }
            public override Color SeparatorLight { get { return Color.FromArgb(90, 90, 90); } }
        }

        #endregion
    }
}
