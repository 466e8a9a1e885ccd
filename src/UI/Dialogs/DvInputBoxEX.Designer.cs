using Peldenia.UI.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Dialogs
{
    public partial class DvInputBoxEX
    {
        private IContainer components = null;

        private Panel panel7;
        private DvButton btnOK;
        private System.Windows.Forms.Label label2;
        private DvButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlItems = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnOK = new Peldenia.UI.Controls.DvButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new Peldenia.UI.Controls.DvButton();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItems
            // 
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(5, 32);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Padding = new System.Windows.Forms.Padding(7, 7, 7, 0);
            this.pnlItems.Size = new System.Drawing.Size(371, 222);
            this.pnlItems.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.panel7.Controls.Add(this.btnOK);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.btnCancel);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(5, 254);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(7);
            this.panel7.Size = new System.Drawing.Size(371, 41);
            this.panel7.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnOK.Clickable = true;
            this.btnOK.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.LOCAL;
            this.btnOK.Icon = null;
            this.btnOK.Location = new System.Drawing.Point(211, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.NoDrawBackground = false;
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "확인";
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.btnOK.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Location = new System.Drawing.Point(286, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(3, 27);
            this.label2.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnCancel.Clickable = true;
            this.btnCancel.ContentAlign = Peldenia.UI.Enumeration.DvContentAlignment.MiddleCenter;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.DrawMode = Peldenia.UI.Enumeration.DvDrawMode.LOCAL;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(289, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NoDrawBackground = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.TextIconAlign = Peldenia.UI.Enumeration.DvTextIconAlignment.LR_IconText;
            this.btnCancel.TextIconOffset = new System.Drawing.Point(0, 0);
            // 
            // DvInputBoxEX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(381, 300);
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.panel7);
            this.ExitBox = false;
            this.Fixed = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DvInputBoxEX";
            this.Text = "INPUT BOX";
            this.Title = "";
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
