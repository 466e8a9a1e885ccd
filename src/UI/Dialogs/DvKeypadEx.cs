/*
 * A modal on-screen keypad that lets the user type a decimal number and returns it as a nullable
 * Decimal. ShowKeypadEx shows the starting value in the label, empties the typing buffer str and
 * keeps the starting text in strOrigin. Each button handler edits str and then calls SetText,
 * which copies str into the label or clears both when str no longer parses as a Decimal. The Enter
 * handler closes the dialog with OK, and ShowKeypadEx then parses the label text, not str, to get
 * the result. Any other way of closing returns null.
 */
using Peldenia.UI.Controls;
using Peldenia.UI.Enumeration;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Dialogs
{
    public class DvKeypadEx : DvDialog
    {
        /// <summary>
        /// All ten digit buttons share one handler that reads the digit from the button's own Text.
        /// Enter acts on mouse release, while every other key acts on mouse press.
        /// </summary>
        public DvKeypadEx()
        {
            InitializeComponent();
            this.btn1.MouseDown += new MouseEventHandler(this.btnNum_MouseDown);
            this.btn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btn0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNum_MouseDown);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBack_MouseDown);
            this.btnEnt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnEnt_MouseUp);
            this.btnDot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDot_MouseDown);
            this.btnSign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSign_MouseDown);
        }
        #region "  ▒ ▒  Private Variables  ▒ ▒  "
        /// <summary>현재 입력된 키패드</summary>
        private String str = "";
        /// <summary>
        /// Text of the value passed to ShowKeypadEx, or empty when none was passed. It is set on
        /// every call to ShowKeypadEx.
        /// </summary>
        private String strOrigin = "";
        #endregion

        #region "  ▒ ▒  Private Events ▒ ▒ "
        /// <summary>
        /// Does nothing until str holds a parseable number, so it has no effect on the starting
        /// value shown before any typing. A number that is zero or more gets a leading "-". A value
        /// that already starts with "-" has it removed, which also turns "-0" back into "0".
        /// </summary>
        private void btnSign_MouseDown(object sender, MouseEventArgs e)
        {
            Decimal tmp = 0;
            if (Decimal.TryParse(this.str, out tmp))
            {
                if (tmp >= 0 && this.str.Substring(0, 1) != "-")
                {
                    this.str = this.str.Insert(0, "-");
                    SetText();
                }
                else if (tmp <= 0 && this.str.Substring(0, 1) == "-")
                {
                    this.str = this.str.Substring(1);
                    SetText();
                }
            }
        }
        /// <summary>
        /// Adds at most one decimal point. On an empty buffer it writes "0." so the text starts
        /// with a digit. SetText then decides whether the result is kept.
        /// </summary>
        private void btnDot_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.str.IndexOf('.') == -1)
            {
                if (this.str.Length == 0) this.str += "0";
                this.str += ".";
                SetText();
            }
        }
        /// <summary>
        /// If nothing has been typed (str is empty) but the label still shows the starting value,
        /// the lengths differ and the dialog closes with that starting value. For example, a start
        /// value of 12.5 returns 12.5. If both str and the label are empty, parsing fails and the
        /// dialog stays open.
        /// </summary>
        private void btnEnt_MouseUp(object sender, MouseEventArgs e)
        {
            if ((this.str.Length != this.lbl.Text.Length) && this.str.Length == 0)
            {
                this.str = this.strOrigin;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                Decimal tmp = 0;
                if (Decimal.TryParse(this.str, out tmp))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }


        }
        /// <summary>
        /// Removing the last character can leave text that does not parse, such as "-" from "-5" or
        /// an empty buffer. SetText then clears both the buffer and the label.
        /// </summary>
        private void btnBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.str.Length > 0) this.str = this.str.Substring(0, this.str.Length - 1);
            SetText();
        }
        /// <summary>
        /// The first digit typed replaces the starting value in the label, because str starts out
        /// empty.
        /// </summary>
        private void btnNum_MouseDown(object sender, MouseEventArgs e)
        {
            this.str += ((DvButton)sender).Text;
            SetText();
        }
        #endregion

        #region "  ▒ ▒  Public Method ▒ ▒ "
        /// <summary>
        /// Returns null when there is no OK result or when the label text does not parse. The
        /// starting value is also shown through ToString, so it is parsed again on return.
        /// </summary>
        public Decimal? ShowKeypadEx(Decimal? value = null)
        {
            Decimal? result = null;
            this.lbl.Text = value != null ? value.ToString() : "";
            this.str = "";
            this.strOrigin = value != null ? value.ToString() : "";
            Decimal tmp2;
            if (ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Decimal.TryParse(this.lbl.Text, out tmp2))
                {
                    result = tmp2;
                }
            }
            return result;
        }

        #endregion

        #region "  ▒ ▒  Private Method ▒ ▒ "
        /// <summary>현재 입력된 값을 텍스트 라벨에 출력</summary>
        private void SetText()
        {
            Decimal d;
            // Invalid text is never kept half-way: when it fails to parse, str and the label are
            // both reset to empty.
            if(Decimal.TryParse(this.str, out d))
            {
                this.lbl.Text = this.str;
            }
            else this.lbl.Text = this.str = "";


        }
        #endregion

        #region "  ▒ ▒  Designer Generated Code  ▒ ▒  "
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class takes care of the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDot = new Peldenia.UI.Controls.DvButton();
            this.btnSign = new Peldenia.UI.Controls.DvButton();
            this.btnEnt = new Peldenia.UI.Controls.DvButton();
            this.btn0 = new Peldenia.UI.Controls.DvButton();
            this.btnBack = new Peldenia.UI.Controls.DvButton();
            this.btn3 = new Peldenia.UI.Controls.DvButton();
            this.btn2 = new Peldenia.UI.Controls.DvButton();
            this.btn1 = new Peldenia.UI.Controls.DvButton();
            this.btn4 = new Peldenia.UI.Controls.DvButton();
            this.btn5 = new Peldenia.UI.Controls.DvButton();
            this.btn6 = new Peldenia.UI.Controls.DvButton();
            this.btn9 = new Peldenia.UI.Controls.DvButton();
            this.btn8 = new Peldenia.UI.Controls.DvButton();
            this.btn7 = new Peldenia.UI.Controls.DvButton();
            this.lbl = new Peldenia.UI.Controls.DvLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDot);
            this.panel1.Controls.Add(this.btnSign);
            this.panel1.Controls.Add(this.btnEnt);
            this.panel1.Controls.Add(this.btn0);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btn3);
            this.panel1.Controls.Add(this.btn2);
            this.panel1.Controls.Add(this.btn1);
            this.panel1.Controls.Add(this.btn4);
            this.panel1.Controls.Add(this.btn5);
            this.panel1.Controls.Add(this.btn6);
            this.panel1.Controls.Add(this.btn9);
            this.panel1.Controls.Add(this.btn8);
            this.panel1.Controls.Add(this.btn7);
            this.panel1.Controls.Add(this.lbl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(7);
            this.panel1.Size = new System.Drawing.Size(338, 313);
            this.panel1.TabIndex = 1;
            // 
            // btnDot
            // 
            this.btnDot.BorderColor = System.Drawing.Color.Black;
            this.btnDot.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnDot.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnDot.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnDot.Font = new System.Drawing.Font("나눔고딕", 12F, System.Drawing.FontStyle.Bold);
            this.btnDot.Icon = null;
            this.btnDot.Location = new System.Drawing.Point(172, 247);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(75, 56);
            this.btnDot.TabIndex = 15;
            this.btnDot.Text = ".";
            this.btnDot.TextColor = System.Drawing.Color.White;
            this.btnDot.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btnSign
            // 
            this.btnSign.BorderColor = System.Drawing.Color.Black;
            this.btnSign.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnSign.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnSign.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnSign.Font = new System.Drawing.Font("나눔고딕", 12F, System.Drawing.FontStyle.Bold);
            this.btnSign.Icon = null;
            this.btnSign.Location = new System.Drawing.Point(253, 123);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(75, 56);
            this.btnSign.TabIndex = 14;
            this.btnSign.Text = "+/-";
            this.btnSign.TextColor = System.Drawing.Color.White;
            this.btnSign.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btnEnt
            // 
            this.btnEnt.BorderColor = System.Drawing.Color.Black;
            this.btnEnt.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnEnt.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnEnt.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnEnt.Icon = null;
            this.btnEnt.Location = new System.Drawing.Point(253, 185);
            this.btnEnt.Name = "btnEnt";
            this.btnEnt.Size = new System.Drawing.Size(75, 118);
            this.btnEnt.TabIndex = 12;
            this.btnEnt.Text = "ENT";
            this.btnEnt.TextColor = System.Drawing.Color.White;
            this.btnEnt.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn0
            // 
            this.btn0.BorderColor = System.Drawing.Color.Black;
            this.btn0.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn0.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn0.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn0.Icon = null;
            this.btn0.Location = new System.Drawing.Point(10, 247);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(156, 56);
            this.btn0.TabIndex = 11;
            this.btn0.Text = "0";
            this.btn0.TextColor = System.Drawing.Color.White;
            this.btn0.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btnBack
            // 
            this.btnBack.BorderColor = System.Drawing.Color.Black;
            this.btnBack.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnBack.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnBack.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnBack.Font = new System.Drawing.Font("나눔고딕", 12F, System.Drawing.FontStyle.Bold);
            this.btnBack.Icon = null;
            this.btnBack.Location = new System.Drawing.Point(253, 61);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 56);
            this.btnBack.TabIndex = 10;
            this.btnBack.Text = "←";
            this.btnBack.TextColor = System.Drawing.Color.White;
            this.btnBack.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn3
            // 
            this.btn3.BorderColor = System.Drawing.Color.Black;
            this.btn3.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn3.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn3.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn3.Icon = null;
            this.btn3.Location = new System.Drawing.Point(172, 185);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(75, 56);
            this.btn3.TabIndex = 9;
            this.btn3.Text = "3";
            this.btn3.TextColor = System.Drawing.Color.White;
            this.btn3.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn2
            // 
            this.btn2.BorderColor = System.Drawing.Color.Black;
            this.btn2.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn2.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn2.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn2.Icon = null;
            this.btn2.Location = new System.Drawing.Point(91, 185);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(75, 56);
            this.btn2.TabIndex = 8;
            this.btn2.Text = "2";
            this.btn2.TextColor = System.Drawing.Color.White;
            this.btn2.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn1
            // 
            this.btn1.BorderColor = System.Drawing.Color.Black;
            this.btn1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn1.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn1.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn1.Icon = null;
            this.btn1.Location = new System.Drawing.Point(10, 185);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(75, 56);
            this.btn1.TabIndex = 7;
            this.btn1.Text = "1";
            this.btn1.TextColor = System.Drawing.Color.White;
            this.btn1.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn4
            // 
            this.btn4.BorderColor = System.Drawing.Color.Black;
            this.btn4.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn4.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn4.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn4.Icon = null;
            this.btn4.Location = new System.Drawing.Point(10, 123);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(75, 56);
            this.btn4.TabIndex = 6;
            this.btn4.Text = "4";
            this.btn4.TextColor = System.Drawing.Color.White;
            this.btn4.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn5
            // 
            this.btn5.BorderColor = System.Drawing.Color.Black;
            this.btn5.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn5.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn5.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn5.Icon = null;
            this.btn5.Location = new System.Drawing.Point(91, 123);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(75, 56);
            this.btn5.TabIndex = 5;
            this.btn5.Text = "5";
            this.btn5.TextColor = System.Drawing.Color.White;
            this.btn5.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn6
            // 
            this.btn6.BorderColor = System.Drawing.Color.Black;
            this.btn6.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn6.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn6.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn6.Icon = null;
            this.btn6.Location = new System.Drawing.Point(172, 123);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(75, 56);
            this.btn6.TabIndex = 4;
            this.btn6.Text = "6";
            this.btn6.TextColor = System.Drawing.Color.White;
            this.btn6.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn9
            // 
            this.btn9.BorderColor = System.Drawing.Color.Black;
            this.btn9.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn9.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn9.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn9.Icon = null;
            this.btn9.Location = new System.Drawing.Point(172, 61);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(75, 56);
            this.btn9.TabIndex = 3;
            this.btn9.Text = "9";
            this.btn9.TextColor = System.Drawing.Color.White;
            this.btn9.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn8
            // 
            this.btn8.BorderColor = System.Drawing.Color.Black;
            this.btn8.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn8.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn8.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn8.Icon = null;
            this.btn8.Location = new System.Drawing.Point(91, 61);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(75, 56);
            this.btn8.TabIndex = 2;
            this.btn8.Text = "8";
            this.btn8.TextColor = System.Drawing.Color.White;
            this.btn8.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // btn7
            // 
            this.btn7.BorderColor = System.Drawing.Color.Black;
            this.btn7.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn7.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btn7.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btn7.Icon = null;
            this.btn7.Location = new System.Drawing.Point(10, 61);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(75, 56);
            this.btn7.TabIndex = 1;
            this.btn7.Text = "7";
            this.btn7.TextColor = System.Drawing.Color.White;
            this.btn7.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // lbl
            // 
            this.lbl.BackgroundDraw = true;
            this.lbl.BorderColor = System.Drawing.Color.Black;
            this.lbl.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.lbl.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.lbl.Icon = null;
            this.lbl.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.lbl.Location = new System.Drawing.Point(10, 10);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(318, 45);
            this.lbl.TabIndex = 0;
            this.lbl.TextColor = System.Drawing.Color.White;
            this.lbl.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            // 
            // DvKeypadEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(348, 350);
            this.Controls.Add(this.panel1);
            this.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.Fixed = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DvKeypadEx";
            this.Text = "키패드";
            this.Title = "키패드";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Peldenia.UI.Controls.DvButton btnEnt;
        private Peldenia.UI.Controls.DvButton btn0;
        private Peldenia.UI.Controls.DvButton btnBack;
        private Peldenia.UI.Controls.DvButton btn3;
        private Peldenia.UI.Controls.DvButton btn2;
        private Peldenia.UI.Controls.DvButton btn1;
        private Peldenia.UI.Controls.DvButton btn4;
        private Peldenia.UI.Controls.DvButton btn5;
        private Peldenia.UI.Controls.DvButton btn6;
        private Peldenia.UI.Controls.DvButton btn9;
        private Peldenia.UI.Controls.DvButton btn8;
        private Peldenia.UI.Controls.DvButton btn7;
        private Peldenia.UI.Controls.DvLabel lbl;
        private Peldenia.UI.Controls.DvButton btnSign;
        private Peldenia.UI.Controls.DvButton btnDot;

        #endregion
    }
}
