/*
 * Holds the one application-wide theme, which starts as a BlackTheme; the setter accepts any
 * value, including null.
 */
using System.Windows.Forms;
using Peldenia.UI.Theme.Interface;
using Peldenia.UI.Containers;
using Peldenia.UI.Dialogs;
using Peldenia.UI.Controls;

namespace Peldenia.UI.Theme
{
    public static class DvTheme
    {
        private static IDvTheme current = new BlackTheme();

        public static IDvTheme CurrentTheme
        {
            get { return current; }
            set { current = value; }
        }
    }
}
