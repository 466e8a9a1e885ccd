/*
 * Shows a modal form with one labelled DvInput row per InputProperty and returns the entered
 * values keyed by each row's title, converted to double or int for numeric types. ShowInputBoxEx
 * disposes the rows from any earlier call, builds and sizes the new rows, then blocks in
 * ShowDialog. The OK button closes the dialog only when ValidCheck finds every numeric field
 * parseable; that check is what lets the later conversions run on the texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Peldenia.UI.Controls;
using System.Globalization;

namespace Peldenia.UI.Dialogs
{
    public partial class DvInputBoxEX : DvDialog
    {
        private System.Windows.Forms.Panel pnlItems;
        public DvInputBoxEX()
        {
            InitializeComponent();

            // OK sets DialogResult only after validation, so a bad number leaves the dialog open.
            // Both buttons react on MouseUp, not Click.
            btnOK.MouseUp += (o, s) => { if (ValidCheck()) DialogResult = System.Windows.Forms.DialogResult.OK; };
            btnCancel.MouseUp += (o, s) => { DialogResult = System.Windows.Forms.DialogResult.Cancel; };
        }
        
        /// <summary>
        /// Checks every row without stopping at the first failure. ENG_NUM and TEXT rows always
        /// pass. Spacer labels fail the DvInput cast and are skipped.
        /// </summary>
        private bool ValidCheck()
        {
            bool ret = true;

            for (int i = 0; i < pnlItems.Controls.Count; i++)
            {
                var ctl = pnlItems.Controls[i] as DvInput;
                if (ctl != null)
                {
                    switch (ctl.InputType)
                    {
                        case DvInputTypeKinds.ENG_NUM: break;
                        case DvInputTypeKinds.TEXT: break;
                        case DvInputTypeKinds.FLOATING:
                            double temp;
                            bool bRet = double.TryParse(ctl.Text, out temp);
                            if (!bRet) ret = false;
                            break;
                        case DvInputTypeKinds.HEX:
                            int temp2;
                            // HexNumber takes bare digits only, so "1F" passes and "0x1F" fails.
                            bRet = int.TryParse(ctl.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out temp2);
                            if (!bRet) ret = false;
                            break;
                        case DvInputTypeKinds.NUMBER:
                            bRet = int.TryParse(ctl.Text, out temp2);
                            if (!bRet) ret = false;
                            break;
                    }
                }
            }
            return ret;
        }

        public Dictionary<string, object> ShowInputBoxEx(string Title, params InputProperty[] args)
        {
            Dictionary<string, object> ret = null;
  
            Text = this.Title = Title;
            // 41 is the button bar's height and each row takes 30 (a 27 px input plus a 3 px
            // spacer). With the designer's pnlItems padding of 7 and 0, three inputs give 41 +
            // form padding + 7 + 90.
            Height = 41 + Padding.Top + Padding.Bottom + pnlItems.Padding.Top + pnlItems.Padding.Bottom + args.Length * 30;


            // The controls are copied into a list first so they can still be disposed after Clear
            // detaches them.
            List<Control> removed = new List<Control>();
            for(int i=0; i<pnlItems.Controls.Count; i++) removed.Add(pnlItems.Controls[i]);
            pnlItems.Controls.Clear();
            foreach (var ctl in removed)
                ctl.Dispose();
            


            SuspendLayout();
            pnlItems.SuspendLayout();

            int TitleWidth = 60;
            // The label column fits the widest name plus 8 px, with 60 as the minimum. args must
            // not be empty, because Max throws on an empty sequence.
            using (var g = CreateGraphics())
                TitleWidth = Math.Max(60, args.Max(x => (int)g.MeasureString(x.Name, Font).Width + 7 + 1));

            // Top-docked controls added later stack above earlier ones, so adding args in reverse
            // puts args[0] at the top. Each spacer goes above its row, and the first row gets
            // none.
            for (int i = args.Length - 1; i >= 0; i--)
            {
                var info = args[i];

                var con = new DvInput
                {
                    Dock = DockStyle.Top,
                    Height = 27,
                    Title = info.Name,
                    InputType = info.Type,
                    BackColor = pnlItems.BackColor,
                    MinusInput = true,
                    TitleWidth = TitleWidth,
                    TabIndex = i
                };
                pnlItems.Controls.Add(con);

                if (i != 0)
                {
                    var Spliter = new Label
                    {
                        Dock = DockStyle.Top,
                        Height = 3,
                        AutoSize = false,
                        BackColor = pnlItems.BackColor
                    };
                    pnlItems.Controls.Add(Spliter);
                }                
            }
            pnlItems.ResumeLayout();
            ResumeLayout();
            pnlItems.PerformLayout();
            PerformLayout();
            
            // On Cancel, or when the form is closed another way, the method returns null.
            if (this.ShowDialog() == DialogResult.OK)
            {
                ret = new Dictionary<string, object>();
                // Values are keyed by the title, so two inputs with the same Name make Add throw.
                for (int i = 0; i < pnlItems.Controls.Count; i++)
                {
                    var ctl = pnlItems.Controls[i] as DvInput;
                    if (ctl != null)
                    {
                        switch (ctl.InputType)
                        {
                            case DvInputTypeKinds.ENG_NUM: ret.Add(ctl.Title, ctl.Text); break;
                            case DvInputTypeKinds.FLOATING: ret.Add(ctl.Title, Convert.ToDouble(ctl.Text)); break;
                            case DvInputTypeKinds.HEX: ret.Add(ctl.Title, Convert.ToInt32(ctl.Text, 16)); break;
                            case DvInputTypeKinds.NUMBER: ret.Add(ctl.Title, Convert.ToInt32(ctl.Text)); break;
                            case DvInputTypeKinds.TEXT: ret.Add(ctl.Title, ctl.Text); break;
                        }
                    }
                }
            }

            return ret;
        }
        
    }

    /// <summary>
    /// Name is both the row label and the result key. Type chooses how the row is checked and
    /// converted.
    /// </summary>
    public class InputProperty
    {
        public string Name { get; set; }
        public DvInputTypeKinds Type { get; set; }
        public InputProperty() { }
        public InputProperty(string Name, DvInputTypeKinds Type)
        { 
            this.Name = Name; this.Type = Type;
        }
    }
}
