/*
 * Pairs a tab name with a bitmap, forming one entry for DvTabControl's icon list or its default
 * icon.
 */
using Peldenia.UI;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using System.Drawing;
using System.Windows.Forms;

namespace Peldenia.UI.Containers
{
    public class DvTabIcon
    {
        private Bitmap bmpTabIcon;

        private string strTabName;

        public Bitmap TabIcon
        {
            get => bmpTabIcon;
            private set
            {
                bmpTabIcon = value;
            }
        }

        public string TabName
        {
            get => strTabName;
            private set
            {
                strTabName = value;
            }
        }

        /// <summary>
        /// Both values are fixed here, since the setters are private. The constructor accepts null
        /// for either one.
        /// </summary>
        public DvTabIcon(string TabName, Bitmap TabIcon)
        {
            this.TabName = TabName;
            this.TabIcon = TabIcon;
        }
    }
}
