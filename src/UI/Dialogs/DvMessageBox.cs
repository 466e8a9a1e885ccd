/*
 * Shows a modal message box in one of four button layouts and returns the button the user pressed
 * as a DialogResult. Each ShowMessageBox method sizes the form from the measured message text,
 * sets the mode field, relabels and places the buttons inside the bottom panel, then blocks in
 * ShowDialog. The MouseUp handlers wired in the constructor read the mode at click time to map the
 * two shared buttons to Yes/No or OK/Cancel, so the mode must be set before the dialog is shown.
 * Every Show method sets the mode and the visibility of all three buttons.
 */
using Peldenia.UI.Controls;
using Peldenia.UI.Enumeration;
using Peldenia.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Peldenia.UI.Dialogs
{
    /// <summary>
    /// Message Box
    /// </summary>
    public class DvMessageBox : DvDialog
    {
        /// <summary>
        /// Read by the button handlers when clicked; it decides whether the first two buttons
        /// report Yes/No or OK/Cancel.
        /// </summary>
        DvMessageBoxMode mode = DvMessageBoxMode.OkCancel;

        DvButton btnYes;
        DvButton btnNo;
        DvLabel lbl;
        Panel pnl;
        DvButton btnCancel;

        /// <summary>
        /// 생성자
        /// </summary>
        public DvMessageBox(): base()
        {
            InitializeComponent();
            // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
            // return that value. btnYes yields Yes only in the YesNo and YesNoCancel modes, and OK
            // otherwise, including the OK-only mode.
            btnYes.MouseUp += (o, s) => DialogResult = mode == DvMessageBoxMode.YesNo || mode == DvMessageBoxMode.YesNoCancel ? System.Windows.Forms.DialogResult.Yes : System.Windows.Forms.DialogResult.OK;
            btnNo.MouseUp += (o, s) => DialogResult = mode == DvMessageBoxMode.YesNo || mode == DvMessageBoxMode.YesNoCancel ? System.Windows.Forms.DialogResult.No : System.Windows.Forms.DialogResult.Cancel;
            // btnCancel is visible only in YesNoCancel mode and always returns Cancel.
            btnCancel.MouseUp += (o, s) => DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Yes/No/Cancel 모드
        /// </summary>
        public DialogResult ShowMessageBoxYesNoCancel(string Title, string Message)
        {
            using (Graphics g = this.CreateGraphics())
            {
                int wh = this.Padding.Left + this.Padding.Right;
                int hh = this.Padding.Top + this.Padding.Bottom + pnl.Height;
                // Form size is the measured text, truncated to whole pixels, plus 30 px of width
                // and 50 px of height, padding and the button panel height. Example: text 200x15,
                // padding 5 on each side and a 37 px panel give 240x112, which the 300x120
                // MinimumSize raises to 300x120.
                Size size = g.MeasureString(Message, this.Font).ToSize() + new Size(30 + wh, 50 + hh);
                this.Size = size;

                // A 220 px strip centered on the panel; with a 290 px panel it spans x 35 to 255.
                Rectangle bounds = new Rectangle(pnl.Width / 2 - 110, 0, 220, 27);

                // The mode, text, visibility and bounds changes are batched and laid out once by
                // ResumeLayout and PerformLayout.
                this.SuspendLayout();
                this.mode = DvMessageBoxMode.YesNoCancel;
                this.Text = this.Title = Title;
                this.lbl.Text = Message;
                btnYes.Text = "예";
                btnNo.Text = "아니요";
                btnYes.Visible = true;
                btnNo.Visible = true;
                btnCancel.Visible = true;
                // Three 72 px buttons at fixed x positions 30, 109 and 188 with 7 px gaps; they
                // are not centered on the panel width.
                btnYes.Bounds = new Rectangle(30, 0, 72, 27);
                btnNo.Bounds = new Rectangle(109, 0, 72, 27);
                btnCancel.Bounds = new Rectangle(188, 0, 72, 27);
                this.ResumeLayout();
                this.PerformLayout();
            }
            // Blocks until a button handler sets DialogResult or the dialog is closed some other
            // way.
            return this.ShowDialog();
        }

        /// <summary>
        /// Yes/No 모드
        /// </summary>
        public DialogResult ShowMessageBoxYesNo(string Title, string Message)
        {
            using (Graphics g = this.CreateGraphics())
            {
                int wh = this.Padding.Left + this.Padding.Right;
                int hh = this.Padding.Top + this.Padding.Bottom + pnl.Height;
                Size size = g.MeasureString(Message, this.Font).ToSize() + new Size(30 + wh, 50 + hh);
                this.Size = size;

                Rectangle bounds = new Rectangle(pnl.Width / 2 - 110, 0, 220, 27);

                this.SuspendLayout();
                this.mode = DvMessageBoxMode.YesNo;
                this.Text = this.Title = Title;
                this.lbl.Text = Message;
                btnYes.Text = "예";
                btnNo.Text = "아니요";
                btnYes.Visible = true;
                btnNo.Visible = true;
                btnCancel.Visible = false;
                // Yes sits at the left edge of the centered strip and No is right-aligned to its
                // right edge, leaving a 20 px gap between the two 100 px buttons.
                btnYes.Bounds = new Rectangle(bounds.Left, 0, 100, 27);
                btnNo.Bounds = new Rectangle(bounds.Right - 100, 0, 100, 27);
                this.ResumeLayout();
                this.PerformLayout();
            }
            return this.ShowDialog();
        }

        /// <summary>
        /// OK/Cancel 모드
        /// </summary>
        public DialogResult ShowMessageBoxOkCancel(string Title, string Message)
        {
            using (Graphics g = this.CreateGraphics())
            {
                int wh = this.Padding.Left + this.Padding.Right;
                int hh = this.Padding.Top + this.Padding.Bottom + pnl.Height;
                Size size = g.MeasureString(Message, this.Font).ToSize() + new Size(30 + wh, 50 + hh);
                this.Size = size;

                Rectangle bounds = new Rectangle(pnl.Width / 2 - 110, 0, 220, 27);

                this.SuspendLayout();
                this.mode = DvMessageBoxMode.OkCancel;
                this.Text = this.Title = Title;
                this.lbl.Text = Message;
                btnYes.Text = "확인";
                // btnNo serves as the cancel button here; its handler returns Cancel in this mode.
                btnNo.Text = "취소";
                btnYes.Visible = true;
                btnNo.Visible = true;
                btnCancel.Visible = false;
                btnYes.Bounds = new Rectangle(bounds.Left, 0, 100, 27);
                btnNo.Bounds = new Rectangle(bounds.Right - 100, 0, 100, 27);
                this.ResumeLayout();
                this.PerformLayout();
            }
            return this.ShowDialog();
        }

        /// <summary>
        /// OK 모드
        /// </summary>
        public DialogResult ShowMessageBoxOk(string Title, string Message)
        {
            using (Graphics g = this.CreateGraphics())
            {
                int wh = this.Padding.Left + this.Padding.Right;
                int hh = this.Padding.Top + this.Padding.Bottom + pnl.Height;
                Size size = g.MeasureString(Message, this.Font).ToSize() + new Size(30 + wh, 50 + hh);
                this.Size = size;


                this.SuspendLayout();
                this.mode = DvMessageBoxMode.OK;
                this.Text = this.Title = Title;
                this.lbl.Text = Message;
                btnYes.Text = "확인";
                btnYes.Visible = true;
                btnNo.Visible = false;
                btnCancel.Visible = false;
                // A single 200 px button centered on the panel; btnNo keeps its old text and
                // bounds but is hidden.
                btnYes.Bounds = new Rectangle(pnl.Width / 2 - 100, 0, 200, 27);
                this.ResumeLayout();
                this.PerformLayout();
            }
            return this.ShowDialog();
        }

        #region < Designer >
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the label that fills the space above and the bottom-docked 37 px panel holding
        /// the three buttons; the Show methods later overwrite most of these button texts and
        /// bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl = new Peldenia.UI.Controls.DvLabel();
            this.pnl = new System.Windows.Forms.Panel();
            this.btnCancel = new Peldenia.UI.Controls.DvButton();
            this.btnNo = new Peldenia.UI.Controls.DvButton();
            this.btnYes = new Peldenia.UI.Controls.DvButton();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.BackgroundDraw = false;
            this.lbl.BorderColor = System.Drawing.Color.Black;
            this.lbl.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.lbl.Icon = null;
            this.lbl.LabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbl.Location = new System.Drawing.Point(5, 32);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(290, 46);
            this.lbl.TabIndex = 1;
            this.lbl.TabStop = false;
            this.lbl.TextColor = System.Drawing.Color.White;
            this.lbl.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.lbl.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.btnCancel);
            this.pnl.Controls.Add(this.btnNo);
            this.pnl.Controls.Add(this.btnYes);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl.Location = new System.Drawing.Point(5, 78);
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(7, 0, 7, 7);
            this.pnl.Size = new System.Drawing.Size(290, 37);
            this.pnl.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnCancel.Clickable = true;
            this.btnCancel.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnCancel.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnCancel.Icon = global::Peldenia.Properties.Resources.CANCEL2;
            this.btnCancel.Location = new System.Drawing.Point(188, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NoDrawBackground = false;
            this.btnCancel.Size = new System.Drawing.Size(72, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.btnCancel.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // btnNo
            // 
            this.btnNo.BorderColor = System.Drawing.Color.Black;
            this.btnNo.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnNo.Clickable = true;
            this.btnNo.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnNo.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnNo.Icon = global::Peldenia.Properties.Resources.CANCEL;
            this.btnNo.Location = new System.Drawing.Point(160, 0);
            this.btnNo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnNo.Name = "btnNo";
            this.btnNo.NoDrawBackground = false;
            this.btnNo.Size = new System.Drawing.Size(100, 27);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "아니오";
            this.btnNo.TextColor = System.Drawing.Color.White;
            this.btnNo.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.btnNo.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // btnYes
            // 
            this.btnYes.BorderColor = System.Drawing.Color.Black;
            this.btnYes.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnYes.Clickable = true;
            this.btnYes.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnYes.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.btnYes.Icon = global::Peldenia.Properties.Resources.OK;
            this.btnYes.Location = new System.Drawing.Point(30, 0);
            this.btnYes.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnYes.Name = "btnYes";
            this.btnYes.NoDrawBackground = false;
            this.btnYes.Size = new System.Drawing.Size(100, 27);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "예";
            this.btnYes.TextColor = System.Drawing.Color.White;
            this.btnYes.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.btnYes.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // DvMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.pnl);
            this.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.THEME;
            this.Fixed = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 120);
            this.Name = "DvMessageBox";
            this.Text = "";
            this.Title = "";
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
