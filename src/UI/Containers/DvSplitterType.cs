using System.Windows.Forms;
using Peldenia.Tool;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme.Interface;

namespace Peldenia.UI.Containers
{
    /// <summary>DvSplitterType</summary>
    public enum DvSplitterType
    {
        /// <summary>VERTICAL</summary>
        VERTICAL,
        /// <summary>HORIZON</summary>
        HORIZON
    }
}
