using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Menus
{
    /// <summary>
    /// Menu renderer that paints with the given colour table, squared off; drop-down items are
    /// written in the text colour of the strip they drop from.
    /// </summary>
    public class DvToolStripProfessionalRenderer : ToolStripProfessionalRenderer
    {
        public DvToolStripProfessionalRenderer(ProfessionalColorTable table) : base(table)
        {
            RoundedEdges = false;
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripItem top = e.Item;
            while (top.OwnerItem != null) top = top.OwnerItem;
            if (top.Owner != null) e.TextColor = top.Owner.ForeColor;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ColorTable.ImageMarginGradientBegin))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }
    }
}
