/*
 * Runs a modal color picker with two regions. A 256x256 map uses X as saturation and Y as
 * brightness for one hue, and a 256-row strip supplies that hue as the hue of a pixel read from
 * ResourceTool.saturation. Mouse handlers turn positions into ColorX, ColorY and SaturationY,
 * build CurrentColor with ColorTool.FromHSV, and copy it into the R/G/B boxes through
 * RefreshControl. Typing in a box goes the other way: SetColor parses RGB and derives the three
 * positions, then RefreshColorMap redraws bmColor for the new hue. The theme paints the dialog,
 * reading the rectangles and bitmap through the getters, and ShowColorPicker returns CurrentColor
 * only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.Tool;

namespace Peldenia.UI.Dialogs
{
    /// <summary>
    /// 색상선택 Dialog 서식을 제공합니다.
    /// </summary>
    public class DvColorPickerDialog : DvDialog
    {

        #region UI 컴포넌트
        private System.Windows.Forms.Panel panel1;
        private UI.Controls.DvLabel dvLabel6;
        private UI.Controls.DvLabel dvLabel4;
        private UI.Controls.DvLabel dvLabel2;
        private UI.Controls.DvButton btnOk;
        private UI.Controls.DvButton btnCancel;
        private UI.Controls.DvLabel lblColor;
        private UI.Controls.DvTextBox txtB;
        private UI.Controls.DvTextBox txtG;
        private UI.Controls.DvTextBox txtR;
        #endregion

        #region 프로퍼티
        /// <summary>
        /// Stays Color.Empty until ShowColorPicker or an interaction assigns it.
        /// </summary>
        internal Color CurrentColor { get; set; } = Color.Empty;
        /// <summary>
        /// Row within the strip, kept in 0..255 by the mouse handlers and SetColor; it selects the
        /// hue.
        /// </summary>
        internal int SaturationY { get; set; } = 0;
        /// <summary>
        /// Map column 0..255, mapped to saturation 0..1 at every use.
        /// </summary>
        internal int ColorX { get; set; } = 0;
        /// <summary>
        /// Map row 0..255, mapped to brightness 1..0, so row 0 is the brightest.
        /// </summary>
        internal int ColorY { get; set; } = 0;


        /// <summary>
        /// 현재 선택된 Saturation 값
        /// </summary>
        internal Color SaturationColor
        {
            get
            {
                // Despite the name, callers use only GetHue() of this pixel, so it supplies the
                // hue, not the saturation.
                return (ResourceTool.saturation.GetPixel(0, SaturationY));
            }
        }
        /// <summary>
        /// Its 256x256 size matches bmColor, so a mouse offset inside it is directly a
        /// ColorX/ColorY pixel index.
        /// </summary>
        private Rectangle rtColor = new Rectangle(12, 39, 256, 256);
        /// <summary>
        /// Its height of 256 gives strip rows 0..255: Bottom-1 = 294, minus Top 39, is 255.
        /// </summary>
        private Rectangle rtSat = new Rectangle(288, 39, 19, 256);

        /// <summary>
        /// Color 변경여부
        /// </summary>
        private bool bDownSat = false;
        /// <summary>
        /// Set on mouse down inside a region and cleared only in OnMouseUp, so a drag keeps
        /// updating even after the cursor leaves the region.
        /// </summary>
        private bool bDownColor = false;

        /// <summary>
        /// 색상 버퍼
        /// </summary>
        private Bitmap bmColor = new Bitmap(256, 256);
        #endregion

        #region 생성자
        public DvColorPickerDialog()
        {
            //UI 컴포넌트 초기화
            this.InitializeComponent();


            //이벤트 연결
            this.btnOk.MouseUp += (object o, MouseEventArgs s) =>
            {
                // dialog 창 닫기
                this.DialogResult = DialogResult.OK;
            };

            this.btnCancel.MouseUp += (object o, MouseEventArgs s) =>
            {
                this.DialogResult = DialogResult.Cancel;
            };

            // Three digits cap input at 999; the TextChanged handlers clamp 256..999 to 255.
            txtR.OriginalTextBox.MaxLength = 3;
            txtG.OriginalTextBox.MaxLength = 3;
            txtB.OriginalTextBox.MaxLength = 3;

            txtR.OriginalTextBox.TextChanged += (object o, EventArgs s) =>
            {
                // Reacts only to the user typing. RefreshControl also rewrites these boxes, but
                // OnMouseDown first moves focus to btnOk, so those writes are ignored here.
                if (txtR.OriginalTextBox.Focused)
                {
                    int value;
                    if (int.TryParse(txtR.Text, out value))
                    {
                        if (value > 255)
                        {
                            txtR.Text = "255";
                        }
                    }
                    // If the text does not parse (for example, empty), SetColor leaves the color
                    // unchanged, but the map is still rebuilt. SetColor must run first so the map
                    // uses the updated SaturationY.
                    SetColor();
                    RefreshColorMap();
                }
            };

            txtG.OriginalTextBox.TextChanged += (object o, EventArgs s) =>
            {
                if (txtG.OriginalTextBox.Focused)
                {
                    int value;
                    if (int.TryParse(txtG.Text, out value))
                    {
                        if (value > 255)
                        {
                            txtG.Text = "255";
                        }
                    }
                    SetColor();
                    RefreshColorMap();
                }
            };

            txtB.OriginalTextBox.TextChanged += (object o, EventArgs s) =>
            {
                if (txtB.OriginalTextBox.Focused)
                {
                    int value;
                    if (int.TryParse(txtB.Text, out value))
                    {
                        if (value > 255)
                        {
                            txtB.Text = "255";
                        }
                    }
                    SetColor();
                    RefreshColorMap();
                }
            };
        }
        #endregion

        #region 메서드
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            UI.Theme.Interface.IDvTheme theme = UI.Theme.DvTheme.CurrentTheme;
            if (theme != null)
            {
                // With no current theme, only the base painting happens, and the map and strip are
                // not drawn.
                theme.DrawColorPickerDialog(e.Graphics, this);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            //백그라운드에 포커스를 준다
            this.btnOk.Focus();

            // The strip and map rectangles do not overlap (x 288..307 versus 12..268), so at most
            // one branch below runs per click.
            double hue, sat, brt;

            // 채도 변경
            if (CollisionTool.Check(rtSat, e.X, e.Y))
            {
                // Example: e.Y = 39 gives row 0, and any Y past the bottom gives 294 - 39 = 255.
                this.SaturationY = MathTool.Constrain(e.Y, this.rtSat.Top, this.rtSat.Bottom - 1) - this.rtSat.Top;
                // 채도 변경 ...
                hue = this.SaturationColor.GetHue();
                // Saturation and brightness come from the existing map position, so changing the
                // hue keeps the picked point.
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);
                //색상 드래그 체크
                bDownSat = true;

                // The map is rebuilt only here because its pixels depend only on the hue.
                this.RefreshColorMap();
                this.RefreshControl();
            }

            // 색상 변경
            if (CollisionTool.Check(this.rtColor, e.X, e.Y))
            {
                //색상 변경
                this.ColorX = MathTool.Constrain(e.X - rtColor.Left, 0, 255);
                // Example: a click at X = 12+128 gives ColorX 128, about 0.5 saturation.
                this.ColorY = MathTool.Constrain(e.Y - rtColor.Top, 0, 255);

                //색상 드래그 체크
                bDownColor = true;

                hue = this.SaturationColor.GetHue();
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);
                this.RefreshControl();
            }



            // Repaints so the theme redraws the markers at the new positions.
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            double hue, sat, brt;
            if (this.bDownSat)
            {
                // No region check applies here, so the clamp keeps a drag beyond the strip at row
                // 0 or 255.
                this.SaturationY = MathTool.Constrain(e.Y, this.rtSat.Top, this.rtSat.Bottom - 1) - this.rtSat.Top;
                // 채도 변경 ...
                hue = this.SaturationColor.GetHue();
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);
                RefreshColorMap();
                this.Invalidate();
            }
            if (this.bDownColor)
            {
                //색상 변경
                this.ColorX = MathTool.Constrain(e.X - this.rtColor.Left, 0, 255);
                this.ColorY = MathTool.Constrain(e.Y - this.rtColor.Top, 0, 255);

                hue = this.SaturationColor.GetHue();
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);
                this.Invalidate();

                this.RefreshControl();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// ColorPicker UI 최종 업데이트
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            double hue, sat, brt;
            
            // Recomputes once more at the release point before the drag flags are cleared.
            if (this.bDownSat)
            {
                this.SaturationY = MathTool.Constrain(e.Y, this.rtSat.Top, this.rtSat.Bottom - 1) - this.rtSat.Top;
                // 채도 변경 ...
                hue = this.SaturationColor.GetHue();
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);
                RefreshColorMap();
                this.RefreshControl();
            }
            if (this.bDownColor)
            {
                //색상 변경
                this.ColorX = MathTool.Constrain(e.X - rtColor.Left, 0, 255);
                this.ColorY = MathTool.Constrain(e.Y - rtColor.Top, 0, 255);

                hue = this.SaturationColor.GetHue();
                sat = MathTool.Map(ColorX, 0, 255, 0, 1);
                brt = MathTool.Map(ColorY, 0, 255, 1, 0);
                this.CurrentColor = ColorTool.FromHSV(hue, sat, brt);

                this.RefreshControl();
            }


            // Cleared after the final update so later moves without a button press do nothing.
            bDownColor = false;
            bDownSat = false;

            this.Invalidate();

            base.OnMouseUp(e);
        }



        /// <summary>
        /// Color 선택 Dialog를 보여줍니다. 색상 변경시 기존 선택색은 덮어쓰지 않습니다.
        /// </summary>
        public Color? ShowColorPicker(string Title, Color? vc = null)
        {
            this.Text = this.Title = Title;

            Color? returnColor = null;

            // A null argument starts the picker at white.
            if (vc != null)
                this.CurrentColor = vc.Value;
            else this.CurrentColor = Color.White;


            // The order matters. RefreshControl writes R/G/B text, SetColor parses it back to set
            // SaturationY, ColorX and ColorY (and an opaque CurrentColor, dropping any alpha), and
            // then RefreshColorMap renders the map for that hue.
            this.RefreshControl();
            this.SetColor();
            this.RefreshColorMap();


            // Blocks until the dialog closes. OK is set by btnOk's MouseUp, and any other close
            // returns null.
            if (ShowDialog() == DialogResult.OK)
            {
                returnColor = this.CurrentColor;
            }
            return returnColor;
        }

        private void RefreshColorMap()
        {
            float hue = ResourceTool.saturation.GetPixel(0, SaturationY).GetHue();



            Rectangle rect = new Rectangle(0, 0, bmColor.Width, bmColor.Height);
            // The bitmap comes from new Bitmap(256, 256), which is 32bpp ARGB, so each row's
            // stride is 1024 bytes.
            System.Drawing.Imaging.BitmapData bmData = bmColor.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmColor.PixelFormat);
            IntPtr Scan0 = bmData.Scan0;

            // Every byte is written by the loop, so the buffer is never read from the bitmap
            // first.
            int bytes = Math.Abs(bmData.Stride) * bmColor.Height;
            byte[] pixelValues = new byte[bytes];

            int currentLine = 0;
            int pixel = 0;


            for (int y = 0; y < bmColor.Height; y++)
            {
                for (int x = 0; x < bmColor.Width; x++)
                {
                    currentLine = y * (bmColor.Width * 4);
                    // Example: x=1, y=2 gives offset 2*1024 + 4 = 2052.
                    pixel = currentLine + x * 4;

                    // Hue, Sat, Brt

                    double sat = MathTool.Map(x, 0, 255, 0, 1);
                    // Uses the same axis mapping as the mouse handlers, so a pixel's color equals
                    // what clicking on it produces.
                    double brt = MathTool.Map(y, 0, 255, 1, 0);

                    Color c = ColorTool.FromHSV(hue, sat, brt);

                    // In memory, 32bpp ARGB is stored little-endian as B, G, R, A.
                    pixelValues[pixel + 0] = c.B;
                    pixelValues[pixel + 1] = c.G;
                    pixelValues[pixel + 2] = c.R;
                    pixelValues[pixel + 3] = c.A;

                }

            }




            // Copy the RGB values back to the bitmap
            System.Runtime.InteropServices.Marshal.Copy(pixelValues, 0, Scan0, bytes);
            // Unlock the bits.
            bmColor.UnlockBits(bmData);

        }
        private void RefreshControl()
        {
            // The text writes fire TextChanged, but the handlers skip them unless the box has
            // focus.
            this.lblColor.LabelColor = CurrentColor;
            this.txtR.Text = this.CurrentColor.R.ToString();
            this.txtG.Text = this.CurrentColor.G.ToString();
            this.txtB.Text = this.CurrentColor.B.ToString();
        }

        private void SetColor()
        {
            byte byte_r;
            byte byte_g;
            byte byte_b;

            // All three boxes must parse as a byte (0..255); otherwise nothing changes. Callers
            // rebuild the map afterwards themselves.
            if (byte.TryParse(this.txtR.Text, out byte_r) && byte.TryParse(this.txtG.Text, out byte_g) && byte.TryParse(this.txtB.Text, out byte_b))
            {
                this.CurrentColor = Color.FromArgb(byte_r, byte_g, byte_b);
                this.lblColor.LabelColor = CurrentColor;

                double hue, sat, brt;


                ColorTool.RGBtoHSV(this.CurrentColor, out hue, out sat, out brt);

                // Hue 360..0 is inverted onto rows 0..255. Example: hue 0 maps to 255, and hue 180
                // maps to 127.5, which the cast truncates to 127.
                SaturationY = (int)MathTool.Map(hue, 360d, 0d, 0d, 255d);
                ColorX = (int)MathTool.Map(sat, 0d, 1d, 0d, 255d);
                // Brightness 1 maps to row 0 and 0 to row 255, matching the mouse handlers.
                ColorY = (int)MathTool.Map(brt, 0d, 1d, 255d, 0d);

                this.Invalidate();
            }
        }



        /// <summary>
        /// UI Rectangle 얻기(ColorRect)
        /// </summary>
        public Rectangle GetColorRect()
        {
            return rtColor;
        }
        /// <summary>
        /// UI Rectangle 얻기(SaturationRect)
        /// </summary>
        public Rectangle GetSaturationRect()
        {
            return rtSat;
        }

        /// <summary>
        /// UI ColorMapImage 얻기
        /// </summary>
        internal Bitmap GetColorImage()
        {
            // Returns the live buffer, not a copy; Dispose releases it.
            return bmColor;
        }





        #endregion

        #region IDisposable Support
        /// <summary>
        /// 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하는 경우 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The color buffer is owned by the dialog and freed only on explicit disposal.
            if (disposing) bmColor.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// The bottom panel (y 302..369) holds the R/G/B fields, the swatch and the buttons,
        /// leaving the area above free for the map and strip at y 39..294.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtB = new Peldenia.UI.Controls.DvTextBox();
            this.txtG = new Peldenia.UI.Controls.DvTextBox();
            this.txtR = new Peldenia.UI.Controls.DvTextBox();
            this.lblColor = new Peldenia.UI.Controls.DvLabel();
            this.dvLabel6 = new Peldenia.UI.Controls.DvLabel();
            this.dvLabel4 = new Peldenia.UI.Controls.DvLabel();
            this.dvLabel2 = new Peldenia.UI.Controls.DvLabel();
            this.btnOk = new Peldenia.UI.Controls.DvButton();
            this.btnCancel = new Peldenia.UI.Controls.DvButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtB);
            this.panel1.Controls.Add(this.txtG);
            this.panel1.Controls.Add(this.txtR);
            this.panel1.Controls.Add(this.lblColor);
            this.panel1.Controls.Add(this.dvLabel6);
            this.panel1.Controls.Add(this.dvLabel4);
            this.panel1.Controls.Add(this.dvLabel2);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 302);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(7);
            this.panel1.Size = new System.Drawing.Size(310, 67);
            this.panel1.TabIndex = 0;
            // 
            // txtB
            // 
            this.txtB.BorderColor = System.Drawing.Color.Black;
            this.txtB.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.txtB.InputType = UI.Controls.DvInputTypeKinds.NUMBER;
            this.txtB.Location = new System.Drawing.Point(226, 0);
            this.txtB.Margin = new System.Windows.Forms.Padding(0);
            this.txtB.MaxLength = 32767;
            this.txtB.MinusInput = false;
            this.txtB.MultiLine = false;
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(77, 27);
            this.txtB.TabIndex = 11;
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtB.TextBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.txtB.TextColor = System.Drawing.Color.White;
            this.txtB.Unit = "";
            this.txtB.UnitDisplay = false;
            // 
            // txtG
            // 
            this.txtG.BorderColor = System.Drawing.Color.Black;
            this.txtG.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.txtG.InputType = UI.Controls.DvInputTypeKinds.NUMBER;
            this.txtG.Location = new System.Drawing.Point(128, 0);
            this.txtG.Margin = new System.Windows.Forms.Padding(0);
            this.txtG.MaxLength = 32767;
            this.txtG.MinusInput = false;
            this.txtG.MultiLine = false;
            this.txtG.Name = "txtG";
            this.txtG.Size = new System.Drawing.Size(77, 27);
            this.txtG.TabIndex = 10;
            this.txtG.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtG.TextBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.txtG.TextColor = System.Drawing.Color.White;
            this.txtG.Unit = "";
            this.txtG.UnitDisplay = false;
            // 
            // txtR
            // 
            this.txtR.BorderColor = System.Drawing.Color.Black;
            this.txtR.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.txtR.InputType = UI.Controls.DvInputTypeKinds.NUMBER;
            this.txtR.Location = new System.Drawing.Point(28, 0);
            this.txtR.Margin = new System.Windows.Forms.Padding(0);
            this.txtR.MaxLength = 32767;
            this.txtR.MinusInput = false;
            this.txtR.MultiLine = false;
            this.txtR.Name = "txtR";
            this.txtR.Size = new System.Drawing.Size(79, 27);
            this.txtR.TabIndex = 9;
            this.txtR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtR.TextBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.txtR.TextColor = System.Drawing.Color.White;
            this.txtR.Unit = "";
            this.txtR.UnitDisplay = false;
            // 
            // lblColor
            // 
            this.lblColor.BackgroundDraw = true;
            this.lblColor.BorderColor = System.Drawing.Color.Black;
            this.lblColor.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.lblColor.DrawMode = UI.Enumeration.DvDrawMode.LOCAL;
            this.lblColor.Icon = null;
            this.lblColor.LabelColor = System.Drawing.Color.White;
            this.lblColor.Location = new System.Drawing.Point(7, 33);
            this.lblColor.Margin = new System.Windows.Forms.Padding(0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(77, 27);
            this.lblColor.TabIndex = 8;
            this.lblColor.TextColor = System.Drawing.Color.White;
            this.lblColor.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // dvLabel6
            // 
            this.dvLabel6.BackgroundDraw = false;
            this.dvLabel6.BorderColor = System.Drawing.Color.Black;
            this.dvLabel6.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.dvLabel6.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.dvLabel6.Icon = null;
            this.dvLabel6.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dvLabel6.Location = new System.Drawing.Point(7, 0);
            this.dvLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.dvLabel6.Name = "dvLabel6";
            this.dvLabel6.Size = new System.Drawing.Size(21, 27);
            this.dvLabel6.TabIndex = 7;
            this.dvLabel6.Text = "R";
            this.dvLabel6.TextColor = System.Drawing.Color.White;
            this.dvLabel6.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // dvLabel4
            // 
            this.dvLabel4.BackgroundDraw = false;
            this.dvLabel4.BorderColor = System.Drawing.Color.Black;
            this.dvLabel4.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.dvLabel4.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.dvLabel4.Icon = null;
            this.dvLabel4.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dvLabel4.Location = new System.Drawing.Point(107, 0);
            this.dvLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.dvLabel4.Name = "dvLabel4";
            this.dvLabel4.Size = new System.Drawing.Size(21, 27);
            this.dvLabel4.TabIndex = 5;
            this.dvLabel4.Text = "G";
            this.dvLabel4.TextColor = System.Drawing.Color.White;
            this.dvLabel4.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // dvLabel2
            // 
            this.dvLabel2.BackgroundDraw = false;
            this.dvLabel2.BorderColor = System.Drawing.Color.Black;
            this.dvLabel2.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.dvLabel2.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.dvLabel2.Icon = null;
            this.dvLabel2.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dvLabel2.Location = new System.Drawing.Point(205, 0);
            this.dvLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.dvLabel2.Name = "dvLabel2";
            this.dvLabel2.Size = new System.Drawing.Size(21, 27);
            this.dvLabel2.TabIndex = 3;
            this.dvLabel2.Text = "B";
            this.dvLabel2.TextColor = System.Drawing.Color.White;
            this.dvLabel2.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btnOk
            // 
            this.btnOk.BorderColor = System.Drawing.Color.Black;
            this.btnOk.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnOk.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnOk.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.btnOk.Icon = null;
            this.btnOk.Location = new System.Drawing.Point(147, 33);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "확인";
            this.btnOk.TextColor = System.Drawing.Color.White;
            this.btnOk.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnCancel.ContentAlign = UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnCancel.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(228, 33);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.TextIconAlign = UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // DvColorPickerDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 374);
            this.Controls.Add(this.panel1);
            this.DrawMode = UI.Enumeration.DvDrawMode.THEME;
            this.Fixed = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DvColorPickerDialog";
            this.Text = "색상 선택";
            this.Title = "색상 선택";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
