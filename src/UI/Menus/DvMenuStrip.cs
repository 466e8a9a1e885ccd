/*
 * A MenuStrip that paints itself double-buffered with a bold 9-point font and light-gray text, and
 * draws its menus with the current theme's MenuColorTable.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Menus
{
    public class DvMenuStrip : MenuStrip
    {
        public DvMenuStrip() : base()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            this.Font = new Font("나눔고딕", 9, FontStyle.Bold);
            this.ForeColor = Color.FromArgb(180, 180, 180);

            // The renderer is chosen once, here, so a later change to DvTheme.CurrentTheme leaves
            // this strip as it is; with a null theme the default MenuStrip renderer stays.
            var tm = Theme.DvTheme.CurrentTheme;
            if (tm != null)
            {
                this.Renderer = new DvToolStripProfessionalRenderer(tm.MenuColorTable);
            }
        }
    }
}
